/*
 * Declares the client contract for academic week resources, covering reads, writes and change
 * tracking. Reads include a filtered listing, a lookup by id and a partitions query. Writes are
 * PostAcademicWeek, PutAcademicWeek and DeleteAcademicWeekById. DeletesAcademicWeeks and
 * KeyChangesAcademicWeeks return lists of tracked-change records and take minChangeVersion and
 * maxChangeVersion among their filters. Every operation exists as blocking and Task-returning
 * members, each with a plain and a WithHttpInfo variant. Operations with no response model return
 * void or Task, and their WithHttpInfo forms return ApiResponse<Object>.
 */
using System;
using System.Collections.Generic;
using System.Dynamic;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
using RestSharp;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.Models;
using DormeRel.Sdk.Models.Resources;

namespace DormeRel.Sdk.Api.Resources
{
    /// <summary>
    /// Extends IApiAccessor. Each of the eight operations below has exactly four members, so the
    /// blocking and async declarations stay in matching order.
    /// </summary>
    public interface IAcademicWeeksApi : IApiAccessor
    {
        /// <summary>
        /// The id is required and ifMatch is optional. The plain form returns void, so among these
        /// members its WithHttpInfo sibling is the only way to obtain the ApiResponse for a delete.
        /// </summary>
        void DeleteAcademicWeekById (string id, string ifMatch = null);

        ApiResponse<Object> DeleteAcademicWeekByIdWithHttpInfo (string id, string ifMatch = null);

        /// <summary>
        /// Deletes and key changes share one parameter list, all optional: offset and limit, the
        /// long-typed minChangeVersion and maxChangeVersion, totalCount and useSnapshot. They
        /// differ only in the tracked-change element type they return.
        /// </summary>
        List<TrackedChangesRalvoBexAcademicWeekDelete> DeletesAcademicWeeks (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        ApiResponse<List<TrackedChangesRalvoBexAcademicWeekDelete>> DeletesAcademicWeeksWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// This is the widest signature, with fourteen optional parameters. They include two paging
        /// schemes side by side (offset with limit, and pageToken with pageSize), the
        /// change-version range, totalCount, the field filters weekIdentifier, schoolId, beginDate,
        /// endDate, id and totalInstructionalDays, and useSnapshot. Since all default to null, pass
        /// them by name rather than by position, for example GetAcademicWeeks(schoolId: 5, limit:
        /// 25).
        /// </summary>
        List<RalvoBexAcademicWeek> GetAcademicWeeks (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string weekIdentifier = null, long? schoolId = null, DateTime? beginDate = null, DateTime? endDate = null, string id = null, int? totalInstructionalDays = null, bool? useSnapshot = null);

        ApiResponse<List<RalvoBexAcademicWeek>> GetAcademicWeeksWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string weekIdentifier = null, long? schoolId = null, DateTime? beginDate = null, DateTime? endDate = null, string id = null, int? totalInstructionalDays = null, bool? useSnapshot = null);

        /// <summary>
        /// Unlike GetStudentsById, this lookup has no fields parameter; ifNoneMatch and useSnapshot
        /// are both optional.
        /// </summary>
        RalvoBexAcademicWeek GetAcademicWeeksById (string id, string ifNoneMatch = null, bool? useSnapshot = null);

        ApiResponse<RalvoBexAcademicWeek> GetAcademicWeeksByIdWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null);

        /// <summary>
        /// Takes the same field filters and change-version range as GetAcademicWeeks but none of
        /// its paging or totalCount parameters. The number parameter is the only argument unique to
        /// it, and the result type is InlineResponse200 rather than a list.
        /// </summary>
        InlineResponse200 GetAcademicWeeksPartitions (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string weekIdentifier = null, long? schoolId = null, DateTime? beginDate = null, DateTime? endDate = null, string id = null, int? totalInstructionalDays = null, bool? useSnapshot = null);

