/*
 * Declares the operations a client for parent resources must offer, as an interface extending
 * IApiAccessor that callers can hold instead of a concrete class. Seven operations are declared:
 * delete by id, list deletes, list, get by id, list key changes, post and put. Each comes in four
 * forms, one plain synchronous, one synchronous WithHttpInfo returning ApiResponse, one Async
 * returning a Task, and one AsyncWithHttpInfo returning a Task of ApiResponse. The four forms of
 * an operation take identical parameters with identical null defaults, so a change to one must be
 * copied to the other three and to every implementer.
 */
using System;
using System.Collections.Generic;
using RestSharp;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Resources;

namespace RalvoBex.MN.Sdk.Apis.Resources {
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IParentsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Takes the parent identifier as a string plus an optional ifMatch string that defaults to
        /// null. Omitting it sends null into the implementation. The plain form returns nothing,
        /// and DeleteParentByIdWithHttpInfo returns ApiResponse of Object for callers that want
        /// response details. DeletesParents and KeyChangesParents below take the same six optional
        /// parameters in the same order: offset, limit, minChangeVersion, maxChangeVersion,
        /// totalCount and snapshotIdentifier. GetParents takes those five leading ones, then
        /// thirteen string filters from parentUniqueId through personalTitlePrefix, and
        /// snapshotIdentifier last, nineteen parameters in all.
        /// </summary>
        void DeleteParentById (string id, string ifMatch = null);

        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> DeleteParentByIdWithHttpInfo (string id, string ifMatch = null);
        /// <returns>List&lt;TrackedChangesRalvoBexParentDelete&gt;</returns>
        List<TrackedChangesRalvoBexParentDelete> DeletesParents (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexParentDelete&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexParentDelete>> DeletesParentsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <returns>List&lt;RalvoBexParent&gt;</returns>
        List<RalvoBexParent> GetParents (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string parentUniqueId = null, string personId = null, string sourceSystemDescriptor = null, string highestCompletedLevelOfEducationDescriptor = null, string sexDescriptor = null, string firstName = null, string generationCodeSuffix = null, string id = null, string lastSurname = null, string loginId = null, string maidenName = null, string middleName = null, string personalTitlePrefix = null, string snapshotIdentifier = null);

        /// <returns>ApiResponse of List&lt;RalvoBexParent&gt;</returns>
        ApiResponse<List<RalvoBexParent>> GetParentsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string parentUniqueId = null, string personId = null, string sourceSystemDescriptor = null, string highestCompletedLevelOfEducationDescriptor = null, string sexDescriptor = null, string firstName = null, string generationCodeSuffix = null, string id = null, string lastSurname = null, string loginId = null, string maidenName = null, string middleName = null, string personalTitlePrefix = null, string snapshotIdentifier = null);
        /// <returns>RalvoBexParent</returns>
        RalvoBexParent GetParentsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <returns>ApiResponse of RalvoBexParent</returns>
        ApiResponse<RalvoBexParent> GetParentsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <returns>List&lt;TrackedChangesRalvoBexParentKeyChange&gt;</returns>
        List<TrackedChangesRalvoBexParentKeyChange> KeyChangesParents (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexParentKeyChange&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexParentKeyChange>> KeyChangesParentsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes a single RalvoBexParent argument, with no separate id and no ifMatch, unlike
        /// PutParent. GetParents above has fourteen consecutive string parameters, from
        /// parentUniqueId through snapshotIdentifier, one of them named id. A positional call can
        /// therefore place a value in the wrong filter with no type error, for example a surname
        /// passed in the slot for firstName. Reordering or inserting any of those strings would
        /// silently rebind existing positional callers, so named arguments are the dependable way
        /// to call it.
        /// </summary>
        void PostParent (RalvoBexParent parent);

        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PostParentWithHttpInfo (RalvoBexParent parent);
        /// <summary>
        /// Takes the parent identifier, the RalvoBexParent object and an optional ifMatch string,
        /// in the same id-first, ifMatch-last order as DeleteParentById. GetParentsById instead
        /// pairs id with ifNoneMatch and snapshotIdentifier and returns a single RalvoBexParent.
        /// Every member of the asynchronous region below mirrors a synchronous one with the same
        /// parameter list and defaults, differing only in returning Task or Task of the same type.
        /// A change here therefore also belongs in PutParentWithHttpInfo, PutParentAsync and
        /// PutParentAsyncWithHttpInfo.
        /// </summary>
        void PutParent (string id, RalvoBexParent parent, string ifMatch = null);

        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PutParentWithHttpInfo (string id, RalvoBexParent parent, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task DeleteParentByIdAsync (string id, string ifMatch = null);

        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteParentByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        /// <returns>Task of List&lt;TrackedChangesRalvoBexParentDelete&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexParentDelete>> DeletesParentsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexParentDelete&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexParentDelete>>> DeletesParentsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <returns>Task of List&lt;RalvoBexParent&gt;</returns>
        System.Threading.Tasks.Task<List<RalvoBexParent>> GetParentsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string parentUniqueId = null, string personId = null, string sourceSystemDescriptor = null, string highestCompletedLevelOfEducationDescriptor = null, string sexDescriptor = null, string firstName = null, string generationCodeSuffix = null, string id = null, string lastSurname = null, string loginId = null, string maidenName = null, string middleName = null, string personalTitlePrefix = null, string snapshotIdentifier = null);

        /// <returns>Task of ApiResponse (List&lt;RalvoBexParent&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexParent>>> GetParentsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string parentUniqueId = null, string personId = null, string sourceSystemDescriptor = null, string highestCompletedLevelOfEducationDescriptor = null, string sexDescriptor = null, string firstName = null, string generationCodeSuffix = null, string id = null, string lastSurname = null, string loginId = null, string maidenName = null, string middleName = null, string personalTitlePrefix = null, string snapshotIdentifier = null);
        /// <returns>Task of RalvoBexParent</returns>
        System.Threading.Tasks.Task<RalvoBexParent> GetParentsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <returns>Task of ApiResponse (RalvoBexParent)</returns>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexParent>> GetParentsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <returns>Task of List&lt;TrackedChangesRalvoBexParentKeyChange&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexParentKeyChange>> KeyChangesParentsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexParentKeyChange&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexParentKeyChange>>> KeyChangesParentsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PostParentAsync (RalvoBexParent parent);

        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PostParentAsyncWithHttpInfo (RalvoBexParent parent);
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PutParentAsync (string id, RalvoBexParent parent, string ifMatch = null);

        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutParentAsyncWithHttpInfo (string id, RalvoBexParent parent, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
