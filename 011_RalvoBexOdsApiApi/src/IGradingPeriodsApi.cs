/*
 * Declares the client contract for grading period resources, with six operations offered in four
 * forms each like the other resource interfaces. The list query filters on descriptor, sequence,
 * school, school year, begin and end dates, id and instructional day count, alongside the shared
 * paging, change-version, totalCount and snapshotIdentifier arguments. Every optional argument
 * defaults to null.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RalvoBex.OdsApi.Client;
using RalvoBex.OdsApi.Model;

namespace RalvoBex.OdsApi.Api
{
    /// <summary>
    /// Twelve synchronous and twelve asynchronous members; every implementer must supply all of
    /// them together with IApiAccessor's members.
    /// </summary>
    public interface IGradingPeriodsApi : IApiAccessor
    {
        /// <summary>
        /// Only the id is required; the void form discards the reply, and the WithHttpInfo form
        /// returns it as ApiResponse of Object.
        /// </summary>
        void DeleteGradingPeriodById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteGradingPeriodByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Takes the shared deletion-list arguments only; no grading-period filters apply here.
        /// </summary>
        List<DeletedResource> DeletesGradingPeriods(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<List<DeletedResource>> DeletesGradingPeriodsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Fourteen optional arguments. beginDate and endDate are adjacent DateTime? parameters, so
        /// swapping them in a positional call compiles but swaps the filters. schoolId is long
        /// while periodSequence, schoolYear and totalInstructionalDays are int. The id here is an
        /// optional list filter, unlike the required id of GetGradingPeriodsById.
        /// </summary>
        List<RalvoBexGradingPeriod> GetGradingPeriods(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string gradingPeriodDescriptor = null, int? periodSequence = null, long? schoolId = null, int? schoolYear = null, DateTime? beginDate = null, DateTime? endDate = null, string id = null, int? totalInstructionalDays = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexGradingPeriod>> GetGradingPeriodsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string gradingPeriodDescriptor = null, int? periodSequence = null, long? schoolId = null, int? schoolYear = null, DateTime? beginDate = null, DateTime? endDate = null, string id = null, int? totalInstructionalDays = null, string snapshotIdentifier = null);
        /// <summary>
        /// id is required; the two trailing optional strings bind in order, ifNoneMatch first.
        /// </summary>
        RalvoBexGradingPeriod GetGradingPeriodsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexGradingPeriod> GetGradingPeriodsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create takes only the model; PutGradingPeriod below needs an id ahead of it and accepts
        /// an optional ifMatch after it.
        /// </summary>
        void PostGradingPeriod(RalvoBexGradingPeriod gradingPeriod);
        ApiResponse<Object> PostGradingPeriodWithHttpInfo(RalvoBexGradingPeriod gradingPeriod);
        void PutGradingPeriod(string id, RalvoBexGradingPeriod gradingPeriod, string ifMatch = null);
        ApiResponse<Object> PutGradingPeriodWithHttpInfo(string id, RalvoBexGradingPeriod gradingPeriod, string ifMatch = null);
        /// <summary>
        /// The asynchronous block repeats the synchronous signatures in the same order, returning
        /// Task or Task of the same result type.
        /// </summary>
        Task DeleteGradingPeriodByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteGradingPeriodByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<DeletedResource>> DeletesGradingPeriodsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<DeletedResource>>> DeletesGradingPeriodsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Same fourteen arguments in the same order as GetGradingPeriods, so the same
        /// named-argument call works in both forms.
        /// </summary>
        Task<List<RalvoBexGradingPeriod>> GetGradingPeriodsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string gradingPeriodDescriptor = null, int? periodSequence = null, long? schoolId = null, int? schoolYear = null, DateTime? beginDate = null, DateTime? endDate = null, string id = null, int? totalInstructionalDays = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexGradingPeriod>>> GetGradingPeriodsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string gradingPeriodDescriptor = null, int? periodSequence = null, long? schoolId = null, int? schoolYear = null, DateTime? beginDate = null, DateTime? endDate = null, string id = null, int? totalInstructionalDays = null, string snapshotIdentifier = null);
        Task<RalvoBexGradingPeriod> GetGradingPeriodsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexGradingPeriod>> GetGradingPeriodsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task PostGradingPeriodAsync(RalvoBexGradingPeriod gradingPeriod);
        Task<ApiResponse<Object>> PostGradingPeriodAsyncWithHttpInfo(RalvoBexGradingPeriod gradingPeriod);
        Task PutGradingPeriodAsync(string id, RalvoBexGradingPeriod gradingPeriod, string ifMatch = null);
        Task<ApiResponse<Object>> PutGradingPeriodAsyncWithHttpInfo(string id, RalvoBexGradingPeriod gradingPeriod, string ifMatch = null);
    }
}
