/*
 * Declares the operations a client offers for learning standard scope descriptor records: list and
 * single reads, create, replace, delete by id, and two tracked-change listings. Every operation
 * comes in four variants: blocking or Task-based, each with a bare result or an
 * ApiResponse-wrapped WithHttpInfo form, and all four share a single parameter list. Optional
 * inputs are nullable and default to null, and those defaults are compiled into each calling
 * assembly, so changing them affects only code that is rebuilt.
 */
using System;
using System.Threading.Tasks;
using RestSharp;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Descriptors;

namespace RalvoBex.MN.Sdk.Apis.Descriptors
{
    /// <summary>
    /// An implementer must satisfy both this member list and IApiAccessor.
    /// </summary>
    public interface ILearningStandardScopeDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// The required id is a string, and ifMatch may be left out.
        /// </summary>
        void DeleteLearningStandardScopeDescriptorById (string id, string ifMatch = null);
        ApiResponse<Object> DeleteLearningStandardScopeDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Only the six shared optional filters are accepted here; the scope descriptor id filter
        /// exists only on the main list call.
        /// </summary>
        System.Collections.Generic.List<TrackedChangesRalvoBexLearningStandardScopeDescriptorDelete> DeletesLearningStandardScopeDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexLearningStandardScopeDescriptorDelete>> DeletesLearningStandardScopeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// learningStandardScopeDescriptorId is an int?, so a null value applies no id filter,
        /// which differs from asking for the id 0.
        /// </summary>
        System.Collections.Generic.List<RalvoBexLearningStandardScopeDescriptor> GetLearningStandardScopeDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? learningStandardScopeDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<System.Collections.Generic.List<RalvoBexLearningStandardScopeDescriptor>> GetLearningStandardScopeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? learningStandardScopeDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns one model rather than a list, and takes a string id together with the optional
        /// ifNoneMatch and snapshotIdentifier.
        /// </summary>
        RalvoBexLearningStandardScopeDescriptor GetLearningStandardScopeDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexLearningStandardScopeDescriptor> GetLearningStandardScopeDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Mirrors the deletes list parameter for parameter, differing only in its element type.
        /// </summary>
        System.Collections.Generic.List<TrackedChangesRalvoBexLearningStandardScopeDescriptorKeyChange> KeyChangesLearningStandardScopeDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexLearningStandardScopeDescriptorKeyChange>> KeyChangesLearningStandardScopeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// No id parameter is present; the model alone is passed in.
        /// </summary>
        void PostLearningStandardScopeDescriptor (RalvoBexLearningStandardScopeDescriptor learningStandardScopeDescriptor);
        ApiResponse<Object> PostLearningStandardScopeDescriptorWithHttpInfo (RalvoBexLearningStandardScopeDescriptor learningStandardScopeDescriptor);
        /// <summary>
        /// The id and the model are both required, and only ifMatch has a default.
        /// </summary>
        void PutLearningStandardScopeDescriptor (string id, RalvoBexLearningStandardScopeDescriptor learningStandardScopeDescriptor, string ifMatch = null);
        ApiResponse<Object> PutLearningStandardScopeDescriptorWithHttpInfo (string id, RalvoBexLearningStandardScopeDescriptor learningStandardScopeDescriptor, string ifMatch = null);
        /// <summary>
        /// From here the async variants repeat the blocking ones in the same order, returning Task
        /// or Task&lt;T&gt;.
        /// </summary>
        System.Threading.Tasks.Task DeleteLearningStandardScopeDescriptorByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteLearningStandardScopeDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<TrackedChangesRalvoBexLearningStandardScopeDescriptorDelete>> DeletesLearningStandardScopeDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexLearningStandardScopeDescriptorDelete>>> DeletesLearningStandardScopeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Keeps the descriptor id filter in sixth position, so positional arguments carry over
        /// from the blocking call unchanged.
        /// </summary>
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBexLearningStandardScopeDescriptor>> GetLearningStandardScopeDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? learningStandardScopeDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<RalvoBexLearningStandardScopeDescriptor>>> GetLearningStandardScopeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? learningStandardScopeDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexLearningStandardScopeDescriptor> GetLearningStandardScopeDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexLearningStandardScopeDescriptor>> GetLearningStandardScopeDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Resolves to the same key-change list type as the blocking variant.
        /// </summary>
        System.Threading.Tasks.Task<System.Collections.Generic.List<TrackedChangesRalvoBexLearningStandardScopeDescriptorKeyChange>> KeyChangesLearningStandardScopeDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexLearningStandardScopeDescriptorKeyChange>>> KeyChangesLearningStandardScopeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostLearningStandardScopeDescriptorAsync (RalvoBexLearningStandardScopeDescriptor learningStandardScopeDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostLearningStandardScopeDescriptorAsyncWithHttpInfo (RalvoBexLearningStandardScopeDescriptor learningStandardScopeDescriptor);
        /// <summary>
        /// Mirrors the blocking replace, returning a Task with no result; the next line wraps that
        /// outcome as ApiResponse&lt;Object&gt;.
        /// </summary>
        System.Threading.Tasks.Task PutLearningStandardScopeDescriptorAsync (string id, RalvoBexLearningStandardScopeDescriptor learningStandardScopeDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutLearningStandardScopeDescriptorAsyncWithHttpInfo (string id, RalvoBexLearningStandardScopeDescriptor learningStandardScopeDescriptor, string ifMatch = null);
    }
}
