/*
 * Describes a client for bell schedules with six operations: get by id, a listing filtered by
 * schedule fields, create, replace, delete by id and a deleted-items listing. Each operation has
 * synchronous and Task-based forms, with and without an ApiResponse wrapper. Unlike the descriptor
 * interfaces, the listing accepts several schedule-level filters, so its signature is much longer
 * and positional calls to it are easy to misalign.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RestSharp;
using Polly;
using RalvoBex.OdsApi.Client;
using RalvoBex.OdsApi.Model;

namespace RalvoBex.OdsApi.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IBellSchedulesApi : IApiAccessor
    {
        /// <summary>
        /// Takes a string id and an optional ifMatch. The plain form returns void and its
        /// WithHttpInfo twin returns ApiResponse&lt;Object&gt;.
        /// </summary>
        void DeleteBellScheduleById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteBellScheduleByIdWithHttpInfo(string id, string ifMatch = null);
        List<DeletedResource> DeletesBellSchedules(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<List<DeletedResource>> DeletesBellSchedulesWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes thirteen optional parameters. Paging, the change-version bounds and totalCount
        /// come first, then bellScheduleName, schoolId as long?, alternateDayName, endTime, a
        /// string id, startTime and totalInstructionalTime as int?, with snapshotIdentifier last.
        /// Start and end times are typed as plain strings, so no time format is enforced by the
        /// signature.
        /// </summary>
        List<RalvoBexBellSchedule> GetBellSchedules(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string bellScheduleName = null, long? schoolId = null, string alternateDayName = null, string endTime = null, string id = null, string startTime = null, int? totalInstructionalTime = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexBellSchedule>> GetBellSchedulesWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string bellScheduleName = null, long? schoolId = null, string alternateDayName = null, string endTime = null, string id = null, string startTime = null, int? totalInstructionalTime = null, string snapshotIdentifier = null);
        /// <summary>
        /// Here id is the required first argument, whereas in the listing above a string id is just
        /// one optional filter among many.
        /// </summary>
        RalvoBexBellSchedule GetBellSchedulesById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexBellSchedule> GetBellSchedulesByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        void PostBellSchedule(RalvoBexBellSchedule bellSchedule);
        ApiResponse<Object> PostBellScheduleWithHttpInfo(RalvoBexBellSchedule bellSchedule);
        /// <summary>
        /// The id and the bell schedule body travel as separate arguments, so the caller must
        /// supply both; ifMatch defaults to null.
        /// </summary>
        void PutBellSchedule(string id, RalvoBexBellSchedule bellSchedule, string ifMatch = null);
        ApiResponse<Object> PutBellScheduleWithHttpInfo(string id, RalvoBexBellSchedule bellSchedule, string ifMatch = null);

        /// <summary>
        /// The Task forms copy every parameter list above unchanged, including the
        /// thirteen-argument listing. A parameter added to or moved in a synchronous member must be
        /// mirrored here to keep the pairs interchangeable.
        /// </summary>
        Task DeleteBellScheduleByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteBellScheduleByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<DeletedResource>> DeletesBellSchedulesAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<DeletedResource>>> DeletesBellSchedulesAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        Task<List<RalvoBexBellSchedule>> GetBellSchedulesAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string bellScheduleName = null, long? schoolId = null, string alternateDayName = null, string endTime = null, string id = null, string startTime = null, int? totalInstructionalTime = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexBellSchedule>>> GetBellSchedulesAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string bellScheduleName = null, long? schoolId = null, string alternateDayName = null, string endTime = null, string id = null, string startTime = null, int? totalInstructionalTime = null, string snapshotIdentifier = null);
        Task<RalvoBexBellSchedule> GetBellSchedulesByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexBellSchedule>> GetBellSchedulesByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task PostBellScheduleAsync(RalvoBexBellSchedule bellSchedule);
        Task<ApiResponse<Object>> PostBellScheduleAsyncWithHttpInfo(RalvoBexBellSchedule bellSchedule);
        Task PutBellScheduleAsync(string id, RalvoBexBellSchedule bellSchedule, string ifMatch = null);
        Task<ApiResponse<Object>> PutBellScheduleAsyncWithHttpInfo(string id, RalvoBexBellSchedule bellSchedule, string ifMatch = null);
    }
}
