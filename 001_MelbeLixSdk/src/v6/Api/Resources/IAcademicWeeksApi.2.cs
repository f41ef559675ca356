/*
 * Declares the client calls for academic week records without implementing them: post a week, put
 * or delete one by id, fetch a list or a single week, and read the deletion and key-change feeds.
 * Each of the seven operations has a synchronous form, a WithHttpInfo form returning ApiResponse
 * around the same result, and Task-returning counterparts of both, for 28 members. The list query
 * has the widest set of filters in the interface and is the reason System is imported, since
 * beginDate and endDate are DateTime?. Every optional argument is nullable with a null default.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Resources;

namespace MelbeLix.Sdk.v6.Api.Resources {
        /// <summary>
        /// Represents a collection of functions to interact with the academic week endpoints
        /// </summary>
        public interface IAcademicWeeksApi : IApiAccessor {
            /// <summary>
            /// Needs the string id; ifMatch is optional, and with a void return the caller gets no
            /// result back.
            /// </summary>
            void DeleteAcademicWeekById(string id, string ifMatch = null);

            /// <summary>
            /// Returns ApiResponse&lt;object&gt; where the plain delete returns void, giving the
            /// caller a response object.
            /// </summary>
            ApiResponse<object> DeleteAcademicWeekByIdWithHttpInfo(string id, string ifMatch = null);

            /// <summary>
            /// DeletesAcademicWeeks returns tracked deletions as
            /// TrackedChangesRalvoBexAcademicWeekDelete records and deletes nothing.
            /// DeleteAcademicWeekById performs the removal.
            /// </summary>
            List<TrackedChangesRalvoBexAcademicWeekDelete> DeletesAcademicWeeks(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

            /// <summary>
            /// Same six nullable arguments as DeletesAcademicWeeks, with the deletion list wrapped
            /// in ApiResponse.
            /// </summary>
            ApiResponse<List<TrackedChangesRalvoBexAcademicWeekDelete>> DeletesAcademicWeeksWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

            /// <summary>
            /// Takes twelve optional arguments; GetAcademicWeeks(limit: 25, schoolId: 10) leaves
            /// the other ten null. Here id is a string filter like the one the ById calls take, and
            /// schoolId and totalInstructionalDays are int? while beginDate and endDate are
            /// DateTime?.
            /// </summary>
            List<RalvoBexAcademicWeek> GetAcademicWeeks(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string weekIdentifier = null, int? schoolId = null, DateTime? beginDate = null, DateTime? endDate = null, string id = null, int? totalInstructionalDays = null, string snapshotIdentifier = null);

            /// <summary>
            /// Same twelve arguments, in the same order, as GetAcademicWeeks, with the list wrapped
            /// in ApiResponse.
            /// </summary>
            ApiResponse<List<RalvoBexAcademicWeek>> GetAcademicWeeksWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string weekIdentifier = null, int? schoolId = null, DateTime? beginDate = null, DateTime? endDate = null, string id = null, int? totalInstructionalDays = null, string snapshotIdentifier = null);

            /// <summary>
            /// Only id is required; this read takes ifNoneMatch, where the write calls take
            /// ifMatch.
            /// </summary>
            RalvoBexAcademicWeek GetAcademicWeeksById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

            ApiResponse<RalvoBexAcademicWeek> GetAcademicWeeksByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

            /// <summary>
            /// Key changes use the same paging and change-version arguments as the deletes feed and
            /// return TrackedChangesRalvoBexAcademicWeekKeyChange items.
            /// </summary>
            List<TrackedChangesRalvoBexAcademicWeekKeyChange> KeyChangesAcademicWeeks(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

            /// <summary>
            /// WithHttpInfo form of the key-changes feed; its arguments are unchanged from the
            /// plain call.
            /// </summary>
            ApiResponse<List<TrackedChangesRalvoBexAcademicWeekKeyChange>> KeyChangesAcademicWeeksWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

            /// <summary>
            /// Posts the model alone, with no id or ifMatch, unlike PutAcademicWeek.
            /// </summary>
            void PostAcademicWeek(RalvoBexAcademicWeek academicWeek);

            ApiResponse<object> PostAcademicWeekWithHttpInfo(RalvoBexAcademicWeek academicWeek);

            /// <summary>
            /// The target id travels separately from the academicWeek body, and ifMatch may be
            /// omitted.
            /// </summary>
            void PutAcademicWeek(string id, RalvoBexAcademicWeek academicWeek, string ifMatch = null);

            ApiResponse<object> PutAcademicWeekWithHttpInfo(string id, RalvoBexAcademicWeek academicWeek, string ifMatch = null);

            /// <summary>
            /// The async members follow the synchronous ones in the same order with identical
            /// parameters and defaults; void calls return Task and typed calls return
            /// Task&lt;T&gt;.
            /// </summary>
            Task DeleteAcademicWeekByIdAsync(string id, string ifMatch = null);

            Task<ApiResponse<object>> DeleteAcademicWeekByIdAsyncWithHttpInfo(string id, string ifMatch = null);

            Task<List<TrackedChangesRalvoBexAcademicWeekDelete>> DeletesAcademicWeeksAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

            Task<ApiResponse<List<TrackedChangesRalvoBexAcademicWeekDelete>>> DeletesAcademicWeeksAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

            /// <summary>
            /// Async form of GetAcademicWeeks with the same twelve optional filters, including the
            /// two DateTime? bounds.
            /// </summary>
            Task<List<RalvoBexAcademicWeek>> GetAcademicWeeksAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string weekIdentifier = null, int? schoolId = null, DateTime? beginDate = null, DateTime? endDate = null, string id = null, int? totalInstructionalDays = null, string snapshotIdentifier = null);

            /// <summary>
            /// The list is nested inside both Task and ApiResponse; the arguments match the
            /// synchronous call.
            /// </summary>
            Task<ApiResponse<List<RalvoBexAcademicWeek>>> GetAcademicWeeksAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string weekIdentifier = null, int? schoolId = null, DateTime? beginDate = null, DateTime? endDate = null, string id = null, int? totalInstructionalDays = null, string snapshotIdentifier = null);

            Task<RalvoBexAcademicWeek> GetAcademicWeeksByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

            Task<ApiResponse<RalvoBexAcademicWeek>> GetAcademicWeeksByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

            /// <summary>
            /// Async key-changes feed taking the same six arguments as the deletes feed.
            /// </summary>
            Task<List<TrackedChangesRalvoBexAcademicWeekKeyChange>> KeyChangesAcademicWeeksAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

            Task<ApiResponse<List<TrackedChangesRalvoBexAcademicWeekKeyChange>>> KeyChangesAcademicWeeksAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

            Task PostAcademicWeekAsync(RalvoBexAcademicWeek academicWeek);

            Task<ApiResponse<object>> PostAcademicWeekAsyncWithHttpInfo(RalvoBexAcademicWeek academicWeek);

            Task PutAcademicWeekAsync(string id, RalvoBexAcademicWeek academicWeek, string ifMatch = null);

            /// <summary>
            /// Async put with its HTTP details; id and the model are required, and ifMatch defaults
            /// to null.
            /// </summary>
            Task<ApiResponse<object>> PutAcademicWeekAsyncWithHttpInfo(string id, RalvoBexAcademicWeek academicWeek, string ifMatch = null);
        }
    }
