/*
 * Declares the client contract for seven credential field descriptor operations: delete one by id,
 * list tracked deletions, list descriptors, fetch one by id, list key changes, create, and
 * replace. Each operation appears four times: synchronous or Task-returning, and returning either
 * the bare result or that result wrapped in ApiResponse, for 28 members. The four forms of an
 * operation take the same parameters in the same order, so a change to one must be carried to the
 * other three and to every implementing class. Every optional parameter is nullable and defaults
 * to null.
 */
using System.Collections.Generic;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// Any class implementing this must provide all 28 members plus whatever IApiAccessor requires,
    /// so adding or renaming an operation here breaks each implementer until it follows.
    /// </summary>
    public interface ICredentialFieldDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// The descriptor id is a string here, while the list filter credentialFieldDescriptorId on
        /// GetCredentialFieldDescriptors is an int?, so a caller moving between the two must
        /// convert the value itself; ifMatch may be left null.
        /// </summary>
        void DeleteCredentialFieldDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// Same operation as the void form, but typed ApiResponse&lt;object&gt;, so the caller
        /// receives a wrapper whose payload type is only object.
        /// </summary>
        ApiResponse<object> DeleteCredentialFieldDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Tracked deletions are paged by int? offset and limit and bounded by long? change
        /// versions, and this list takes no descriptor id filter. totalCount is bool?, so null,
        /// false and true are three distinct values handed to the implementation.
        /// </summary>
        List<TrackedChangesRalvoBexCredentialFieldDescriptorDelete> DeletesCredentialFieldDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexCredentialFieldDescriptorDelete>> DeletesCredentialFieldDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Defaults declared on this interface apply only when the call is made through an
        /// ICredentialFieldDescriptorsApi reference; C# takes optional values from the static type
        /// at the call site, so an implementing class may declare different ones.
        /// </summary>
        List<RalvoBexCredentialFieldDescriptor> GetCredentialFieldDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? credentialFieldDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexCredentialFieldDescriptor>> GetCredentialFieldDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? credentialFieldDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes ifNoneMatch where the delete and put calls take ifMatch; snapshotIdentifier comes
        /// last, so a positional caller must pass ifNoneMatch, even as null, or name the argument
        /// to reach it.
        /// </summary>
        RalvoBexCredentialFieldDescriptor GetCredentialFieldDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexCredentialFieldDescriptor> GetCredentialFieldDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        List<TrackedChangesRalvoBexCredentialFieldDescriptorKeyChange> KeyChangesCredentialFieldDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexCredentialFieldDescriptorKeyChange>> KeyChangesCredentialFieldDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create takes only the body, with no id or precondition parameter, while
        /// PutCredentialFieldDescriptor takes the id separately from the body plus an optional
        /// ifMatch.
        /// </summary>
        void PostCredentialFieldDescriptor(RalvoBexCredentialFieldDescriptor credentialFieldDescriptor);
        ApiResponse<object> PostCredentialFieldDescriptorWithHttpInfo(RalvoBexCredentialFieldDescriptor credentialFieldDescriptor);
        void PutCredentialFieldDescriptor(string id, RalvoBexCredentialFieldDescriptor credentialFieldDescriptor, string ifMatch = null);
        ApiResponse<object> PutCredentialFieldDescriptorWithHttpInfo(string id, RalvoBexCredentialFieldDescriptor credentialFieldDescriptor, string ifMatch = null);
        /// <summary>
        /// The async forms mirror the synchronous ones above member for member, returning Task or
        /// Task&lt;T&gt; over the same result type; none of them accepts a CancellationToken.
        /// </summary>
        System.Threading.Tasks.Task DeleteCredentialFieldDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteCredentialFieldDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexCredentialFieldDescriptorDelete>> DeletesCredentialFieldDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexCredentialFieldDescriptorDelete>>> DeletesCredentialFieldDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<RalvoBexCredentialFieldDescriptor>> GetCredentialFieldDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? credentialFieldDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexCredentialFieldDescriptor>>> GetCredentialFieldDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? credentialFieldDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexCredentialFieldDescriptor> GetCredentialFieldDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexCredentialFieldDescriptor>> GetCredentialFieldDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexCredentialFieldDescriptorKeyChange>> KeyChangesCredentialFieldDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexCredentialFieldDescriptorKeyChange>>> KeyChangesCredentialFieldDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostCredentialFieldDescriptorAsync(RalvoBexCredentialFieldDescriptor credentialFieldDescriptor);
        System.Threading.Tasks.Task<ApiResponse<object>> PostCredentialFieldDescriptorAsyncWithHttpInfo(RalvoBexCredentialFieldDescriptor credentialFieldDescriptor);
        System.Threading.Tasks.Task PutCredentialFieldDescriptorAsync(string id, RalvoBexCredentialFieldDescriptor credentialFieldDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> PutCredentialFieldDescriptorAsyncWithHttpInfo(string id, RalvoBexCredentialFieldDescriptor credentialFieldDescriptor, string ifMatch = null);
    }
}
