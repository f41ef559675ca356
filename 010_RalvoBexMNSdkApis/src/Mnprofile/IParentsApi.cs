/*
 * Declares the parent operations an implementing client has to provide: delete one by id, list
 * deletes and key changes, list parents with filters, read one by id, create and update. Each
 * WithHttpInfo form returns the plain form's type wrapped in ApiResponse, or ApiResponse<Object>
 * for void operations, and the async forms return Task of the same types with the same parameters.
 * Its list call has the longest parameter list among these interfaces. Implementers also owe the
 * IApiAccessor contract and must change with any signature here.
 */
using System;
using System.Collections.Generic;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Resources;

namespace RalvoBex.MN.Sdk.Apis.Mnprofile
{
    /// <summary>
    /// The operations on parents, each plain and WithHttpInfo, sync and async.
    /// </summary>
    public interface IParentsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Requires the parent's string id; ifMatch is optional and defaults to null.
        /// </summary>
        void DeleteparentById (string id, string ifMatch = null);
        ApiResponse<Object> DeleteparentByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Returns a List of TrackedChangesRalvoBexParentDelete. All six parameters are nullable
        /// and default to null, so null stays distinct from an offset of 0 or a totalCount of
        /// false.
        /// </summary>
        List<TrackedChangesRalvoBexParentDelete> DeletesParents (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexParentDelete>> DeletesParentsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Has fourteen parameters, eight of them parent filters, and all except the first five
        /// paging and version values are strings. With that many same-typed strings in a row, a
        /// positional argument placed one slot off still compiles, so named arguments such as
        /// lastSurname: value keep calls correct.
        /// </summary>
        List<RalvoBexParent> GetParents (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string parentUniqueId = null, string highestCompletedLevelOfEducationDescriptor = null, string sexDescriptor = null, string firstName = null, string generationCodeSuffix = null, string id = null, string lastSurname = null, string middleName = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexParent>> GetParentsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string parentUniqueId = null, string highestCompletedLevelOfEducationDescriptor = null, string sexDescriptor = null, string firstName = null, string generationCodeSuffix = null, string id = null, string lastSurname = null, string middleName = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns one RalvoBexParent for the required id, with ifNoneMatch and snapshotIdentifier
        /// optional.
        /// </summary>
        RalvoBexParent GetParentsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexParent> GetParentsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes the same parameter list as DeletesParents and returns a List of
        /// TrackedChangesRalvoBexParentKeyChange instead.
        /// </summary>
        List<TrackedChangesRalvoBexParentKeyChange> KeyChangesParents (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexParentKeyChange>> KeyChangesParentsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Postparent takes only the body, while Putparent takes the target id before the body plus
        /// an optional ifMatch.
        /// </summary>
        void Postparent (RalvoBexParent parent);
        ApiResponse<Object> PostparentWithHttpInfo (RalvoBexParent parent);
        void Putparent (string id, RalvoBexParent parent, string ifMatch = null);
        ApiResponse<Object> PutparentWithHttpInfo (string id, RalvoBexParent parent, string ifMatch = null);
        #endregion Synchronous Operations

        #region Asynchronous Operations
        /// <summary>
        /// Each async member keeps its sync form's parameters and defaults and returns Task, or
        /// Task of the sync return type.
        /// </summary>
        System.Threading.Tasks.Task DeleteparentByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteparentByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexParentDelete>> DeletesParentsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexParentDelete>>> DeletesParentsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<RalvoBexParent>> GetParentsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string parentUniqueId = null, string highestCompletedLevelOfEducationDescriptor = null, string sexDescriptor = null, string firstName = null, string generationCodeSuffix = null, string id = null, string lastSurname = null, string middleName = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexParent>>> GetParentsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string parentUniqueId = null, string highestCompletedLevelOfEducationDescriptor = null, string sexDescriptor = null, string firstName = null, string generationCodeSuffix = null, string id = null, string lastSurname = null, string middleName = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexParent> GetParentsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexParent>> GetParentsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexParentKeyChange>> KeyChangesParentsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexParentKeyChange>>> KeyChangesParentsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostparentAsync (RalvoBexParent parent);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostparentAsyncWithHttpInfo (RalvoBexParent parent);
        System.Threading.Tasks.Task PutparentAsync (string id, RalvoBexParent parent, string ifMatch = null);
        /// <summary>
        /// All four update variants share one parameter list, which must stay identical across them
        /// and across every implementing class.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutparentAsyncWithHttpInfo (string id, RalvoBexParent parent, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
