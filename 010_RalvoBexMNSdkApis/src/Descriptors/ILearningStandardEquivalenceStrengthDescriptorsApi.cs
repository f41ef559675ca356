/*
 * Declares the contract for learning standard equivalence strength descriptor records: fetching
 * them singly or as a filtered list, creating, replacing, deleting, and listing tracked deletions
 * and key changes. Each operation exists as a blocking call and a Task-returning call, and each of
 * those has a plain form and a WithHttpInfo form whose result is wrapped in ApiResponse from the
 * client namespace. The members follow the same layout as the other descriptor contracts, so
 * shared calling code can treat them alike. An implementing class has to supply all of them
 * together with IApiAccessor's members.
 */
using System;
using System.Threading.Tasks;
using RestSharp;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Descriptors;

namespace RalvoBex.MN.Sdk.Apis.Descriptors
{
    /// <summary>
    /// Extends IApiAccessor, so a change to that base interface affects every implementation of
    /// this contract as well.
    /// </summary>
    public interface ILearningStandardEquivalenceStrengthDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Returns void, so the only feedback a caller gets comes through whatever the
        /// implementation does on failure. The WithHttpInfo variant returns
        /// ApiResponse&lt;Object&gt; instead.
        /// </summary>
        void DeleteLearningStandardEquivalenceStrengthDescriptorById (string id, string ifMatch = null);
        ApiResponse<Object> DeleteLearningStandardEquivalenceStrengthDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// offset and limit are int?, while minChangeVersion and maxChangeVersion are long?, so a
        /// change window can go beyond the int range, for example a version of 3,000,000,000.
        /// totalCount is a nullable bool, giving three states: true, false and not given.
        /// </summary>
        System.Collections.Generic.List<TrackedChangesRalvoBexLearningStandardEquivalenceStrengthDescriptorDelete> DeletesLearningStandardEquivalenceStrengthDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns the same list as the previous member, wrapped in ApiResponse, and takes an
        /// identical parameter list.
        /// </summary>
        ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexLearningStandardEquivalenceStrengthDescriptorDelete>> DeletesLearningStandardEquivalenceStrengthDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Adds the int? filter learningStandardEquivalenceStrengthDescriptorId to the common six
        /// filters. It is the sixth parameter, ahead of snapshotIdentifier.
        /// </summary>
        System.Collections.Generic.List<RalvoBexLearningStandardEquivalenceStrengthDescriptor> GetLearningStandardEquivalenceStrengthDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? learningStandardEquivalenceStrengthDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<System.Collections.Generic.List<RalvoBexLearningStandardEquivalenceStrengthDescriptor>> GetLearningStandardEquivalenceStrengthDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? learningStandardEquivalenceStrengthDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes a string id rather than the int? filter above, and returns a single model rather
        /// than a list. Both trailing strings are optional.
        /// </summary>
        RalvoBexLearningStandardEquivalenceStrengthDescriptor GetLearningStandardEquivalenceStrengthDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexLearningStandardEquivalenceStrengthDescriptor> GetLearningStandardEquivalenceStrengthDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns key-change models and accepts the same six optional arguments as the deletes
        /// list, in the same order.
        /// </summary>
        System.Collections.Generic.List<TrackedChangesRalvoBexLearningStandardEquivalenceStrengthDescriptorKeyChange> KeyChangesLearningStandardEquivalenceStrengthDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexLearningStandardEquivalenceStrengthDescriptorKeyChange>> KeyChangesLearningStandardEquivalenceStrengthDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The model is the only argument, and it has no default, so every call must supply one.
        /// </summary>
        void PostLearningStandardEquivalenceStrengthDescriptor (RalvoBexLearningStandardEquivalenceStrengthDescriptor learningStandardEquivalenceStrengthDescriptor);
        ApiResponse<Object> PostLearningStandardEquivalenceStrengthDescriptorWithHttpInfo (RalvoBexLearningStandardEquivalenceStrengthDescriptor learningStandardEquivalenceStrengthDescriptor);
        /// <summary>
        /// The id comes first, then the replacement model, then the optional ifMatch string.
        /// </summary>
        void PutLearningStandardEquivalenceStrengthDescriptor (string id, RalvoBexLearningStandardEquivalenceStrengthDescriptor learningStandardEquivalenceStrengthDescriptor, string ifMatch = null);
        ApiResponse<Object> PutLearningStandardEquivalenceStrengthDescriptorWithHttpInfo (string id, RalvoBexLearningStandardEquivalenceStrengthDescriptor learningStandardEquivalenceStrengthDescriptor, string ifMatch = null);
        /// <summary>
        /// The async block mirrors the blocking block above in the same order and with the same
        /// parameters, returning Task or Task&lt;T&gt; in place of void or T.
        /// </summary>
        System.Threading.Tasks.Task DeleteLearningStandardEquivalenceStrengthDescriptorByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteLearningStandardEquivalenceStrengthDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Resolves to the same list type as the blocking deletes call, so callers can switch
        /// between the two without changing how they handle the result.
        /// </summary>
        System.Threading.Tasks.Task<System.Collections.Generic.List<TrackedChangesRalvoBexLearningStandardEquivalenceStrengthDescriptorDelete>> DeletesLearningStandardEquivalenceStrengthDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexLearningStandardEquivalenceStrengthDescriptorDelete>>> DeletesLearningStandardEquivalenceStrengthDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The argument order matches the blocking list call, with the descriptor id filter sixth
        /// and snapshotIdentifier last.
        /// </summary>
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBexLearningStandardEquivalenceStrengthDescriptor>> GetLearningStandardEquivalenceStrengthDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? learningStandardEquivalenceStrengthDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<RalvoBexLearningStandardEquivalenceStrengthDescriptor>>> GetLearningStandardEquivalenceStrengthDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? learningStandardEquivalenceStrengthDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexLearningStandardEquivalenceStrengthDescriptor> GetLearningStandardEquivalenceStrengthDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexLearningStandardEquivalenceStrengthDescriptor>> GetLearningStandardEquivalenceStrengthDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Resolves to a list of key-change models; only the wrapper on the next line adds
        /// ApiResponse.
        /// </summary>
        System.Threading.Tasks.Task<System.Collections.Generic.List<TrackedChangesRalvoBexLearningStandardEquivalenceStrengthDescriptorKeyChange>> KeyChangesLearningStandardEquivalenceStrengthDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexLearningStandardEquivalenceStrengthDescriptorKeyChange>>> KeyChangesLearningStandardEquivalenceStrengthDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostLearningStandardEquivalenceStrengthDescriptorAsync (RalvoBexLearningStandardEquivalenceStrengthDescriptor learningStandardEquivalenceStrengthDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostLearningStandardEquivalenceStrengthDescriptorAsyncWithHttpInfo (RalvoBexLearningStandardEquivalenceStrengthDescriptor learningStandardEquivalenceStrengthDescriptor);
        /// <summary>
        /// The async replace keeps the blocking order of id, model, then optional ifMatch, so
        /// converting a call to async only changes the method name and the await.
        /// </summary>
        System.Threading.Tasks.Task PutLearningStandardEquivalenceStrengthDescriptorAsync (string id, RalvoBexLearningStandardEquivalenceStrengthDescriptor learningStandardEquivalenceStrengthDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutLearningStandardEquivalenceStrengthDescriptorAsyncWithHttpInfo (string id, RalvoBexLearningStandardEquivalenceStrengthDescriptor learningStandardEquivalenceStrengthDescriptor, string ifMatch = null);
    }
}
