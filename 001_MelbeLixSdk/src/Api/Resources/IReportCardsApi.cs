/*
 * Declares the client contract for report-card records. It covers deleting, reading, creating and
 * replacing a single record, reading filtered lists, reading tracked deletions and key changes,
 * and a partition lookup. Each operation appears four times with the same parameters: a
 * synchronous call returning the payload, a synchronous WithHttpInfo call returning it inside an
 * ApiResponse, and the two Task-returning async counterparts. Every optional parameter defaults to
 * null, so callers name only the arguments they need. Implementations must also satisfy
 * IApiAccessor, which this interface extends.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Resources;

namespace MelbeLix.Sdk.Api.Resources
{
    /// <summary>
    /// Callers that depend on this interface rather than a concrete class can substitute a test
    /// double, provided the double also implements every IApiAccessor member.
    /// </summary>
    public interface IReportCardsApi : IApiAccessor
    {
        /// <summary>
        /// Returns void, so a caller that needs the response wrapper for a delete must use the
        /// WithHttpInfo form below. The id is required, while ifMatch may be omitted.
        /// </summary>
        void DeleteReportCardById (string id, string ifMatch = null);
        /// <summary>
        /// The type argument is Object because this operation declares no typed payload; the
        /// ApiResponse wrapper is the only result the caller receives.
        /// </summary>
        ApiResponse<Object> DeleteReportCardByIdWithHttpInfo (string id, string ifMatch = null);

        /// <summary>
        /// Returns tracked-deletion entries rather than report cards. The result is shaped by
        /// offset and limit, a minChangeVersion/maxChangeVersion pair, totalCount and useSnapshot,
        /// with no report-card field filters.
        /// </summary>
        List<TrackedChangesRalvoBexReportCardDelete> DeletesReportCards (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Takes the same six parameters in the same order as DeletesReportCards, so the two calls
        /// can be swapped without changing the argument list.
        /// </summary>
        ApiResponse<List<TrackedChangesRalvoBexReportCardDelete>> DeletesReportCardsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Accepts both offset/limit and pageToken/pageSize alongside the field filters.
        /// numberOfDaysAbsent and numberOfDaysInAttendance are Double?, so fractional values such
        /// as 2.5 fit, while numberOfDaysTardy is int? and accepts whole days only.
        /// </summary>
        List<RalvoBexReportCard> GetReportCards (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, long? educationOrganizationId = null, string gradingPeriodDescriptor = null, string gradingPeriodName = null, long? gradingPeriodSchoolId = null, int? gradingPeriodSchoolYear = null, string studentUniqueId = null, string id = null, Double? numberOfDaysAbsent = null, Double? numberOfDaysInAttendance = null, int? numberOfDaysTardy = null, bool? useSnapshot = null);

        /// <summary>
        /// Takes eighteen optional parameters, several of them sharing a type: offset, limit,
        /// pageSize and numberOfDaysTardy are all int?. A positional call can therefore shift a
        /// value into the wrong slot without a compile error, so named arguments are the safer way
        /// to call it.
        /// </summary>
        ApiResponse<List<RalvoBexReportCard>> GetReportCardsWithHttpInfo (int? offset  = null, int? limit  = null, string pageToken  = null, int? pageSize  = null, long? minChangeVersion  = null, long? maxChangeVersion  = null, bool? totalCount  = null, long? educationOrganizationId  = null, string gradingPeriodDescriptor  = null, string gradingPeriodName  = null, long? gradingPeriodSchoolId  = null, int? gradingPeriodSchoolYear  = null, string studentUniqueId  = null, string id  = null, Double? numberOfDaysAbsent  = null, Double? numberOfDaysInAttendance  = null, int? numberOfDaysTardy  = null, bool? useSnapshot  = null);

        /// <summary>
        /// Only id is required. ifNoneMatch and useSnapshot default to null, and the method returns
        /// one report card rather than a list.
        /// </summary>
        RalvoBexReportCard GetReportCardsById (string id, string ifNoneMatch = null, bool? useSnapshot = null);

        ApiResponse<RalvoBexReportCard> GetReportCardsByIdWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null);

        /// <summary>
        /// Replaces the paging parameters with a single number. It keeps the same filters as
        /// GetReportCards but drops offset, limit, pageToken, pageSize and totalCount, and it
        /// returns InlineResponse200 instead of report cards.
        /// </summary>
        InlineResponse200 GetReportCardsPartitions (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, long? educationOrganizationId = null, string gradingPeriodDescriptor = null, string gradingPeriodName = null, long? gradingPeriodSchoolId = null, int? gradingPeriodSchoolYear = null, string studentUniqueId = null, string id = null, Double? numberOfDaysAbsent = null, Double? numberOfDaysInAttendance = null, int? numberOfDaysTardy = null, bool? useSnapshot = null);

        ApiResponse<InlineResponse200> GetReportCardsPartitionsWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, long? educationOrganizationId = null, string gradingPeriodDescriptor = null, string gradingPeriodName = null, long? gradingPeriodSchoolId = null, int? gradingPeriodSchoolYear = null, string studentUniqueId = null, string id = null, Double? numberOfDaysAbsent = null, Double? numberOfDaysInAttendance = null, int? numberOfDaysTardy = null, bool? useSnapshot = null);

        /// <summary>
        /// Shares DeletesReportCards' parameter list exactly, but its elements are
        /// TrackedChangesRalvoBexReportCardKeyChange. Callers that read both streams can reuse one
        /// set of window arguments.
        /// </summary>
        List<TrackedChangesRalvoBexReportCardKeyChange> KeyChangesReportCards (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        ApiResponse<List<TrackedChangesRalvoBexReportCardKeyChange>> KeyChangesReportCardsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Takes only the body, with no id or ifMatch, unlike PutReportCard, which takes the id as
        /// a separate argument.
        /// </summary>
        void PostReportCard (RalvoBexReportCard reportCard);

        ApiResponse<Object> PostReportCardWithHttpInfo (RalvoBexReportCard reportCard);

        /// <summary>
        /// The id and the body are separate arguments, so nothing in the signature ties the id to
        /// any value inside reportCard.
        /// </summary>
        void PutReportCard (string id, RalvoBexReportCard reportCard, string ifMatch = null);

        ApiResponse<Object> PutReportCardWithHttpInfo (string id, RalvoBexReportCard reportCard, string ifMatch = null);
        /// <summary>
        /// The async members repeat the synchronous list in the same order with identical
        /// parameters. A result of Task or Task&lt;T&gt; stands in for void or T.
        /// </summary>
        Task DeleteReportCardByIdAsync (string id, string ifMatch = null);

        Task<ApiResponse<Object>> DeleteReportCardByIdAsyncWithHttpInfo (string id, string ifMatch = null);

        Task<List<TrackedChangesRalvoBexReportCardDelete>> DeletesReportCardsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        Task<ApiResponse<List<TrackedChangesRalvoBexReportCardDelete>>> DeletesReportCardsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        Task<List<RalvoBexReportCard>> GetReportCardsAsync (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, long? educationOrganizationId = null, string gradingPeriodDescriptor = null, string gradingPeriodName = null, long? gradingPeriodSchoolId = null, int? gradingPeriodSchoolYear = null, string studentUniqueId = null, string id = null, Double? numberOfDaysAbsent = null, Double? numberOfDaysInAttendance = null, int? numberOfDaysTardy = null, bool? useSnapshot = null);

        /// <summary>
        /// Same eighteen parameters as GetReportCardsWithHttpInfo. The same care with positional
        /// int? and long? arguments applies here.
        /// </summary>
        Task<ApiResponse<List<RalvoBexReportCard>>> GetReportCardsAsyncWithHttpInfo ( int? offset  = null, int? limit  = null, string pageToken  = null, int? pageSize  = null, long? minChangeVersion  = null, long? maxChangeVersion  = null, bool? totalCount  = null, long? educationOrganizationId  = null, string gradingPeriodDescriptor  = null, string gradingPeriodName  = null, long? gradingPeriodSchoolId  = null, int? gradingPeriodSchoolYear  = null, string studentUniqueId  = null, string id  = null, Double? numberOfDaysAbsent  = null, Double? numberOfDaysInAttendance  = null, int? numberOfDaysTardy  = null, bool? useSnapshot  = null);

        Task<RalvoBexReportCard> GetReportCardsByIdAsync (string id, string ifNoneMatch = null, bool? useSnapshot = null);

        Task<ApiResponse<RalvoBexReportCard>> GetReportCardsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null);

        /// <summary>
        /// Like its synchronous twin, it lacks the paging and totalCount parameters and accepts
        /// number instead.
        /// </summary>
        Task<InlineResponse200> GetReportCardsPartitionsAsync (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, long? educationOrganizationId = null, string gradingPeriodDescriptor = null, string gradingPeriodName = null, long? gradingPeriodSchoolId = null, int? gradingPeriodSchoolYear = null, string studentUniqueId = null, string id = null, Double? numberOfDaysAbsent = null, Double? numberOfDaysInAttendance = null, int? numberOfDaysTardy = null, bool? useSnapshot = null);

        Task<ApiResponse<InlineResponse200>> GetReportCardsPartitionsAsyncWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, long? educationOrganizationId = null, string gradingPeriodDescriptor = null, string gradingPeriodName = null, long? gradingPeriodSchoolId = null, int? gradingPeriodSchoolYear = null, string studentUniqueId = null, string id = null, Double? numberOfDaysAbsent = null, Double? numberOfDaysInAttendance = null, int? numberOfDaysTardy = null, bool? useSnapshot = null);

        Task<List<TrackedChangesRalvoBexReportCardKeyChange>> KeyChangesReportCardsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        Task<ApiResponse<List<TrackedChangesRalvoBexReportCardKeyChange>>> KeyChangesReportCardsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        Task PostReportCardAsync (RalvoBexReportCard reportCard);

        Task<ApiResponse<Object>> PostReportCardAsyncWithHttpInfo (RalvoBexReportCard reportCard);

        /// <summary>
        /// Keeps ifMatch optional after id and the body, matching PutReportCard, so existing
        /// named-argument calls move to the async form unchanged.
        /// </summary>
        Task PutReportCardAsync (string id, RalvoBexReportCard reportCard, string ifMatch = null);

        Task<ApiResponse<Object>> PutReportCardAsyncWithHttpInfo (string id, RalvoBexReportCard reportCard, string ifMatch = null);
    }
}
