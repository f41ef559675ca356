/*
 * Declares the client-side contract for credential type descriptor resources. It covers listing
 * them, fetching one by id, creating, replacing and deleting one, and reading two change feeds,
 * one of deleted records and one of key changes. Every operation appears in four forms: a
 * synchronous call returning the bare result, a synchronous WithHttpInfo call returning that
 * result wrapped in ApiResponse, and Task-returning asynchronous versions of both. The contract
 * keeps no state between calls, so paging, change-version and snapshot arguments must be passed
 * again on every call.
 */
namespace MelbeLix.Sdk.v6.Api.Descriptors
{
    /// <summary>
    /// An implementing class must supply all 28 operations declared here plus whatever IApiAccessor
    /// requires. The synchronous and asynchronous groups mirror each other one to one, so changing
    /// one operation means changing all four of its forms to keep them aligned.
    /// </summary>
    public interface ICredentialTypeDescriptorsApi : MelbeLix.Sdk.Client.IApiAccessor
    {
        /// <summary>
        /// Deletes one descriptor identified by a string id. ifMatch is optional and defaults to
        /// null, so a caller that omits it supplies no value. The void return gives the caller no
        /// response data; the WithHttpInfo form below returns the wrapped response instead.
        /// </summary>
        void DeleteCredentialTypeDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// This delete has no result model, so the ApiResponse type argument is object rather than
        /// a descriptor type.
        /// </summary>
        MelbeLix.Sdk.Client.ApiResponse<object> DeleteCredentialTypeDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Reads the feed of deleted descriptors as TrackedChanges…Delete records. All six
        /// arguments are nullable and default to null, so a bare call supplies no offset, limit,
        /// change-version bounds, count flag or snapshot. Because totalCount is bool?, omitting it
        /// yields null rather than false.
        /// </summary>
        System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Descriptors.TrackedChangesRalvoBexCredentialTypeDescriptorDelete> DeletesCredentialTypeDescriptors(System.Nullable<int> offset = default, System.Nullable<int> limit = default, System.Nullable<long> minChangeVersion = default, System.Nullable<long> maxChangeVersion = default, System.Nullable<bool> totalCount = default, string snapshotIdentifier = null);
        MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Descriptors.TrackedChangesRalvoBexCredentialTypeDescriptorDelete>> DeletesCredentialTypeDescriptorsWithHttpInfo(System.Nullable<int> offset = default, System.Nullable<int> limit = default, System.Nullable<long> minChangeVersion = default, System.Nullable<long> maxChangeVersion = default, System.Nullable<bool> totalCount = default, string snapshotIdentifier = null);
        /// <summary>
        /// Takes the same paging, version and snapshot arguments as the change feeds, plus a
        /// credentialTypeDescriptorId filter. That filter is typed int?, unlike the string id taken
        /// by the ById, Put and Delete calls, so a value moving between the two needs converting.
        /// </summary>
        System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexCredentialTypeDescriptor> GetCredentialTypeDescriptors(System.Nullable<int> offset = default, System.Nullable<int> limit = default, System.Nullable<long> minChangeVersion = default, System.Nullable<long> maxChangeVersion = default, System.Nullable<bool> totalCount = default, System.Nullable<int> credentialTypeDescriptorId = default, string snapshotIdentifier = null);
        MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexCredentialTypeDescriptor>> GetCredentialTypeDescriptorsWithHttpInfo(System.Nullable<int> offset = default, System.Nullable<int> limit = default, System.Nullable<long> minChangeVersion = default, System.Nullable<long> maxChangeVersion = default, System.Nullable<bool> totalCount = default, System.Nullable<int> credentialTypeDescriptorId = default, string snapshotIdentifier = null);
        /// <summary>
        /// Returns a single descriptor rather than a list. Both ifNoneMatch and snapshotIdentifier
        /// are optional and null unless passed.
        /// </summary>
        MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexCredentialTypeDescriptor GetCredentialTypeDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        MelbeLix.Sdk.Client.ApiResponse<MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexCredentialTypeDescriptor> GetCredentialTypeDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes exactly the same six optional arguments as the deletes feed and differs only in
        /// returning KeyChange records. Code that pages through both feeds can therefore build its
        /// arguments once.
        /// </summary>
        System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Descriptors.TrackedChangesRalvoBexCredentialTypeDescriptorKeyChange> KeyChangesCredentialTypeDescriptors(System.Nullable<int> offset = default, System.Nullable<int> limit = default, System.Nullable<long> minChangeVersion = default, System.Nullable<long> maxChangeVersion = default, System.Nullable<bool> totalCount = default, string snapshotIdentifier = null);
        MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Descriptors.TrackedChangesRalvoBexCredentialTypeDescriptorKeyChange>> KeyChangesCredentialTypeDescriptorsWithHttpInfo(System.Nullable<int> offset = default, System.Nullable<int> limit = default, System.Nullable<long> minChangeVersion = default, System.Nullable<long> maxChangeVersion = default, System.Nullable<bool> totalCount = default, string snapshotIdentifier = null);
        /// <summary>
        /// Create takes only the descriptor body, with no id and no ifMatch argument, unlike the
        /// Put below.
        /// </summary>
        void PostCredentialTypeDescriptor(MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexCredentialTypeDescriptor credentialTypeDescriptor);
        MelbeLix.Sdk.Client.ApiResponse<object> PostCredentialTypeDescriptorWithHttpInfo(MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexCredentialTypeDescriptor credentialTypeDescriptor);
        /// <summary>
        /// The target id is a separate parameter from the descriptor body, and nothing in the
        /// signature ties the two together. ifMatch follows as an optional null-defaulted argument.
        /// </summary>
        void PutCredentialTypeDescriptor(string id, MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexCredentialTypeDescriptor credentialTypeDescriptor, string ifMatch = null);
        MelbeLix.Sdk.Client.ApiResponse<object> PutCredentialTypeDescriptorWithHttpInfo(string id, MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexCredentialTypeDescriptor credentialTypeDescriptor, string ifMatch = null);
        /// <summary>
        /// From here the asynchronous forms repeat the synchronous signatures in the same order.
        /// Void operations become a non-generic Task, and value-returning ones become Task&lt;T&gt;
        /// of the same result type, with identical optional defaults.
        /// </summary>
        System.Threading.Tasks.Task DeleteCredentialTypeDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<object>> DeleteCredentialTypeDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Descriptors.TrackedChangesRalvoBexCredentialTypeDescriptorDelete>> DeletesCredentialTypeDescriptorsAsync(System.Nullable<int> offset = default, System.Nullable<int> limit = default, System.Nullable<long> minChangeVersion = default, System.Nullable<long> maxChangeVersion = default, System.Nullable<bool> totalCount = default, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Descriptors.TrackedChangesRalvoBexCredentialTypeDescriptorDelete>>> DeletesCredentialTypeDescriptorsAsyncWithHttpInfo(System.Nullable<int> offset = default, System.Nullable<int> limit = default, System.Nullable<long> minChangeVersion = default, System.Nullable<long> maxChangeVersion = default, System.Nullable<bool> totalCount = default, string snapshotIdentifier = null);
        /// <summary>
        /// The list query and its WithHttpInfo twin keep the extra int? id filter in the same
        /// position as the synchronous versions. Positional callers can therefore switch between
        /// the two without reordering arguments.
        /// </summary>
        System.Threading.Tasks.Task<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexCredentialTypeDescriptor>> GetCredentialTypeDescriptorsAsync(System.Nullable<int> offset = default, System.Nullable<int> limit = default, System.Nullable<long> minChangeVersion = default, System.Nullable<long> maxChangeVersion = default, System.Nullable<bool> totalCount = default, System.Nullable<int> credentialTypeDescriptorId = default, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexCredentialTypeDescriptor>>> GetCredentialTypeDescriptorsAsyncWithHttpInfo(System.Nullable<int> offset = default, System.Nullable<int> limit = default, System.Nullable<long> minChangeVersion = default, System.Nullable<long> maxChangeVersion = default, System.Nullable<bool> totalCount = default, System.Nullable<int> credentialTypeDescriptorId = default, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexCredentialTypeDescriptor> GetCredentialTypeDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexCredentialTypeDescriptor>> GetCredentialTypeDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Descriptors.TrackedChangesRalvoBexCredentialTypeDescriptorKeyChange>> KeyChangesCredentialTypeDescriptorsAsync(System.Nullable<int> offset = default, System.Nullable<int> limit = default, System.Nullable<long> minChangeVersion = default, System.Nullable<long> maxChangeVersion = default, System.Nullable<bool> totalCount = default, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Descriptors.TrackedChangesRalvoBexCredentialTypeDescriptorKeyChange>>> KeyChangesCredentialTypeDescriptorsAsyncWithHttpInfo(System.Nullable<int> offset = default, System.Nullable<int> limit = default, System.Nullable<long> minChangeVersion = default, System.Nullable<long> maxChangeVersion = default, System.Nullable<bool> totalCount = default, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostCredentialTypeDescriptorAsync(MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexCredentialTypeDescriptor credentialTypeDescriptor);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<object>> PostCredentialTypeDescriptorAsyncWithHttpInfo(MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexCredentialTypeDescriptor credentialTypeDescriptor);
        /// <summary>
        /// The asynchronous replace keeps the id, body and then optional ifMatch order of its
        /// synchronous counterpart. Like the synchronous void version, it yields no result value.
        /// </summary>
        System.Threading.Tasks.Task PutCredentialTypeDescriptorAsync(string id, MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexCredentialTypeDescriptor credentialTypeDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<object>> PutCredentialTypeDescriptorAsyncWithHttpInfo(string id, MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexCredentialTypeDescriptor credentialTypeDescriptor, string ifMatch = null);
    }
}
