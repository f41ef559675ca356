/*
 * Declares seven class-period operations on RalvoBexClassPeriod records: delete by id, list
 * deletions, list records, get by id, list key changes, post and put. Each is offered
 * synchronously and as a Task, both with and without an ApiResponse wrapper. The members hold no
 * shared state and impose no call order. Optional parameters default to null.
 */
using System;
using System.Collections.Generic;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Resources;

namespace MelbeLix.Sdk.v6.Api.Resources
{
    /// <summary>
    /// Extends IApiAccessor, whose members implementations must also supply.
    /// </summary>
    public interface IClassPeriodsApi : IApiAccessor
    {
        /// <summary>
        /// id is required and ifMatch is optional. The void return exposes no response data.
        /// </summary>
        void DeleteClassPeriodById (string id, string ifMatch = null);

        ApiResponse<Object> DeleteClassPeriodByIdWithHttpInfo (string id, string ifMatch = null);

        /// <summary>
        /// Returns TrackedChangesRalvoBexClassPeriodDelete elements. The six optional parameters
        /// match KeyChangesClassPeriods in name, type and order.
        /// </summary>
        List<TrackedChangesRalvoBexClassPeriodDelete> DeletesClassPeriods (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        ApiResponse<List<TrackedChangesRalvoBexClassPeriodDelete>> DeletesClassPeriodsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// The order differs from the other list methods. After the five shared parameters come
        /// classPeriodName, schoolId and id, then the bool? officialAttendancePeriod, and
        /// snapshotIdentifier last. A caller who assumes id sits just before snapshotIdentifier and
        /// passes values by position hits a compile error, since a string cannot bind to bool?.
        /// Named arguments avoid this.
        /// </summary>
        List<RalvoBexClassPeriod> GetClassPeriods (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string classPeriodName = null, int? schoolId = null, string id = null, bool? officialAttendancePeriod = null, string snapshotIdentifier = null);

        ApiResponse<List<RalvoBexClassPeriod>> GetClassPeriodsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string classPeriodName = null, int? schoolId = null, string id = null, bool? officialAttendancePeriod = null, string snapshotIdentifier = null);

        /// <summary>
        /// Pairs id with optional ifNoneMatch and snapshotIdentifier.
        /// </summary>
        RalvoBexClassPeriod GetClassPeriodsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        ApiResponse<RalvoBexClassPeriod> GetClassPeriodsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Same parameters as DeletesClassPeriods, but returns
        /// TrackedChangesRalvoBexClassPeriodKeyChange elements.
        /// </summary>
        List<TrackedChangesRalvoBexClassPeriodKeyChange> KeyChangesClassPeriods (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        ApiResponse<List<TrackedChangesRalvoBexClassPeriodKeyChange>> KeyChangesClassPeriodsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// The record is the sole argument. There is no id or ifMatch.
        /// </summary>
        void PostClassPeriod (RalvoBexClassPeriod classPeriod);

        ApiResponse<Object> PostClassPeriodWithHttpInfo (RalvoBexClassPeriod classPeriod);

        /// <summary>
        /// id and classPeriod are passed separately. ifMatch defaults to null.
        /// </summary>
        void PutClassPeriod (string id, RalvoBexClassPeriod classPeriod, string ifMatch = null);

        ApiResponse<Object> PutClassPeriodWithHttpInfo (string id, RalvoBexClassPeriod classPeriod, string ifMatch = null);

        /// <summary>
        /// The async members mirror the synchronous ones exactly apart from returning Task or
        /// Task&lt;T&gt;.
        /// </summary>
        System.Threading.Tasks.Task DeleteClassPeriodByIdAsync (string id, string ifMatch = null);

        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteClassPeriodByIdAsyncWithHttpInfo (string id, string ifMatch = null);

        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexClassPeriodDelete>> DeletesClassPeriodsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexClassPeriodDelete>>> DeletesClassPeriodsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Keeps officialAttendancePeriod after id, exactly as GetClassPeriods does.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexClassPeriod>> GetClassPeriodsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string classPeriodName = null, int? schoolId = null, string id = null, bool? officialAttendancePeriod = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexClassPeriod>>> GetClassPeriodsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string classPeriodName = null, int? schoolId = null, string id = null, bool? officialAttendancePeriod = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<RalvoBexClassPeriod> GetClassPeriodsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<RalvoBexClassPeriod>> GetClassPeriodsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexClassPeriodKeyChange>> KeyChangesClassPeriodsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexClassPeriodKeyChange>>> KeyChangesClassPeriodsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task PostClassPeriodAsync (RalvoBexClassPeriod classPeriod);

        System.Threading.Tasks.Task<ApiResponse<Object>> PostClassPeriodAsyncWithHttpInfo (RalvoBexClassPeriod classPeriod);

        /// <summary>
        /// Completion is the only result. Use PutClassPeriodAsyncWithHttpInfo for the ApiResponse.
        /// </summary>
        System.Threading.Tasks.Task PutClassPeriodAsync (string id, RalvoBexClassPeriod classPeriod, string ifMatch = null);

        System.Threading.Tasks.Task<ApiResponse<Object>> PutClassPeriodAsyncWithHttpInfo (string id, RalvoBexClassPeriod classPeriod, string ifMatch = null);
    }
}
