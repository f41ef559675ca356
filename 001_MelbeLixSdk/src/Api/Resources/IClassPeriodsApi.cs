/*
 * Declares the contract for the class-period resource as eight operations, each offered in four
 * forms: a plain call, a WithHttpInfo call that returns the same payload wrapped in ApiResponse,
 * and asynchronous Task versions of both, making thirty-two members in all. Implementers must
 * supply every form, and callers choose the plain form when only the body matters and the
 * WithHttpInfo form when they also need the wrapper. Every parameter after the required ones
 * defaults to null, so an omitted filter or paging value reaches the implementation as null rather
 * than as zero or false. The interface holds no state and requires no order of calls.
 */
namespace MelbeLix.Sdk.Api.Resources
{
    using System.Threading.Tasks;
    using System.Collections.Generic;
    using MelbeLix.Sdk.Client;
    using MelbeLix.Sdk.Models.Resources;
    using RestSharp;

    /// <summary>
    /// Extending IApiAccessor means any implementing class must also meet that contract. The
    /// sixteen synchronous members come first, and their asynchronous twins follow in the same
    /// order.
    /// </summary>
    public interface IClassPeriodsApi : IApiAccessor
    {
        /// <summary>
        /// Returns nothing, so a caller who needs the response wrapper for this request uses the
        /// WithHttpInfo overload just below. The id string is required, while ifMatch may be left
        /// as null.
        /// </summary>
        void DeleteClassPeriodById(string id, string ifMatch = default);

        ApiResponse<object> DeleteClassPeriodByIdWithHttpInfo(string id, string ifMatch = default);

        /// <summary>
        /// The minChangeVersion and maxChangeVersion bounds are independent nullable longs, so a
        /// caller may pass only one of them. Nothing in the signature stops min from being set
        /// above max, for example 50 and 10.
        /// </summary>
        List<TrackedChangesRalvoBexClassPeriodDelete> DeletesClassPeriods(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, bool? useSnapshot = default);

        ApiResponse<List<TrackedChangesRalvoBexClassPeriodDelete>> DeletesClassPeriodsWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, bool? useSnapshot = default);

        /// <summary>
        /// This is the only list query here that takes both offset/limit and pageToken/pageSize.
        /// Because all four may be set at once, the implementation decides which paging style
        /// applies when a caller passes both.
        /// </summary>
        List<RalvoBexClassPeriod> GetClassPeriods(int? offset = default, int? limit = default, string pageToken = default, int? pageSize = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string classPeriodName = default, long? schoolId = default, string id = default, bool? officialAttendancePeriod = default, bool? useSnapshot = default);

        ApiResponse<List<RalvoBexClassPeriod>> GetClassPeriodsWithHttpInfo(int? offset = default, int? limit = default, string pageToken = default, int? pageSize = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string classPeriodName = default, long? schoolId = default, string id = default, bool? officialAttendancePeriod = default, bool? useSnapshot = default);

        /// <summary>
        /// Takes ifNoneMatch where the delete and put calls take ifMatch, and accepts useSnapshot
        /// like the list queries.
        /// </summary>
        RalvoBexClassPeriod GetClassPeriodsById(string id, string ifNoneMatch = default, bool? useSnapshot = default);

        ApiResponse<RalvoBexClassPeriod> GetClassPeriodsByIdWithHttpInfo(string id, string ifNoneMatch = default, bool? useSnapshot = default);

        /// <summary>
        /// Takes a number count in place of offset, limit, page token and page size, and drops
        /// totalCount. It keeps every filter of GetClassPeriods and returns a single
        /// InlineResponse200 rather than a list.
        /// </summary>
        InlineResponse200 GetClassPeriodsPartitions(int? number = default, long? minChangeVersion = default, long? maxChangeVersion = default, string classPeriodName = default, long? schoolId = default, string id = default, bool? officialAttendancePeriod = default, bool? useSnapshot = default);

        ApiResponse<InlineResponse200> GetClassPeriodsPartitionsWithHttpInfo(int? number = default, long? minChangeVersion = default, long? maxChangeVersion = default, string classPeriodName = default, long? schoolId = default, string id = default, bool? officialAttendancePeriod = default, bool? useSnapshot = default);

