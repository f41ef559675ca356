/*
 * Declares the client contract for gradebook entry records. It covers delete by id, listing
 * deleted records, querying a page of records, reading one by id, create and replace. Each
 * operation comes in four forms. The plain synchronous method returns the payload, or nothing. Its
 * WithHttpInfo twin returns the same payload wrapped in ApiResponse. The two Async forms return
 * Tasks of those same shapes. Every argument after the required id or model defaults to null, so
 * callers pass only the values they need.
 */
using System;
using System.Collections.Generic;
using RestSharp;

using RalvoBex.OdsApi.Client;
using RalvoBex.OdsApi.Model;

namespace RalvoBex.OdsApi.Api
{
    /// <summary>
    /// Extends IApiAccessor, so an implementer must satisfy both contracts. Adding or changing a
    /// member here forces every implementing class, test doubles included, to change with it.
    /// </summary>
    public interface IStudentGradebookEntriesApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Returns void, so a caller that needs the response wrapper for a delete has to call the
        /// WithHttpInfo form below instead.
        /// </summary>
        void DeleteStudentGradebookEntryById(string id, string ifMatch = null);
        /// <summary>
        /// The payload type is Object, so there is no typed model to read; what callers get beyond
        /// the void form is the ApiResponse wrapper itself.
        /// </summary>
        ApiResponse<Object> DeleteStudentGradebookEntryByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Offset and limit are nullable ints, and the two change versions are nullable longs.
        /// minChangeVersion and maxChangeVersion share a type and sit side by side, so a positional
        /// call that swaps them still compiles; named arguments avoid that.
        /// </summary>
        List<DeletedResource> DeletesStudentGradebookEntries(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<List<DeletedResource>> DeletesStudentGradebookEntriesWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes twenty-one parameters, all optional and nullable, so a call with no arguments is
        /// legal and its meaning is left to the implementer. schoolId is long? while schoolYear is
        /// int?, so an int converts implicitly to schoolId but a long will not bind to schoolYear.
        /// Several string filters sit next to each other, so named arguments are the safe way to
        /// call this.
        /// </summary>
        List<RalvoBexStudentGradebookEntry> GetStudentGradebookEntries(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? dateAssigned = null, string gradebookEntryTitle = null, string localCourseCode = null, long? schoolId = null, int? schoolYear = null, string sectionIdentifier = null, string sessionName = null, DateTime? beginDate = null, string studentUniqueId = null, string competencyLevelDescriptor = null, DateTime? dateFulfilled = null, string diagnosticStatement = null, string id = null, string letterGradeEarned = null, double? numericGradeEarned = null, string snapshotIdentifier = null);
        /// <summary>
        /// Must keep the same parameter list and order as the plain form above and both async
        /// forms. If a parameter is inserted in only some of them, the same positional call binds
        /// differently depending on which variant is used.
        /// </summary>
        ApiResponse<List<RalvoBexStudentGradebookEntry>> GetStudentGradebookEntriesWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? dateAssigned = null, string gradebookEntryTitle = null, string localCourseCode = null, long? schoolId = null, int? schoolYear = null, string sectionIdentifier = null, string sessionName = null, DateTime? beginDate = null, string studentUniqueId = null, string competencyLevelDescriptor = null, DateTime? dateFulfilled = null, string diagnosticStatement = null, string id = null, string letterGradeEarned = null, double? numericGradeEarned = null, string snapshotIdentifier = null);
        /// <summary>
        /// Only id is required; ifNoneMatch and snapshotIdentifier default to null.
        /// </summary>
        RalvoBexStudentGradebookEntry GetStudentGradebookEntriesById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexStudentGradebookEntry> GetStudentGradebookEntriesByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create takes only the model, with no separate id argument, unlike the replace call
        /// below.
        /// </summary>
        void PostStudentGradebookEntry(RalvoBexStudentGradebookEntry studentGradebookEntry);
        ApiResponse<Object> PostStudentGradebookEntryWithHttpInfo(RalvoBexStudentGradebookEntry studentGradebookEntry);
        /// <summary>
        /// Replace takes the id apart from the model body, so the two are supplied independently;
        /// the optional ifMatch comes last.
        /// </summary>
        void PutStudentGradebookEntry(string id, RalvoBexStudentGradebookEntry studentGradebookEntry, string ifMatch = null);
        ApiResponse<Object> PutStudentGradebookEntryWithHttpInfo(string id, RalvoBexStudentGradebookEntry studentGradebookEntry, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// The async forms mirror the synchronous ones one for one. They return Task where the sync
        /// form returns void, and Task&lt;T&gt; where it returns T.
        /// </summary>
        System.Threading.Tasks.Task DeleteStudentGradebookEntryByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteStudentGradebookEntryByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<DeletedResource>> DeletesStudentGradebookEntriesAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<DeletedResource>>> DeletesStudentGradebookEntriesAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<RalvoBexStudentGradebookEntry>> GetStudentGradebookEntriesAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? dateAssigned = null, string gradebookEntryTitle = null, string localCourseCode = null, long? schoolId = null, int? schoolYear = null, string sectionIdentifier = null, string sessionName = null, DateTime? beginDate = null, string studentUniqueId = null, string competencyLevelDescriptor = null, DateTime? dateFulfilled = null, string diagnosticStatement = null, string id = null, string letterGradeEarned = null, double? numericGradeEarned = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStudentGradebookEntry>>> GetStudentGradebookEntriesAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? dateAssigned = null, string gradebookEntryTitle = null, string localCourseCode = null, long? schoolId = null, int? schoolYear = null, string sectionIdentifier = null, string sessionName = null, DateTime? beginDate = null, string studentUniqueId = null, string competencyLevelDescriptor = null, DateTime? dateFulfilled = null, string diagnosticStatement = null, string id = null, string letterGradeEarned = null, double? numericGradeEarned = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexStudentGradebookEntry> GetStudentGradebookEntriesByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexStudentGradebookEntry>> GetStudentGradebookEntriesByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostStudentGradebookEntryAsync(RalvoBexStudentGradebookEntry studentGradebookEntry);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostStudentGradebookEntryAsyncWithHttpInfo(RalvoBexStudentGradebookEntry studentGradebookEntry);
        System.Threading.Tasks.Task PutStudentGradebookEntryAsync(string id, RalvoBexStudentGradebookEntry studentGradebookEntry, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutStudentGradebookEntryAsyncWithHttpInfo(string id, RalvoBexStudentGradebookEntry studentGradebookEntry, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
