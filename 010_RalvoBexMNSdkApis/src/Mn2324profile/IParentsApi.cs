/*
 * Defines the client contract for the parent resource of the Mn2324profile models as seven
 * operations. Each is declared four times: sync or async, and bare result or ApiResponse wrapper.
 * Queries return RalvoBexParentReadable or tracked-change records, while Postparent and Putparent
 * accept RalvoBexParentWritable. The list query has the longest parameter list here, and every one
 * of its arguments is optional.
 */
using System;
using System.Collections.Generic;
using System.Net.Mime;
using System.Threading.Tasks;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Mn2324profile;

namespace RalvoBex.MN.Sdk.Apis.Mn2324profile
{
    /// <summary>
    /// Every operation name X has the forms X, XWithHttpInfo, XAsync and XAsyncWithHttpInfo with
    /// identical parameters, so edits must be repeated across all four. Implementers must also meet
    /// IApiAccessor.
    /// </summary>
    public interface IParentsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Void, so no response detail reaches the caller; DeleteparentByIdWithHttpInfo returns the
        /// wrapped form instead. ifMatch defaults to null.
        /// </summary>
        void DeleteparentById (string id, string ifMatch = null);
        /// <summary>
        /// Typed ApiResponse&lt;Object&gt; because a delete carries no typed body; Post and Put use
        /// the same wrapper type.
        /// </summary>
        ApiResponse<Object> DeleteparentByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Returns Delete-typed tracked-change records for parents. Paging uses int? and the
        /// version range uses long?, and all six arguments default to null.
        /// </summary>
        List<TrackedChangesRalvoBexParentReadableDelete> DeletesParents (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexParentReadableDelete>> DeletesParentsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// After the five shared paging and version arguments come eight string filters, then
        /// snapshotIdentifier, for fourteen in total. Passing lastSurname by position means filling
        /// the eleven arguments before it, so named arguments are the practical way to call this.
        /// The optional id filter is distinct from the required id of GetParentsById.
        /// </summary>
        List<RalvoBexParentReadable> GetParents (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string parentUniqueId = null, string highestCompletedLevelOfEducationDescriptor = null, string sexDescriptor = null, string firstName = null, string generationCodeSuffix = null, string id = null, string lastSurname = null, string middleName = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexParentReadable>> GetParentsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string parentUniqueId = null, string highestCompletedLevelOfEducationDescriptor = null, string sexDescriptor = null, string firstName = null, string generationCodeSuffix = null, string id = null, string lastSurname = null, string middleName = null, string snapshotIdentifier = null);
        /// <summary>
        /// id is required and has no default, while ifNoneMatch and snapshotIdentifier may be
        /// omitted.
        /// </summary>
        RalvoBexParentReadable GetParentsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexParentReadable> GetParentsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Same parameters as DeletesParents, but the elements are KeyChange records.
        /// </summary>
        List<TrackedChangesRalvoBexParentReadableKeyChange> KeyChangesParents (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexParentReadableKeyChange>> KeyChangesParentsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Creation takes only the writable body; no id is passed.
        /// </summary>
        void Postparent (RalvoBexParentWritable parent);
        ApiResponse<Object> PostparentWithHttpInfo (RalvoBexParentWritable parent);
        /// <summary>
        /// Order is id, body, then optional ifMatch; only ifMatch has a default.
        /// </summary>
        void Putparent (string id, RalvoBexParentWritable parent, string ifMatch = null);
        ApiResponse<Object> PutparentWithHttpInfo (string id, RalvoBexParentWritable parent, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// Async members repeat the synchronous ones in the same order. Plain Task corresponds to a
        /// void method and yields no value.
        /// </summary>
        System.Threading.Tasks.Task DeleteparentByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteparentByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexParentReadableDelete>> DeletesParentsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexParentReadableDelete>>> DeletesParentsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes all fourteen optional arguments in the same order as GetParents, so the same
        /// positional rules apply.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexParentReadable>> GetParentsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string parentUniqueId = null, string highestCompletedLevelOfEducationDescriptor = null, string sexDescriptor = null, string firstName = null, string generationCodeSuffix = null, string id = null, string lastSurname = null, string middleName = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexParentReadable>>> GetParentsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string parentUniqueId = null, string highestCompletedLevelOfEducationDescriptor = null, string sexDescriptor = null, string firstName = null, string generationCodeSuffix = null, string id = null, string lastSurname = null, string middleName = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexParentReadable> GetParentsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexParentReadable>> GetParentsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexParentReadableKeyChange>> KeyChangesParentsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexParentReadableKeyChange>>> KeyChangesParentsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostparentAsync (RalvoBexParentWritable parent);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostparentAsyncWithHttpInfo (RalvoBexParentWritable parent);
        System.Threading.Tasks.Task PutparentAsync (string id, RalvoBexParentWritable parent, string ifMatch = null);
        /// <summary>
        /// Returns Task&lt;ApiResponse&lt;Object&gt;&gt;, the async twin of PutparentWithHttpInfo,
        /// and closes the one-for-one pairing.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutparentAsyncWithHttpInfo (string id, RalvoBexParentWritable parent, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
