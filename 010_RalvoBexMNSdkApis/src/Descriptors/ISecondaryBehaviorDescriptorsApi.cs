/*
 * Declares the client contract for secondary behavior descriptors. It covers reading them as a
 * list or by string id, the Post, Put and by-id Delete operations, and listing tracked delete and
 * key change records. Callers choose a sync or async form, and a bare or ApiResponse result, per
 * call, and every form of one operation takes the same arguments. The list reads share one paging
 * and change version parameter set, and the descriptor list alone adds an int?
 * secondaryBehaviorDescriptorId filter.
 */
using RestSharp;
using System;
using System.Collections.Generic;
using RalvoBex.MN.Sdk.Client;

namespace RalvoBex.MN.Sdk.Apis.Descriptors
{
    /// <summary>
    /// Client contract for secondary behavior descriptors. Its model and tracked change types use
    /// the Mn prefix instead of RalvoBex, so changes copied from the sibling interfaces must swap
    /// the type names as well. It keeps the same four variants per operation.
    /// </summary>
    public interface ISecondaryBehaviorDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Needs only the string id. ifMatch is the single optional argument and comes last, so it
        /// can be passed positionally as the second argument.
        /// </summary>
        void DeleteSecondaryBehaviorDescriptorById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteSecondaryBehaviorDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// totalCount is a nullable bool, so a caller has three choices, true, false or null, and
        /// null is the default.
        /// </summary>
        List<Models.Descriptors.TrackedChangesMnSecondaryBehaviorDescriptorDelete> DeletesSecondaryBehaviorDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<Models.Descriptors.TrackedChangesMnSecondaryBehaviorDescriptorDelete>> DeletesSecondaryBehaviorDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// secondaryBehaviorDescriptorId, an int?, sits sixth, between totalCount and
        /// snapshotIdentifier. A call such as GetSecondaryBehaviorDescriptors(0, 50,
        /// snapshotIdentifier: s) therefore needs the named form to reach the seventh position.
        /// </summary>
        List<Models.Descriptors.MnSecondaryBehaviorDescriptor> GetSecondaryBehaviorDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? secondaryBehaviorDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<Models.Descriptors.MnSecondaryBehaviorDescriptor>> GetSecondaryBehaviorDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? secondaryBehaviorDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns one MnSecondaryBehaviorDescriptor rather than a list. snapshotIdentifier is
        /// accepted here too, so by-id and list reads take the same snapshot argument.
        /// </summary>
        Models.Descriptors.MnSecondaryBehaviorDescriptor GetSecondaryBehaviorDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<Models.Descriptors.MnSecondaryBehaviorDescriptor> GetSecondaryBehaviorDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        List<Models.Descriptors.TrackedChangesMnSecondaryBehaviorDescriptorKeyChange> KeyChangesSecondaryBehaviorDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<Models.Descriptors.TrackedChangesMnSecondaryBehaviorDescriptorKeyChange>> KeyChangesSecondaryBehaviorDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Post has no id or ifMatch parameter and returns nothing in this form;
        /// PostSecondaryBehaviorDescriptorWithHttpInfo is the form to use when the response itself
        /// is needed.
        /// </summary>
        void PostSecondaryBehaviorDescriptor(Models.Descriptors.MnSecondaryBehaviorDescriptor secondaryBehaviorDescriptor);
        ApiResponse<Object> PostSecondaryBehaviorDescriptorWithHttpInfo(Models.Descriptors.MnSecondaryBehaviorDescriptor secondaryBehaviorDescriptor);
        /// <summary>
        /// Put is the only operation taking both a string id and a model; the id comes first, and
        /// ifMatch stays optional and last.
        /// </summary>
        void PutSecondaryBehaviorDescriptor(string id, Models.Descriptors.MnSecondaryBehaviorDescriptor secondaryBehaviorDescriptor, string ifMatch = null);
        ApiResponse<Object> PutSecondaryBehaviorDescriptorWithHttpInfo(string id, Models.Descriptors.MnSecondaryBehaviorDescriptor secondaryBehaviorDescriptor, string ifMatch = null);
        /// <summary>
        /// The async block repeats the fourteen members above in the same order, each returning
        /// Task, or Task of the matching sync result type.
        /// </summary>
        System.Threading.Tasks.Task DeleteSecondaryBehaviorDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteSecondaryBehaviorDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<Models.Descriptors.TrackedChangesMnSecondaryBehaviorDescriptorDelete>> DeletesSecondaryBehaviorDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<Models.Descriptors.TrackedChangesMnSecondaryBehaviorDescriptorDelete>>> DeletesSecondaryBehaviorDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<Models.Descriptors.MnSecondaryBehaviorDescriptor>> GetSecondaryBehaviorDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? secondaryBehaviorDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<Models.Descriptors.MnSecondaryBehaviorDescriptor>>> GetSecondaryBehaviorDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? secondaryBehaviorDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<Models.Descriptors.MnSecondaryBehaviorDescriptor> GetSecondaryBehaviorDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<Models.Descriptors.MnSecondaryBehaviorDescriptor>> GetSecondaryBehaviorDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<Models.Descriptors.TrackedChangesMnSecondaryBehaviorDescriptorKeyChange>> KeyChangesSecondaryBehaviorDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<Models.Descriptors.TrackedChangesMnSecondaryBehaviorDescriptorKeyChange>>> KeyChangesSecondaryBehaviorDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostSecondaryBehaviorDescriptorAsync(Models.Descriptors.MnSecondaryBehaviorDescriptor secondaryBehaviorDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostSecondaryBehaviorDescriptorAsyncWithHttpInfo(Models.Descriptors.MnSecondaryBehaviorDescriptor secondaryBehaviorDescriptor);
        System.Threading.Tasks.Task PutSecondaryBehaviorDescriptorAsync(string id, Models.Descriptors.MnSecondaryBehaviorDescriptor secondaryBehaviorDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutSecondaryBehaviorDescriptorAsyncWithHttpInfo(string id, Models.Descriptors.MnSecondaryBehaviorDescriptor secondaryBehaviorDescriptor, string ifMatch = null);
    }
}