        ApiResponse<InlineResponse200> GetAcademicWeeksPartitionsWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string weekIdentifier = null, long? schoolId = null, DateTime? beginDate = null, DateTime? endDate = null, string id = null, int? totalInstructionalDays = null, bool? useSnapshot = null);

        List<TrackedChangesRalvoBexAcademicWeekKeyChange> KeyChangesAcademicWeeks (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        ApiResponse<List<TrackedChangesRalvoBexAcademicWeekKeyChange>> KeyChangesAcademicWeeksWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Post takes only the model. Put additionally requires the id as its first argument and
        /// accepts an optional ifMatch, the same pair the delete call takes.
        /// </summary>
        void PostAcademicWeek (RalvoBexAcademicWeek academicWeek);

        ApiResponse<Object> PostAcademicWeekWithHttpInfo (RalvoBexAcademicWeek academicWeek);

        void PutAcademicWeek (string id, RalvoBexAcademicWeek academicWeek, string ifMatch = null);

        ApiResponse<Object> PutAcademicWeekWithHttpInfo (string id, RalvoBexAcademicWeek academicWeek, string ifMatch = null);

        /// <summary>
        /// From here the Task-returning members mirror the blocking ones one for one. Void
        /// operations become a non-generic Task, so awaiting them yields no value.
        /// </summary>
        System.Threading.Tasks.Task DeleteAcademicWeekByIdAsync (string id, string ifMatch = null);

        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteAcademicWeekByIdAsyncWithHttpInfo (string id, string ifMatch = null);

        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexAcademicWeekDelete>> DeletesAcademicWeeksAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexAcademicWeekDelete>>> DeletesAcademicWeeksAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        System.Threading.Tasks.Task<List<RalvoBexAcademicWeek>> GetAcademicWeeksAsync (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string weekIdentifier = null, long? schoolId = null, DateTime? beginDate = null, DateTime? endDate = null, string id = null, int? totalInstructionalDays = null, bool? useSnapshot = null);

        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexAcademicWeek>>> GetAcademicWeeksAsyncWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string weekIdentifier = null, long? schoolId = null, DateTime? beginDate = null, DateTime? endDate = null, string id = null, int? totalInstructionalDays = null, bool? useSnapshot = null);

        System.Threading.Tasks.Task<RalvoBexAcademicWeek> GetAcademicWeeksByIdAsync (string id, string ifNoneMatch = null, bool? useSnapshot = null);

        System.Threading.Tasks.Task<ApiResponse<RalvoBexAcademicWeek>> GetAcademicWeeksByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null);

        System.Threading.Tasks.Task<InlineResponse200> GetAcademicWeeksPartitionsAsync (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string weekIdentifier = null, long? schoolId = null, DateTime? beginDate = null, DateTime? endDate = null, string id = null, int? totalInstructionalDays = null, bool? useSnapshot = null);

        System.Threading.Tasks.Task<ApiResponse<InlineResponse200>> GetAcademicWeeksPartitionsAsyncWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string weekIdentifier = null, long? schoolId = null, DateTime? beginDate = null, DateTime? endDate = null, string id = null, int? totalInstructionalDays = null, bool? useSnapshot = null);

        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexAcademicWeekKeyChange>> KeyChangesAcademicWeeksAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexAcademicWeekKeyChange>>> KeyChangesAcademicWeeksAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Awaiting this Task yields nothing; use PostAcademicWeekAsyncWithHttpInfo when the
        /// ApiResponse object is needed.
        /// </summary>
        System.Threading.Tasks.Task PostAcademicWeekAsync (RalvoBexAcademicWeek academicWeek);

        System.Threading.Tasks.Task<ApiResponse<Object>> PostAcademicWeekAsyncWithHttpInfo (RalvoBexAcademicWeek academicWeek);

        System.Threading.Tasks.Task PutAcademicWeekAsync (string id, RalvoBexAcademicWeek academicWeek, string ifMatch = null);

        System.Threading.Tasks.Task<ApiResponse<Object>> PutAcademicWeekAsyncWithHttpInfo (string id, RalvoBexAcademicWeek academicWeek, string ifMatch = null);
    }
}
