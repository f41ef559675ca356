/*
 * Declares the client contract for credential type descriptors, with the same seven operations in
 * the same four forms as the field descriptor contract, 28 members in all. Only the model types
 * and the list filter name differ, so the two contracts can be compared member by member when
 * changing either. Plain forms return the result or nothing; WithHttpInfo forms return ApiResponse
 * of that result, or ApiResponse<object> where the plain form is void.
 */
using System.Collections.Generic;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// Extends IApiAccessor, so an instance can also be handled through that interface; its members
    /// are not repeated here.
    /// </summary>
    public interface ICredentialTypeDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Void result: a caller that needs anything back from the delete must use the WithHttpInfo
        /// form, or its async counterpart, instead.
        /// </summary>
        void DeleteCredentialTypeDescriptorById(string id, string ifMatch = null);
        ApiResponse<object> DeleteCredentialTypeDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        List<TrackedChangesRalvoBexCredentialTypeDescriptorDelete> DeletesCredentialTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexCredentialTypeDescriptorDelete>> DeletesCredentialTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The only list call with an id filter, credentialTypeDescriptorId, typed int? unlike the
        /// string id taken by the ById, delete and put calls; leaving it null passes no id filter
        /// value.
        /// </summary>
        List<RalvoBexCredentialTypeDescriptor> GetCredentialTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? credentialTypeDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexCredentialTypeDescriptor>> GetCredentialTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? credentialTypeDescriptorId = null, string snapshotIdentifier = null);
        RalvoBexCredentialTypeDescriptor GetCredentialTypeDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexCredentialTypeDescriptor> GetCredentialTypeDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Key changes take exactly the parameters of DeletesCredentialTypeDescriptors, in the same
        /// order, and differ only in the element type of the returned list.
        /// </summary>
        List<TrackedChangesRalvoBexCredentialTypeDescriptorKeyChange> KeyChangesCredentialTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexCredentialTypeDescriptorKeyChange>> KeyChangesCredentialTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes the whole RalvoBexCredentialTypeDescriptor and returns nothing; unlike
        /// PutCredentialTypeDescriptor, it has no id argument.
        /// </summary>
        void PostCredentialTypeDescriptor(RalvoBexCredentialTypeDescriptor credentialTypeDescriptor);
        ApiResponse<object> PostCredentialTypeDescriptorWithHttpInfo(RalvoBexCredentialTypeDescriptor credentialTypeDescriptor);
        /// <summary>
        /// The id is passed apart from the model, so nothing in the signature ties it to any id the
        /// model may carry; ifMatch is the last, optional argument.
        /// </summary>
        void PutCredentialTypeDescriptor(string id, RalvoBexCredentialTypeDescriptor credentialTypeDescriptor, string ifMatch = null);
        ApiResponse<object> PutCredentialTypeDescriptorWithHttpInfo(string id, RalvoBexCredentialTypeDescriptor credentialTypeDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task DeleteCredentialTypeDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteCredentialTypeDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Task-returning twin of DeletesCredentialTypeDescriptors with identical parameters;
        /// awaiting it yields the same list type the synchronous call returns.
        /// </summary>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexCredentialTypeDescriptorDelete>> DeletesCredentialTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexCredentialTypeDescriptorDelete>>> DeletesCredentialTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<RalvoBexCredentialTypeDescriptor>> GetCredentialTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? credentialTypeDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexCredentialTypeDescriptor>>> GetCredentialTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? credentialTypeDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexCredentialTypeDescriptor> GetCredentialTypeDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexCredentialTypeDescriptor>> GetCredentialTypeDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexCredentialTypeDescriptorKeyChange>> KeyChangesCredentialTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexCredentialTypeDescriptorKeyChange>>> KeyChangesCredentialTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostCredentialTypeDescriptorAsync(RalvoBexCredentialTypeDescriptor credentialTypeDescriptor);
        System.Threading.Tasks.Task<ApiResponse<object>> PostCredentialTypeDescriptorAsyncWithHttpInfo(RalvoBexCredentialTypeDescriptor credentialTypeDescriptor);
        /// <summary>
        /// As with every async member here, the name puts Async before WithHttpInfo, so the async
        /// wrapped form is PutCredentialTypeDescriptorAsyncWithHttpInfo rather than a name ending
        /// in Async.
        /// </summary>
        System.Threading.Tasks.Task PutCredentialTypeDescriptorAsync(string id, RalvoBexCredentialTypeDescriptor credentialTypeDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> PutCredentialTypeDescriptorAsyncWithHttpInfo(string id, RalvoBexCredentialTypeDescriptor credentialTypeDescriptor, string ifMatch = null);
    }
}
