/*
 * Declares the client contract for account type descriptor resources: seven operations, each in
 * four forms. Each operation has a blocking form and a Task-returning form, and each of those
 * comes plain or as WithHttpInfo, which wraps the result in ApiResponse. The write operations
 * (post, put, delete by id) act on one record, while the read operations return one record by id
 * or lists from a query and two change feeds. Every optional argument is nullable and defaults to
 * null, so callers can name only the arguments they need.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// Implementers must supply all 28 members declared here, as well as whatever IApiAccessor
    /// declares.
    /// </summary>
    public interface IAccountTypeDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Only id is required, and ifMatch may be left out. The plain form returns nothing; the
        /// WithHttpInfo twin returns ApiResponse&lt;Object&gt; for callers who need the response
        /// wrapper.
        /// </summary>
        void DeleteAccountTypeDescriptorById (string id, string ifMatch = null);
        ApiResponse<Object> DeleteAccountTypeDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// The two change feeds share this parameter list: paging through offset and limit, a
        /// change-version window through minChangeVersion and maxChangeVersion, plus totalCount and
        /// snapshotIdentifier. For example, DeletesAccountTypeDescriptors(limit: 25,
        /// minChangeVersion: 100) leaves the other four arguments null.
        /// </summary>
        List<TrackedChangesRalvoBexAccountTypeDescriptorDelete> DeletesAccountTypeDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexAccountTypeDescriptorDelete>> DeletesAccountTypeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// accountTypeDescriptorId comes sixth, ahead of snapshotIdentifier, so this list is one
        /// longer than the change feeds. A positional string in the sixth slot, which suits the
        /// feeds, fails to compile here because the slot is int?.
        /// </summary>
        List<RalvoBexAccountTypeDescriptor> GetAccountTypeDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? accountTypeDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexAccountTypeDescriptor>> GetAccountTypeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? accountTypeDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns a single record rather than a list, and takes ifNoneMatch instead of ifMatch.
        /// </summary>
        RalvoBexAccountTypeDescriptor GetAccountTypeDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexAccountTypeDescriptor> GetAccountTypeDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Has exactly the same parameters as the deletes feed but returns key-change entries, so
        /// the same paging and window arguments can be used for both feeds.
        /// </summary>
        List<TrackedChangesRalvoBexAccountTypeDescriptorKeyChange> KeyChangesAccountTypeDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexAccountTypeDescriptorKeyChange>> KeyChangesAccountTypeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Post takes only the model and no id, while Put below takes the id first, then the model,
        /// then an optional ifMatch.
        /// </summary>
        void PostAccountTypeDescriptor (RalvoBexAccountTypeDescriptor accountTypeDescriptor);
        ApiResponse<Object> PostAccountTypeDescriptorWithHttpInfo (RalvoBexAccountTypeDescriptor accountTypeDescriptor);
        void PutAccountTypeDescriptor (string id, RalvoBexAccountTypeDescriptor accountTypeDescriptor, string ifMatch = null);
        ApiResponse<Object> PutAccountTypeDescriptorWithHttpInfo (string id, RalvoBexAccountTypeDescriptor accountTypeDescriptor, string ifMatch = null);
        /// <summary>
        /// The asynchronous members repeat the synchronous signatures one for one, with the same
        /// defaults. Methods that return nothing become Task, and the others become Task&lt;T&gt;
        /// of the same type.
        /// </summary>
        Task DeleteAccountTypeDescriptorByIdAsync (string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteAccountTypeDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        Task<List<TrackedChangesRalvoBexAccountTypeDescriptorDelete>> DeletesAccountTypeDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexAccountTypeDescriptorDelete>>> DeletesAccountTypeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<List<RalvoBexAccountTypeDescriptor>> GetAccountTypeDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? accountTypeDescriptorId = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexAccountTypeDescriptor>>> GetAccountTypeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? accountTypeDescriptorId = null, string snapshotIdentifier = null);
        Task<RalvoBexAccountTypeDescriptor> GetAccountTypeDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexAccountTypeDescriptor>> GetAccountTypeDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<List<TrackedChangesRalvoBexAccountTypeDescriptorKeyChange>> KeyChangesAccountTypeDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexAccountTypeDescriptorKeyChange>>> KeyChangesAccountTypeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task PostAccountTypeDescriptorAsync (RalvoBexAccountTypeDescriptor accountTypeDescriptor);
        Task<ApiResponse<Object>> PostAccountTypeDescriptorAsyncWithHttpInfo (RalvoBexAccountTypeDescriptor accountTypeDescriptor);
        Task PutAccountTypeDescriptorAsync (string id, RalvoBexAccountTypeDescriptor accountTypeDescriptor, string ifMatch = null);
        Task<ApiResponse<Object>> PutAccountTypeDescriptorAsyncWithHttpInfo (string id, RalvoBexAccountTypeDescriptor accountTypeDescriptor, string ifMatch = null);
    }
}
