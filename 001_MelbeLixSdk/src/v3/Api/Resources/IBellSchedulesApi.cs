/*
 * Declares the client contract for bell schedules. It offers the same six operations in the same
 * four call forms, all typed on RalvoBexBellSchedule. On top of the paging and change-version
 * parameters, the list query filters by schedule name, school, alternate day name, start and end
 * time and total instructional time. No System import appears because no member uses DateTime.
 */
using System.Collections.Generic;

using System.Threading.Tasks;

using MelbeLix.Sdk.v3.Models.Resources;

using MelbeLix.Sdk.Client;

namespace MelbeLix.Sdk.v3.Api.Resources
{
    /// <summary>
    /// Inherits IApiAccessor, so an implementing class carries both its members and the 24 declared
    /// here.
    /// </summary>
    public interface IBellSchedulesApi : IApiAccessor
    {
        void DeleteBellScheduleById (string id, string ifMatch = null);
        ApiResponse<object> DeleteBellScheduleByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Returns a list of RalvoBexBellSchedule rather than void, even though the name starts
        /// with Deletes. Its four int? bounds are its only inputs.
        /// </summary>
        List<RalvoBexBellSchedule> DeletesBellSchedules (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        ApiResponse<List<RalvoBexBellSchedule>> DeletesBellSchedulesWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// startTime and endTime are plain strings, so the compiler enforces no time format, while
        /// schoolId and totalInstructionalTime are int?. There are twelve optional parameters;
        /// GetBellSchedules(schoolId: 255901) sets one filter and leaves eleven null.
        /// </summary>
        List<RalvoBexBellSchedule> GetBellSchedules (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string bellScheduleName = null, int? schoolId = null, string alternateDayName = null, string endTime = null, string id = null, string startTime = null, int? totalInstructionalTime = null);
        ApiResponse<List<RalvoBexBellSchedule>> GetBellSchedulesWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string bellScheduleName = null, int? schoolId = null, string alternateDayName = null, string endTime = null, string id = null, string startTime = null, int? totalInstructionalTime = null);
        /// <summary>
        /// Unlike the list query, this lookup requires id; ifNoneMatch is its only optional
        /// argument.
        /// </summary>
        RalvoBexBellSchedule GetBellSchedulesById (string id, string ifNoneMatch = null);
        ApiResponse<RalvoBexBellSchedule> GetBellSchedulesByIdWithHttpInfo (string id, string ifNoneMatch = null);
        void PostBellSchedule (RalvoBexBellSchedule bellSchedule);
        ApiResponse<object> PostBellScheduleWithHttpInfo (RalvoBexBellSchedule bellSchedule);
        /// <summary>
        /// The id is passed separately from the bellSchedule body, and only ifMatch has a default.
        /// </summary>
        void PutBellSchedule (string id, RalvoBexBellSchedule bellSchedule, string ifMatch = null);
        ApiResponse<object> PutBellScheduleWithHttpInfo (string id, RalvoBexBellSchedule bellSchedule, string ifMatch = null);
        Task DeleteBellScheduleByIdAsync (string id, string ifMatch = null);
        Task<ApiResponse<object>> DeleteBellScheduleByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        Task<List<RalvoBexBellSchedule>> DeletesBellSchedulesAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        Task<ApiResponse<List<RalvoBexBellSchedule>>> DeletesBellSchedulesAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Takes the same twelve optional parameters in the same order as the blocking list query,
        /// so positional calls carry over unchanged.
        /// </summary>
        Task<List<RalvoBexBellSchedule>> GetBellSchedulesAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string bellScheduleName = null, int? schoolId = null, string alternateDayName = null, string endTime = null, string id = null, string startTime = null, int? totalInstructionalTime = null);
        Task<ApiResponse<List<RalvoBexBellSchedule>>> GetBellSchedulesAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string bellScheduleName = null, int? schoolId = null, string alternateDayName = null, string endTime = null, string id = null, string startTime = null, int? totalInstructionalTime = null);
        Task<RalvoBexBellSchedule> GetBellSchedulesByIdAsync (string id, string ifNoneMatch = null);
        Task<ApiResponse<RalvoBexBellSchedule>> GetBellSchedulesByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null);
        Task PostBellScheduleAsync (RalvoBexBellSchedule bellSchedule);
        Task<ApiResponse<object>> PostBellScheduleAsyncWithHttpInfo (RalvoBexBellSchedule bellSchedule);
        Task PutBellScheduleAsync (string id, RalvoBexBellSchedule bellSchedule, string ifMatch = null);
        Task<ApiResponse<object>> PutBellScheduleAsyncWithHttpInfo (string id, RalvoBexBellSchedule bellSchedule, string ifMatch = null);
    }
}
