/*
 * Declares the grade operations an implementing client has to provide: delete one grade by id,
 * list deletes and key changes, list grades with filters, read one by id, create and update. Each
 * WithHttpInfo form returns the plain form's type wrapped in ApiResponse, or ApiResponse<Object>
 * where the plain form is void. The async forms return Task or Task of those same types. The
 * members match ICoursesApi one for one and differ only in the resource types and in the filter
 * parameters of the list call.
 */
using System;
using System.Collections.Generic;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Resources;

namespace RalvoBex.MN.Sdk.Apis.Mnprofile
{
    /// <summary>
    /// The operations on grades, each plain and WithHttpInfo, sync and async.
    /// </summary>
    public interface IGradesApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// The id is a required string and ifMatch is the only optional parameter, defaulting to
        /// null. Calls made through the interface use this null default, whatever default an
        /// implementing class declares.
        /// </summary>
        void DeletegradeById (string id, string ifMatch = null);
        ApiResponse<Object> DeletegradeByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Returns a List of TrackedChangesRalvoBexGradeDelete. The paging and change-version
        /// parameters match those of KeyChangesGrades in name, type and order, so the same argument
        /// set can be passed to both.
        /// </summary>
        List<TrackedChangesRalvoBexGradeDelete> DeletesGrades (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexGradeDelete>> DeletesGradesWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The filters localCourseCode, schoolId, sectionIdentifier and studentUniqueId sit between
        /// totalCount and id. Only schoolId is an int?, the rest are strings. A caller using named
        /// arguments, such as studentUniqueId: value, stays correct even if this parameter order is
        /// changed, while a positional caller does not.
        /// </summary>
        List<RalvoBexGrade> GetGrades (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string localCourseCode = null, int? schoolId = null, string sectionIdentifier = null, string studentUniqueId = null, string id = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexGrade>> GetGradesWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string localCourseCode = null, int? schoolId = null, string sectionIdentifier = null, string studentUniqueId = null, string id = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns one RalvoBexGrade for the required id, with ifNoneMatch and snapshotIdentifier
        /// optional.
        /// </summary>
        RalvoBexGrade GetGradesById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexGrade> GetGradesByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        List<TrackedChangesRalvoBexGradeKeyChange> KeyChangesGrades (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexGradeKeyChange>> KeyChangesGradesWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Postgrade takes only the grade, while Putgrade takes the target id before the grade plus
        /// an optional ifMatch.
        /// </summary>
        void Postgrade (RalvoBexGrade grade);
        ApiResponse<Object> PostgradeWithHttpInfo (RalvoBexGrade grade);
        void Putgrade (string id, RalvoBexGrade grade, string ifMatch = null);
        ApiResponse<Object> PutgradeWithHttpInfo (string id, RalvoBexGrade grade, string ifMatch = null);
        #endregion Synchronous Operations

        #region Asynchronous Operations
        /// <summary>
        /// Each async member returns Task where the sync form is void and Task of the same type
        /// otherwise, with parameters and defaults unchanged.
        /// </summary>
        System.Threading.Tasks.Task DeletegradeByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeletegradeByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexGradeDelete>> DeletesGradesAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexGradeDelete>>> DeletesGradesAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<RalvoBexGrade>> GetGradesAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string localCourseCode = null, int? schoolId = null, string sectionIdentifier = null, string studentUniqueId = null, string id = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexGrade>>> GetGradesAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string localCourseCode = null, int? schoolId = null, string sectionIdentifier = null, string studentUniqueId = null, string id = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexGrade> GetGradesByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexGrade>> GetGradesByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexGradeKeyChange>> KeyChangesGradesAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexGradeKeyChange>>> KeyChangesGradesAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostgradeAsync (RalvoBexGrade grade);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostgradeAsyncWithHttpInfo (RalvoBexGrade grade);
        /// <summary>
        /// PutgradeAsync matches Putgrade, so changing one of the four Putgrade signatures means
        /// changing the other three to keep the variants aligned.
        /// </summary>
        System.Threading.Tasks.Task PutgradeAsync (string id, RalvoBexGrade grade, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutgradeAsyncWithHttpInfo (string id, RalvoBexGrade grade, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
