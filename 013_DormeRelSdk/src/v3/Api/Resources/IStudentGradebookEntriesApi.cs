/*
 * Declares the client contract for reading, creating, replacing and deleting student gradebook
 * entry records, together with a feed of deleted ones. Every operation is offered four ways: a
 * synchronous call that returns just the payload, a synchronous WithHttpInfo call that wraps the
 * same payload in ApiResponse, and an asynchronous Task form of each. Within a group of four, the
 * parameter lists are identical, so a caller can switch between forms without changing arguments.
 * The interface holds no state and requires no call order.
 */
using System;
using System.Collections.Generic;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v3.Models.Resources;

namespace DormeRel.Sdk.v3.Api.Resources
{
    /// <summary>
    /// Extends IApiAccessor, so any implementation must also provide that interface's members
    /// alongside the twenty-four operations declared here (six operations, four forms each).
    /// </summary>
    public interface IStudentGradebookEntriesApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Returns nothing. Use the WithHttpInfo form when the caller needs the ApiResponse wrapper
        /// rather than just success or an exception. Only id is required; ifMatch defaults to null
        /// and can be omitted.
        /// </summary>
        void DeleteStudentGradebookEntryById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteStudentGradebookEntryByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Returns DeletedResource items rather than gradebook entries. It shares the offset,
        /// limit, change-version and snapshot parameters with the main query but has no totalCount
        /// or field filters.
        /// </summary>
        List<DeletedResource> DeletesStudentGradebookEntries(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<List<DeletedResource>> DeletesStudentGradebookEntriesWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// All twenty-one parameters default to null, so a bare call passes no filters at all.
        /// Value-type filters are nullable, so leaving schoolId out (null) is distinct from passing
        /// 0, and totalCount has three states: null, true and false.
        /// </summary>
        List<RalvoBexStudentGradebookEntry> GetStudentGradebookEntries(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? dateAssigned = null, string gradebookEntryTitle = null, string localCourseCode = null, int? schoolId = null, int? schoolYear = null, string sectionIdentifier = null, string sessionName = null, DateTime? beginDate = null, string studentUniqueId = null, string competencyLevelDescriptor = null, DateTime? dateFulfilled = null, string diagnosticStatement = null, string id = null, string letterGradeEarned = null, double? numericGradeEarned = null, string snapshotIdentifier = null);
        /// <summary>
        /// Same arguments as the plain query. For example, where the plain form yields
        /// List&lt;RalvoBexStudentGradebookEntry&gt;, this one yields
        /// ApiResponse&lt;List&lt;RalvoBexStudentGradebookEntry&gt;&gt;.
        /// </summary>
        ApiResponse<List<RalvoBexStudentGradebookEntry>> GetStudentGradebookEntriesWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? dateAssigned = null, string gradebookEntryTitle = null, string localCourseCode = null, int? schoolId = null, int? schoolYear = null, string sectionIdentifier = null, string sessionName = null, DateTime? beginDate = null, string studentUniqueId = null, string competencyLevelDescriptor = null, DateTime? dateFulfilled = null, string diagnosticStatement = null, string id = null, string letterGradeEarned = null, double? numericGradeEarned = null, string snapshotIdentifier = null);
        /// <summary>
        /// Fetches a single entry by id. The name uses the plural Entries even though it returns
        /// one record, so search for this exact spelling. ifNoneMatch and snapshotIdentifier are
        /// optional and default to null.
        /// </summary>
        RalvoBexStudentGradebookEntry GetStudentGradebookEntriesById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexStudentGradebookEntry> GetStudentGradebookEntriesByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Post takes only the body. Put below also takes the id of the record to replace and an
        /// optional ifMatch, so the identifier travels separately from the model.
        /// </summary>
        void PostStudentGradebookEntry(RalvoBexStudentGradebookEntry studentGradebookEntry);
        ApiResponse<Object> PostStudentGradebookEntryWithHttpInfo(RalvoBexStudentGradebookEntry studentGradebookEntry);
        void PutStudentGradebookEntry(string id, RalvoBexStudentGradebookEntry studentGradebookEntry, string ifMatch = null);
        ApiResponse<Object> PutStudentGradebookEntryWithHttpInfo(string id, RalvoBexStudentGradebookEntry studentGradebookEntry, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// The asynchronous block mirrors the synchronous one member for member. Plain Task forms
        /// complete with no value, and Task&lt;ApiResponse&lt;...&gt;&gt; forms carry the same
        /// wrapper as their synchronous counterparts once awaited.
        /// </summary>
        System.Threading.Tasks.Task DeleteStudentGradebookEntryByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteStudentGradebookEntryByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<DeletedResource>> DeletesStudentGradebookEntriesAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<DeletedResource>>> DeletesStudentGradebookEntriesAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes the same twenty-one nullable filters as GetStudentGradebookEntries, with the same
        /// defaults, so an async caller gets an identical query surface.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexStudentGradebookEntry>> GetStudentGradebookEntriesAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? dateAssigned = null, string gradebookEntryTitle = null, string localCourseCode = null, int? schoolId = null, int? schoolYear = null, string sectionIdentifier = null, string sessionName = null, DateTime? beginDate = null, string studentUniqueId = null, string competencyLevelDescriptor = null, DateTime? dateFulfilled = null, string diagnosticStatement = null, string id = null, string letterGradeEarned = null, double? numericGradeEarned = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStudentGradebookEntry>>> GetStudentGradebookEntriesAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? dateAssigned = null, string gradebookEntryTitle = null, string localCourseCode = null, int? schoolId = null, int? schoolYear = null, string sectionIdentifier = null, string sessionName = null, DateTime? beginDate = null, string studentUniqueId = null, string competencyLevelDescriptor = null, DateTime? dateFulfilled = null, string diagnosticStatement = null, string id = null, string letterGradeEarned = null, double? numericGradeEarned = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexStudentGradebookEntry> GetStudentGradebookEntriesByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexStudentGradebookEntry>> GetStudentGradebookEntriesByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostStudentGradebookEntryAsync(RalvoBexStudentGradebookEntry studentGradebookEntry);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostStudentGradebookEntryAsyncWithHttpInfo(RalvoBexStudentGradebookEntry studentGradebookEntry);
        /// <summary>
        /// Like the synchronous Put, it requires id and the model. Only ifMatch may be omitted.
        /// </summary>
        System.Threading.Tasks.Task PutStudentGradebookEntryAsync(string id, RalvoBexStudentGradebookEntry studentGradebookEntry, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutStudentGradebookEntryAsyncWithHttpInfo(string id, RalvoBexStudentGradebookEntry studentGradebookEntry, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
