/*
 * Declares the academic week operations of the SDK client as seven operations, each offered in
 * four forms: blocking, blocking with an ApiResponse wrapper, Task-returning, and Task-returning
 * with the wrapper. The plain forms return the model, a list, or nothing. The WithHttpInfo forms
 * wrap the same payload type in ApiResponse, with Object used where the plain form is void. Every
 * optional argument defaults to null, so callers can name only the arguments they need. The
 * interface itself imposes no call order.
 */
using System;
using System.Collections.Generic;
using RestSharp;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Resources;

namespace RalvoBex.MN.Sdk.Apis.Resources
{
    /// <summary>
    /// Extends IApiAccessor, so an implementation must also provide that interface's members
    /// alongside the academic week operations below.
    /// </summary>
    public interface IAcademicWeeksApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Requires the id string and takes an optional ifMatch string. Because the method is void,
        /// callers that want the response wrapper use the WithHttpInfo twin on the next line.
        /// </summary>
        void DeleteAcademicWeekById (string id, string ifMatch = null);
        ApiResponse<Object> DeleteAcademicWeekByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Has the same six parameters as KeyChangesAcademicWeeks: int? offset and limit, the long?
        /// minChangeVersion and maxChangeVersion pair, bool? totalCount and snapshotIdentifier.
        /// Only the element type of the returned list differs.
        /// </summary>
        List<TrackedChangesRalvoBexAcademicWeekDelete> DeletesAcademicWeeks (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexAcademicWeekDelete>> DeletesAcademicWeeksWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The week filters come after the shared block of five paging and change-version
        /// parameters, so a positional caller must fill all five before reaching weekIdentifier.
        /// Passing arguments by name avoids miscounting the twelve optional slots.
        /// </summary>
        List<RalvoBexAcademicWeek> GetAcademicWeeks (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string weekIdentifier = null, int? schoolId = null, DateTime? beginDate = null, DateTime? endDate = null, string id = null, int? totalInstructionalDays = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexAcademicWeek>> GetAcademicWeeksWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string weekIdentifier = null, int? schoolId = null, DateTime? beginDate = null, DateTime? endDate = null, string id = null, int? totalInstructionalDays = null, string snapshotIdentifier = null);
        /// <summary>
        /// Here id is required, and ifNoneMatch takes the place of the filter set.
        /// snapshotIdentifier stays last, as in the other reads.
        /// </summary>
        RalvoBexAcademicWeek GetAcademicWeeksById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexAcademicWeek> GetAcademicWeeksByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        List<TrackedChangesRalvoBexAcademicWeekKeyChange> KeyChangesAcademicWeeks (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexAcademicWeekKeyChange>> KeyChangesAcademicWeeksWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes only the model and no separate id, whereas PutAcademicWeek needs both an id string
        /// and the model.
        /// </summary>
        void PostAcademicWeek (RalvoBexAcademicWeek academicWeek);
        ApiResponse<Object> PostAcademicWeekWithHttpInfo (RalvoBexAcademicWeek academicWeek);
        /// <summary>
        /// ifMatch is optional and last, so a positional call can drop it. In this interface only
        /// Put and DeleteAcademicWeekById accept ifMatch.
        /// </summary>
        void PutAcademicWeek (string id, RalvoBexAcademicWeek academicWeek, string ifMatch = null);
        ApiResponse<Object> PutAcademicWeekWithHttpInfo (string id, RalvoBexAcademicWeek academicWeek, string ifMatch = null);

        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// The async block follows the synchronous block in order and parameters. A void call
        /// becomes a bare Task, and a value-returning call becomes a Task of the same type.
        /// </summary>
        System.Threading.Tasks.Task DeleteAcademicWeekByIdAsync (string id, string ifMatch = null);
        /// <summary>
        /// In these names Async comes before WithHttpInfo, so searching for a name ending in
        /// WithHttpInfoAsync finds nothing.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteAcademicWeekByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexAcademicWeekDelete>> DeletesAcademicWeeksAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexAcademicWeekDelete>>> DeletesAcademicWeeksAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<RalvoBexAcademicWeek>> GetAcademicWeeksAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string weekIdentifier = null, int? schoolId = null, DateTime? beginDate = null, DateTime? endDate = null, string id = null, int? totalInstructionalDays = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexAcademicWeek>>> GetAcademicWeeksAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string weekIdentifier = null, int? schoolId = null, DateTime? beginDate = null, DateTime? endDate = null, string id = null, int? totalInstructionalDays = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexAcademicWeek> GetAcademicWeeksByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexAcademicWeek>> GetAcademicWeeksByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexAcademicWeekKeyChange>> KeyChangesAcademicWeeksAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexAcademicWeekKeyChange>>> KeyChangesAcademicWeeksAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostAcademicWeekAsync (RalvoBexAcademicWeek academicWeek);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostAcademicWeekAsyncWithHttpInfo (RalvoBexAcademicWeek academicWeek);
        System.Threading.Tasks.Task PutAcademicWeekAsync (string id, RalvoBexAcademicWeek academicWeek, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutAcademicWeekAsyncWithHttpInfo (string id, RalvoBexAcademicWeek academicWeek, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