        /// <summary>
        /// Takes exactly the same optional parameters as DeletesClassPeriods, so code that builds a
        /// change-version window for one can pass it unchanged to the other.
        /// </summary>
        List<TrackedChangesRalvoBexClassPeriodKeyChange> KeyChangesClassPeriods(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, bool? useSnapshot = default);

        ApiResponse<List<TrackedChangesRalvoBexClassPeriodKeyChange>> KeyChangesClassPeriodsWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, bool? useSnapshot = default);

        /// <summary>
        /// This is the only operation with no id and no optional parameter, because the whole class
        /// period travels in the one argument.
        /// </summary>
        void PostClassPeriod(RalvoBexClassPeriod classPeriod);

        ApiResponse<object> PostClassPeriodWithHttpInfo(RalvoBexClassPeriod classPeriod);

        /// <summary>
        /// The id is passed separately from the body, so the two values can disagree, and the
        /// signature does nothing to tie them together.
        /// </summary>
        void PutClassPeriod(string id, RalvoBexClassPeriod classPeriod, string ifMatch = default);

        ApiResponse<object> PutClassPeriodWithHttpInfo(string id, RalvoBexClassPeriod classPeriod, string ifMatch = default);

        /// <summary>
        /// Each asynchronous form mirrors its synchronous twin parameter for parameter. A void call
        /// becomes a bare Task, and a call with a result becomes a Task of that same result type.
        /// </summary>
        Task DeleteClassPeriodByIdAsync(string id, string ifMatch = default);

        /// <summary>
        /// Async comes before WithHttpInfo in these names, so an implementation must match that
        /// exact order of words to satisfy the interface.
        /// </summary>
        Task<ApiResponse<object>> DeleteClassPeriodByIdAsyncWithHttpInfo(string id, string ifMatch = default);

        Task<List<TrackedChangesRalvoBexClassPeriodDelete>> DeletesClassPeriodsAsync(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, bool? useSnapshot = default);

        Task<ApiResponse<List<TrackedChangesRalvoBexClassPeriodDelete>>> DeletesClassPeriodsAsyncWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, bool? useSnapshot = default);

        Task<List<RalvoBexClassPeriod>> GetClassPeriodsAsync(int? offset = default, int? limit = default, string pageToken = default, int? pageSize = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string classPeriodName = default, long? schoolId = default, string id = default, bool? officialAttendancePeriod = default, bool? useSnapshot = default);

        Task<ApiResponse<List<RalvoBexClassPeriod>>> GetClassPeriodsAsyncWithHttpInfo(int? offset = default, int? limit = default, string pageToken = default, int? pageSize = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string classPeriodName = default, long? schoolId = default, string id = default, bool? officialAttendancePeriod = default, bool? useSnapshot = default);

        Task<RalvoBexClassPeriod> GetClassPeriodsByIdAsync(string id, string ifNoneMatch = default, bool? useSnapshot = default);

        Task<ApiResponse<RalvoBexClassPeriod>> GetClassPeriodsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = default, bool? useSnapshot = default);

        Task<InlineResponse200> GetClassPeriodsPartitionsAsync(int? number = default, long? minChangeVersion = default, long? maxChangeVersion = default, string classPeriodName = default, long? schoolId = default, string id = default, bool? officialAttendancePeriod = default, bool? useSnapshot = default);

        Task<ApiResponse<InlineResponse200>> GetClassPeriodsPartitionsAsyncWithHttpInfo(int? number = default, long? minChangeVersion = default, long? maxChangeVersion = default, string classPeriodName = default, long? schoolId = default, string id = default, bool? officialAttendancePeriod = default, bool? useSnapshot = default);

        Task<List<TrackedChangesRalvoBexClassPeriodKeyChange>> KeyChangesClassPeriodsAsync(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, bool? useSnapshot = default);

        Task<ApiResponse<List<TrackedChangesRalvoBexClassPeriodKeyChange>>> KeyChangesClassPeriodsAsyncWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, bool? useSnapshot = default);

        Task PostClassPeriodAsync(RalvoBexClassPeriod classPeriod);

        Task<ApiResponse<object>> PostClassPeriodAsyncWithHttpInfo(RalvoBexClassPeriod classPeriod);

        Task PutClassPeriodAsync(string id, RalvoBexClassPeriod classPeriod, string ifMatch = default);

        Task<ApiResponse<object>> PutClassPeriodAsyncWithHttpInfo(string id, RalvoBexClassPeriod classPeriod, string ifMatch = default);
    }
}
