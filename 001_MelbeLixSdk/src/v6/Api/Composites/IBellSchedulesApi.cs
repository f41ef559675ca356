/*
 * Declares the client calls for bell schedule records: delete, read and replace by id, creation, a
 * paged listing, and listings of tracked deletions and key changes. Every operation has a blocking
 * form and a Task-returning form, each with a plain result and a WithHttpInfo variant returning
 * ApiResponse. The paged listing takes seven record filters besides paging and snapshot arguments,
 * so its parameter order is the part most easily broken when editing.
 */
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// Implementations must satisfy IApiAccessor too. Every optional argument is nullable with a
    /// default of null, so named arguments let a caller skip any of them.
    /// </summary>
    public  interface IBellSchedulesApi : IApiAccessor
    {
        void DeleteBellScheduleById(string id, string ifMatch = default);
        ApiResponse<object> DeleteBellScheduleByIdWithHttpInfo(string id, string ifMatch = default);
        /// <summary>
        /// This returns deletion entries, not schedules. It takes paging, a long version window,
        /// totalCount and a snapshot identifier, but no schedule filters.
        /// </summary>
        List<TrackedChangesRalvoBexBellScheduleDelete> DeletesBellSchedules(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);
        ApiResponse<List<TrackedChangesRalvoBexBellScheduleDelete>> DeletesBellSchedulesWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);
        /// <summary>
        /// Order: offset, limit, minChangeVersion, maxChangeVersion, totalCount, then
        /// bellScheduleName, schoolId, alternateDayName, endTime, id, startTime,
        /// totalInstructionalTime, snapshotIdentifier. Five of the filters are strings, so a
        /// positional call that puts endTime where startTime belongs still compiles; named
        /// arguments avoid this. The times are plain strings, so the signature imposes no format on
        /// them.
        /// </summary>
        List<RalvoBexBellSchedule> GetBellSchedules(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string bellScheduleName = default, int? schoolId = default, string alternateDayName = default, string endTime = default, string id = default, string startTime = default, int? totalInstructionalTime = default, string snapshotIdentifier = default);
        ApiResponse<List<RalvoBexBellSchedule>> GetBellSchedulesWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string bellScheduleName = default, int? schoolId = default, string alternateDayName = default, string endTime = default, string id = default, string startTime = default, int? totalInstructionalTime = default, string snapshotIdentifier = default);
        /// <summary>
        /// Here id is the required string key of a single schedule, while in GetBellSchedules id is
        /// only one optional filter among several.
        /// </summary>
        RalvoBexBellSchedule GetBellSchedulesById(string id, string ifNoneMatch = default, string snapshotIdentifier = default);
        ApiResponse<RalvoBexBellSchedule> GetBellSchedulesByIdWithHttpInfo(string id, string ifNoneMatch = default, string snapshotIdentifier = default);
        /// <summary>
        /// This shares its parameters with DeletesBellSchedules; only the element type differs,
        /// being key-change entries.
        /// </summary>
        List<TrackedChangesRalvoBexBellScheduleKeyChange> KeyChangesBellSchedules(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);
        ApiResponse<List<TrackedChangesRalvoBexBellScheduleKeyChange>> KeyChangesBellSchedulesWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);
        /// <summary>
        /// The post takes a body alone. The put below needs the id of the schedule to replace and
        /// optionally an ifMatch value.
        /// </summary>
        void PostBellSchedule(RalvoBexBellSchedule bellSchedule);
        ApiResponse<object> PostBellScheduleWithHttpInfo(RalvoBexBellSchedule bellSchedule);
        void PutBellSchedule(string id, RalvoBexBellSchedule bellSchedule, string ifMatch = default);
        ApiResponse<object> PutBellScheduleWithHttpInfo(string id, RalvoBexBellSchedule bellSchedule, string ifMatch = default);
        /// <summary>
        /// Each Task-returning method keeps the parameter list of its blocking counterpart
        /// unchanged.
        /// </summary>
        Task DeleteBellScheduleByIdAsync(string id, string ifMatch = default);
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteBellScheduleByIdAsyncWithHttpInfo(string id, string ifMatch = default);
        Task<List<TrackedChangesRalvoBexBellScheduleDelete>> DeletesBellSchedulesAsync(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexBellScheduleDelete>>> DeletesBellSchedulesAsyncWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);
        /// <summary>
        /// The filter order here is identical to GetBellSchedules, so any change to one signature
        /// must be copied to the other three listing forms.
        /// </summary>
        Task<List<RalvoBexBellSchedule>> GetBellSchedulesAsync(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string bellScheduleName = default, int? schoolId = default, string alternateDayName = default, string endTime = default, string id = default, string startTime = default, int? totalInstructionalTime = default, string snapshotIdentifier = default);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexBellSchedule>>> GetBellSchedulesAsyncWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string bellScheduleName = default, int? schoolId = default, string alternateDayName = default, string endTime = default, string id = default, string startTime = default, int? totalInstructionalTime = default, string snapshotIdentifier = default);
        Task<RalvoBexBellSchedule> GetBellSchedulesByIdAsync(string id, string ifNoneMatch = default, string snapshotIdentifier = default);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexBellSchedule>> GetBellSchedulesByIdAsyncWithHttpInfo(string id, string ifNoneMatch = default, string snapshotIdentifier = default);
        Task<List<TrackedChangesRalvoBexBellScheduleKeyChange>> KeyChangesBellSchedulesAsync(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexBellScheduleKeyChange>>> KeyChangesBellSchedulesAsyncWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);
        Task PostBellScheduleAsync(RalvoBexBellSchedule bellSchedule);
        System.Threading.Tasks.Task<ApiResponse<object>> PostBellScheduleAsyncWithHttpInfo(RalvoBexBellSchedule bellSchedule);
        Task PutBellScheduleAsync(string id, RalvoBexBellSchedule bellSchedule, string ifMatch = default);
        System.Threading.Tasks.Task<ApiResponse<object>> PutBellScheduleAsyncWithHttpInfo(string id, RalvoBexBellSchedule bellSchedule, string ifMatch = default);
    }
}
