/*
 * Declares the grading-period operations an implementing client has to provide: delete one by id,
 * list deletes and key changes, list grading periods with filters, read one by id, create and
 * update. Each WithHttpInfo form returns the plain form's type wrapped in ApiResponse, or
 * ApiResponse<Object> for void operations. The async forms return Task of the same types with the
 * same parameters. As the interface extends IApiAccessor, implementers owe that contract too, and
 * every implementer must change along with any signature here.
 */
using System;
using System.Collections.Generic;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Resources;

namespace RalvoBex.MN.Sdk.Apis.Mnprofile
{
    /// <summary>
    /// The operations on gradingPeriods, each plain and WithHttpInfo, sync and async.
    /// </summary>
    public interface IGradingPeriodsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Requires the grading period's string id; ifMatch is optional and defaults to null.
        /// </summary>
        void DeletegradingPeriodById (string id, string ifMatch = null);
        ApiResponse<Object> DeletegradingPeriodByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Returns a List of TrackedChangesRalvoBexGradingPeriodDelete. All six parameters are
        /// nullable and default to null, so a call with no arguments is valid and passes null for
        /// each.
        /// </summary>
        List<TrackedChangesRalvoBexGradingPeriodDelete> DeletesGradingPeriods (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexGradingPeriodDelete>> DeletesGradingPeriodsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Declares four filters: gradingPeriodDescriptor as a string, and periodSequence, schoolId
        /// and schoolYear as int?. schoolYear is the ninth parameter, so naming it saves passing
        /// eight nulls positionally. Adding a filter before id or snapshotIdentifier would shift
        /// every positional call that reaches those parameters.
        /// </summary>
        List<RalvoBexGradingPeriod> GetGradingPeriods (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string gradingPeriodDescriptor = null, int? periodSequence = null, int? schoolId = null, int? schoolYear = null, string id = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexGradingPeriod>> GetGradingPeriodsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string gradingPeriodDescriptor = null, int? periodSequence = null, int? schoolId = null, int? schoolYear = null, string id = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns one RalvoBexGradingPeriod for the required id, with ifNoneMatch and
        /// snapshotIdentifier optional.
        /// </summary>
        RalvoBexGradingPeriod GetGradingPeriodsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexGradingPeriod> GetGradingPeriodsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes exactly the parameter list of DeletesGradingPeriods and returns a List of
        /// TrackedChangesRalvoBexGradingPeriodKeyChange instead.
        /// </summary>
        List<TrackedChangesRalvoBexGradingPeriodKeyChange> KeyChangesGradingPeriods (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexGradingPeriodKeyChange>> KeyChangesGradingPeriodsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// PostgradingPeriod takes only the body, while PutgradingPeriod takes the target id first
        /// and the body second, plus an optional ifMatch.
        /// </summary>
        void PostgradingPeriod (RalvoBexGradingPeriod gradingPeriod);
        ApiResponse<Object> PostgradingPeriodWithHttpInfo (RalvoBexGradingPeriod gradingPeriod);
        void PutgradingPeriod (string id, RalvoBexGradingPeriod gradingPeriod, string ifMatch = null);
        ApiResponse<Object> PutgradingPeriodWithHttpInfo (string id, RalvoBexGradingPeriod gradingPeriod, string ifMatch = null);
        #endregion Synchronous Operations

        #region Asynchronous Operations
        /// <summary>
        /// Each async member keeps its sync form's parameters and defaults and returns Task, or
        /// Task of the sync return type.
        /// </summary>
        System.Threading.Tasks.Task DeletegradingPeriodByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeletegradingPeriodByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexGradingPeriodDelete>> DeletesGradingPeriodsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexGradingPeriodDelete>>> DeletesGradingPeriodsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<RalvoBexGradingPeriod>> GetGradingPeriodsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string gradingPeriodDescriptor = null, int? periodSequence = null, int? schoolId = null, int? schoolYear = null, string id = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexGradingPeriod>>> GetGradingPeriodsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string gradingPeriodDescriptor = null, int? periodSequence = null, int? schoolId = null, int? schoolYear = null, string id = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexGradingPeriod> GetGradingPeriodsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexGradingPeriod>> GetGradingPeriodsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexGradingPeriodKeyChange>> KeyChangesGradingPeriodsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexGradingPeriodKeyChange>>> KeyChangesGradingPeriodsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostgradingPeriodAsync (RalvoBexGradingPeriod gradingPeriod);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostgradingPeriodAsyncWithHttpInfo (RalvoBexGradingPeriod gradingPeriod);
        System.Threading.Tasks.Task PutgradingPeriodAsync (string id, RalvoBexGradingPeriod gradingPeriod, string ifMatch = null);
        /// <summary>
        /// This is the last of the four update variants; the plain, WithHttpInfo, async and async
        /// WithHttpInfo forms all share one parameter list that must stay in step.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutgradingPeriodAsyncWithHttpInfo (string id, RalvoBexGradingPeriod gradingPeriod, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
