/*
 * Specifies the client contract for report card resources: deleting one by id, paging through
 * deletion and key-change records, querying with many optional filters, reading one by id,
 * creating and replacing. Every operation is offered four ways: synchronous or Task-based, each
 * with or without the ApiResponse wrapper. All four forms share one parameter list. Nothing here
 * keeps state, and no operation requires another to run first.
 */
using System;
using System.Collections.Generic;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Resources;

namespace MelbeLix.Sdk.v6.Api.Resources
{
    /// <summary>
    /// Extends IApiAccessor and adds 28 members, seven operations in four forms each.
    /// </summary>
    public interface IReportCardsApi : IApiAccessor
    {
        /// <summary>
        /// Has a void result, a required id and an optional ifMatch.
        /// DeleteReportCardByIdWithHttpInfo is the variant that exposes the response.
        /// </summary>
        void DeleteReportCardById (string id, string ifMatch = null);
        ApiResponse<Object> DeleteReportCardByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Accepts the five paging and change-version arguments followed by snapshotIdentifier,
        /// with no report card fields.
        /// </summary>
        List<TrackedChangesRalvoBexReportCardDelete> DeletesReportCards (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexReportCardDelete>> DeletesReportCardsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// This is the widest signature in these interfaces: 18 optional arguments mixing int?,
        /// long?, bool?, double? and string. Named arguments keep calls readable;
        /// GetReportCards(studentUniqueId: "s1", limit: 10) sets two and leaves sixteen null.
        /// numberOfDaysAbsent and numberOfDaysInAttendance are double?, but numberOfDaysTardy is
        /// int?, so passing a fractional value for it does not compile.
        /// </summary>
        List<RalvoBexReportCard> GetReportCards (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationId = null, string gradingPeriodDescriptor = null, int? gradingPeriodSequence = null, int? gradingPeriodSchoolId = null, int? gradingPeriodSchoolYear = null, string studentUniqueId = null, double? gpaCumulative = null, double? gpaGivenGradingPeriod = null, string id = null, double? numberOfDaysAbsent = null, double? numberOfDaysInAttendance = null, int? numberOfDaysTardy = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes the same 18 arguments as GetReportCards in the same order and wraps the list in
        /// ApiResponse.
        /// </summary>
        ApiResponse<List<RalvoBexReportCard>> GetReportCardsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationId = null, string gradingPeriodDescriptor = null, int? gradingPeriodSequence = null, int? gradingPeriodSchoolId = null, int? gradingPeriodSchoolYear = null, string studentUniqueId = null, double? gpaCumulative = null, double? gpaGivenGradingPeriod = null, string id = null, double? numberOfDaysAbsent = null, double? numberOfDaysInAttendance = null, int? numberOfDaysTardy = null, string snapshotIdentifier = null);
        /// <summary>
        /// Requires the id, with optional ifNoneMatch and snapshotIdentifier, and returns one
        /// RalvoBexReportCard rather than a list.
        /// </summary>
        RalvoBexReportCard GetReportCardsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexReportCard> GetReportCardsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Has the same parameter list as DeletesReportCards; only the element type of the returned
        /// list differs.
        /// </summary>
        List<TrackedChangesRalvoBexReportCardKeyChange> KeyChangesReportCards (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexReportCardKeyChange>> KeyChangesReportCardsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Creation takes the model alone, with no id or ifMatch.
        /// </summary>
        void PostReportCard (RalvoBexReportCard reportCard);
        ApiResponse<Object> PostReportCardWithHttpInfo (RalvoBexReportCard reportCard);
        /// <summary>
        /// Replacement requires both id and reportCard; only ifMatch may be omitted.
        /// </summary>
        void PutReportCard (string id, RalvoBexReportCard reportCard, string ifMatch = null);
        /// <summary>
        /// Object is the declared payload type, so the wrapped response carries no typed report
        /// card.
        /// </summary>
        ApiResponse<Object> PutReportCardWithHttpInfo (string id, RalvoBexReportCard reportCard, string ifMatch = null);
        
        /// <summary>
        /// The asynchronous forms repeat the fourteen synchronous members above in the same order.
        /// Each returns Task or Task&lt;T&gt; around the matching synchronous result, and none
        /// takes a CancellationToken.
        /// </summary>
        System.Threading.Tasks.Task DeleteReportCardByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteReportCardByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexReportCardDelete>> DeletesReportCardsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexReportCardDelete>>> DeletesReportCardsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Any filter added to GetReportCards has to appear at the same position here and in both
        /// WithHttpInfo forms. Otherwise the four forms stop accepting the same argument lists.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexReportCard>> GetReportCardsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationId = null, string gradingPeriodDescriptor = null, int? gradingPeriodSequence = null, int? gradingPeriodSchoolId = null, int? gradingPeriodSchoolYear = null, string studentUniqueId = null, double? gpaCumulative = null, double? gpaGivenGradingPeriod = null, string id = null, double? numberOfDaysAbsent = null, double? numberOfDaysInAttendance = null, int? numberOfDaysTardy = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexReportCard>>> GetReportCardsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationId = null, string gradingPeriodDescriptor = null, int? gradingPeriodSequence = null, int? gradingPeriodSchoolId = null, int? gradingPeriodSchoolYear = null, string studentUniqueId = null, double? gpaCumulative = null, double? gpaGivenGradingPeriod = null, string id = null, double? numberOfDaysAbsent = null, double? numberOfDaysInAttendance = null, int? numberOfDaysTardy = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexReportCard> GetReportCardsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexReportCard>> GetReportCardsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexReportCardKeyChange>> KeyChangesReportCardsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexReportCardKeyChange>>> KeyChangesReportCardsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Awaiting this Task gives no value. PostReportCardAsyncWithHttpInfo returns the response
        /// for callers who need it.
        /// </summary>
        System.Threading.Tasks.Task PostReportCardAsync (RalvoBexReportCard reportCard);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostReportCardAsyncWithHttpInfo (RalvoBexReportCard reportCard);
        /// <summary>
        /// Mirrors PutReportCard: id and reportCard are required and ifMatch defaults to null.
        /// </summary>
        System.Threading.Tasks.Task PutReportCardAsync (string id, RalvoBexReportCard reportCard, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutReportCardAsyncWithHttpInfo (string id, RalvoBexReportCard reportCard, string ifMatch = null);
        }
}
