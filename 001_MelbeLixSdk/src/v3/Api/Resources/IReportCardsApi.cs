/*
 * Declares the contract for report card operations: delete by id, a Deletes listing, a filtered
 * list query, fetch by id, post and put. Each operation comes in four forms. The plain synchronous
 * method returns the model, a list of RalvoBexReportCard, or nothing. Its WithHttpInfo twin
 * returns the same result wrapped in ApiResponse<T>, and the Async forms return Task or
 * Task<ApiResponse<T>>. All four forms of one operation take the same parameters in the same order
 * with the same null defaults, so a signature change must be repeated in all four and in every
 * implementation.
 */
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Resources;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace MelbeLix.Sdk.v3.Api.Resources
{
    /// <summary>
    /// Callers that depend on this interface rather than a concrete class also see the members it
    /// inherits from IApiAccessor.
    /// </summary>
    public interface IReportCardsApi : IApiAccessor
    {
        /// <summary>
        /// The void form gives the caller no status or headers; use the WithHttpInfo twin when
        /// those are needed. ifMatch defaults to null, so it can be left out.
        /// </summary>
        void DeleteReportCardById(string id, string ifMatch = null);

        /// <summary>
        /// The result is typed as ApiResponse&lt;Object&gt; because a delete returns no report card
        /// model.
        /// </summary>
        ApiResponse<Object> DeleteReportCardByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// The four paging and change-version bounds are all nullable and default to null, so a
        /// call with no arguments supplies none of them.
        /// </summary>
        List<RalvoBexReportCard> DeletesReportCards(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        ApiResponse<List<RalvoBexReportCard>> DeletesReportCardsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// All 17 parameters are nullable with null defaults, and several share a type: int? for
        /// the grading period fields and double? for the GPA and attendance figures. A positional
        /// call that swaps two of them still compiles, so named arguments are safer. For example,
        /// GetReportCards(offset: 50, limit: 25) sets two values and leaves the other 15 null.
        /// </summary>
        List<RalvoBexReportCard> GetReportCards(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationId = null, string gradingPeriodDescriptor = null, int? gradingPeriodSequence = null, int? gradingPeriodSchoolId = null, int? gradingPeriodSchoolYear = null, string studentUniqueId = null, double? gpaCumulative = null, double? gpaGivenGradingPeriod = null, string id = null, double? numberOfDaysAbsent = null, double? numberOfDaysInAttendance = null, int? numberOfDaysTardy = null);

        ApiResponse<List<RalvoBexReportCard>> GetReportCardsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationId = null, string gradingPeriodDescriptor = null, int? gradingPeriodSequence = null, int? gradingPeriodSchoolId = null, int? gradingPeriodSchoolYear = null, string studentUniqueId = null, double? gpaCumulative = null, double? gpaGivenGradingPeriod = null, string id = null, double? numberOfDaysAbsent = null, double? numberOfDaysInAttendance = null, int? numberOfDaysTardy = null);
        /// <summary>
        /// Returns one report card rather than a list. ifNoneMatch is optional and defaults to
        /// null.
        /// </summary>
        RalvoBexReportCard GetReportCardsById(string id, string ifNoneMatch = null);

        ApiResponse<RalvoBexReportCard> GetReportCardsByIdWithHttpInfo(string id, string ifNoneMatch = null);
        /// <summary>
        /// Post takes only the model. There is no separate id argument, unlike PutReportCard.
        /// </summary>
        void PostReportCard(RalvoBexReportCard reportCard);

        ApiResponse<Object> PostReportCardWithHttpInfo(RalvoBexReportCard reportCard);
        /// <summary>
        /// Put takes the id and the body as separate arguments, plus an optional ifMatch value.
        /// </summary>
        void PutReportCard(string id, RalvoBexReportCard reportCard, string ifMatch = null);

        ApiResponse<Object> PutReportCardWithHttpInfo(string id, RalvoBexReportCard reportCard, string ifMatch = null);
        /// <summary>
        /// From here the Async members repeat the synchronous list one for one, with identical
        /// parameters and defaults. Moving between the two styles changes only the method name and
        /// adds an await.
        /// </summary>
        Task DeleteReportCardByIdAsync(string id, string ifMatch = null);

        Task<ApiResponse<Object>> DeleteReportCardByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<RalvoBexReportCard>> DeletesReportCardsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        Task<ApiResponse<List<RalvoBexReportCard>>> DeletesReportCardsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Keeps the same 17-parameter order as GetReportCards, so a positional call carries over
        /// unchanged.
        /// </summary>
        Task<List<RalvoBexReportCard>> GetReportCardsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationId = null, string gradingPeriodDescriptor = null, int? gradingPeriodSequence = null, int? gradingPeriodSchoolId = null, int? gradingPeriodSchoolYear = null, string studentUniqueId = null, double? gpaCumulative = null, double? gpaGivenGradingPeriod = null, string id = null, double? numberOfDaysAbsent = null, double? numberOfDaysInAttendance = null, int? numberOfDaysTardy = null);

        Task<ApiResponse<List<RalvoBexReportCard>>> GetReportCardsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationId = null, string gradingPeriodDescriptor = null, int? gradingPeriodSequence = null, int? gradingPeriodSchoolId = null, int? gradingPeriodSchoolYear = null, string studentUniqueId = null, double? gpaCumulative = null, double? gpaGivenGradingPeriod = null, string id = null, double? numberOfDaysAbsent = null, double? numberOfDaysInAttendance = null, int? numberOfDaysTardy = null);
        Task<RalvoBexReportCard> GetReportCardsByIdAsync(string id, string ifNoneMatch = null);

        Task<ApiResponse<RalvoBexReportCard>> GetReportCardsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
        Task PostReportCardAsync(RalvoBexReportCard reportCard);

        Task<ApiResponse<Object>> PostReportCardAsyncWithHttpInfo(RalvoBexReportCard reportCard);
        Task PutReportCardAsync(string id, RalvoBexReportCard reportCard, string ifMatch = null);

        Task<ApiResponse<Object>> PutReportCardAsyncWithHttpInfo(string id, RalvoBexReportCard reportCard, string ifMatch = null);
    }
}
