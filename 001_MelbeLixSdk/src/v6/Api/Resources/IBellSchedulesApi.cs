/*
 * Declares the version 6 contract for bell schedule resources. It covers seven operations: delete
 * by id, list deletions, filtered list, get by id, list key changes, create and replace. Each
 * operation comes in four forms: a synchronous call returning only the payload, a WithHttpInfo
 * twin returning it wrapped in ApiResponse, and Task-returning async versions of both. The method
 * bodies, and what they do on failure, belong to the implementing class.
 */
using System;
using System.Collections.Generic;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Resources;

namespace MelbeLix.Sdk.v6.Api.Resources
{
    /// <summary>
    /// Also extends IApiAccessor, so an implementation must meet that contract too. Because the 28
    /// members come in matching sets, a caller can switch between plain, WithHttpInfo, sync and
    /// async forms without changing any arguments.
    /// </summary>
    public interface IBellSchedulesApi : IApiAccessor
    {
        /// <summary>
        /// The id is a string. ifMatch defaults to null, so a caller can omit it. The method
        /// returns nothing, so a caller who needs the response wrapper uses the WithHttpInfo form.
        /// </summary>
        void DeleteBellScheduleById (string id, string ifMatch = null);
        /// <summary>
        /// The type argument is Object because a delete declares no typed result.
        /// </summary>
        ApiResponse<Object> DeleteBellScheduleByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// offset and limit are int?, while minChangeVersion and maxChangeVersion are long?, so
        /// change versions above the int range still fit. Every argument defaults to null, so any
        /// subset can be passed by name.
        /// </summary>
        List<TrackedChangesRalvoBexBellScheduleDelete> DeletesBellSchedules (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexBellScheduleDelete>> DeletesBellSchedulesWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Besides the shared paging and change-version arguments, this takes seven filters.
        /// startTime and endTime are plain strings rather than DateTime, so callers pass text and
        /// no time parsing happens at this interface. schoolId and totalInstructionalTime are int?.
        /// With twelve optional parameters before snapshotIdentifier, named arguments are the
        /// practical way to set it.
        /// </summary>
        List<RalvoBexBellSchedule> GetBellSchedules (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string bellScheduleName = null, int? schoolId = null, string alternateDayName = null, string endTime = null, string id = null, string startTime = null, int? totalInstructionalTime = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexBellSchedule>> GetBellSchedulesWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string bellScheduleName = null, int? schoolId = null, string alternateDayName = null, string endTime = null, string id = null, string startTime = null, int? totalInstructionalTime = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns a single RalvoBexBellSchedule rather than a List. Both ifNoneMatch and
        /// snapshotIdentifier may be left null.
        /// </summary>
        RalvoBexBellSchedule GetBellSchedulesById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexBellSchedule> GetBellSchedulesByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes the same parameters as DeletesBellSchedules but yields key-change entries, so
        /// deletions and key changes are read through separate calls.
        /// </summary>
        List<TrackedChangesRalvoBexBellScheduleKeyChange> KeyChangesBellSchedules (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexBellScheduleKeyChange>> KeyChangesBellSchedulesWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Creating takes only the model, with no id or ifMatch. Replacing through PutBellSchedule
        /// needs the id as well as the model.
        /// </summary>
        void PostBellSchedule (RalvoBexBellSchedule bellSchedule);
        ApiResponse<Object> PostBellScheduleWithHttpInfo (RalvoBexBellSchedule bellSchedule);
        void PutBellSchedule (string id, RalvoBexBellSchedule bellSchedule, string ifMatch = null);
        ApiResponse<Object> PutBellScheduleWithHttpInfo (string id, RalvoBexBellSchedule bellSchedule, string ifMatch = null);
        /// <summary>
        /// From here the async members mirror the synchronous ones one for one, with identical
        /// parameters and defaults. Each returns a Task, or a Task of the same result type.
        /// </summary>
        System.Threading.Tasks.Task DeleteBellScheduleByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteBellScheduleByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexBellScheduleDelete>> DeletesBellSchedulesAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexBellScheduleDelete>>> DeletesBellSchedulesAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<RalvoBexBellSchedule>> GetBellSchedulesAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string bellScheduleName = null, int? schoolId = null, string alternateDayName = null, string endTime = null, string id = null, string startTime = null, int? totalInstructionalTime = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexBellSchedule>>> GetBellSchedulesAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string bellScheduleName = null, int? schoolId = null, string alternateDayName = null, string endTime = null, string id = null, string startTime = null, int? totalInstructionalTime = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexBellSchedule> GetBellSchedulesByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexBellSchedule>> GetBellSchedulesByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexBellScheduleKeyChange>> KeyChangesBellSchedulesAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexBellScheduleKeyChange>>> KeyChangesBellSchedulesAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostBellScheduleAsync (RalvoBexBellSchedule bellSchedule);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostBellScheduleAsyncWithHttpInfo (RalvoBexBellSchedule bellSchedule);
        System.Threading.Tasks.Task PutBellScheduleAsync (string id, RalvoBexBellSchedule bellSchedule, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutBellScheduleAsyncWithHttpInfo (string id, RalvoBexBellSchedule bellSchedule, string ifMatch = null);
    }
}
