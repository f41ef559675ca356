/*
 * Declares the read-and-write contract for RalvoBexAcademicWeek resources: delete by id, a Deletes
 * listing ranged by change version, a filtered list, a lookup by id, Post and Put. Each operation
 * appears as a direct call, a WithHttpInfo call returning ApiResponse, and Async versions of both.
 * Writes that return nothing in their direct form return ApiResponse<object> in their WithHttpInfo
 * form, so the response wrapper is still reachable.
 */
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Resources;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace MelbeLix.Sdk.v3.Api.Resources
{
    /// <summary>
    /// Shares the IApiAccessor base with the other interfaces here, so code can hold any of them
    /// through that type.
    /// </summary>
    public interface IAcademicWeeksApi : IApiAccessor
    {
        /// <summary>
        /// The id is required and ifMatch is optional, null when omitted. The void return leaves a
        /// caller nothing to inspect, unlike DeleteAcademicWeekByIdWithHttpInfo.
        /// </summary>
        void DeleteAcademicWeekById(string id, string ifMatch = default(string));
        ApiResponse<object> DeleteAcademicWeekByIdWithHttpInfo(string id, string ifMatch = default(string));

        /// <summary>
        /// Returns a list of RalvoBexAcademicWeek despite the Deletes name. The list is paged by
        /// offset and limit and bounded by minChangeVersion and maxChangeVersion. It has no
        /// totalCount or field filters, unlike GetAcademicWeeks.
        /// </summary>
        List<RalvoBexAcademicWeek> DeletesAcademicWeeks(int? offset = default(int?), int? limit = default(int?), int? minChangeVersion = default(int?), int? maxChangeVersion = default(int?));
        ApiResponse<List<RalvoBexAcademicWeek>> DeletesAcademicWeeksWithHttpInfo(int? offset = default(int?), int? limit = default(int?), int? minChangeVersion = default(int?), int? maxChangeVersion = default(int?));

        /// <summary>
        /// All eleven parameters are optional and nullable, so any subset may be given; naming them
        /// is the practical way past the first few. The schoolId filter is an int? while id stays a
        /// string, and beginDate and endDate are DateTime? values.
        /// </summary>
        List<RalvoBexAcademicWeek> GetAcademicWeeks(int? offset = default(int?), int? limit = default(int?), int? minChangeVersion = default(int?), int? maxChangeVersion = default(int?), bool? totalCount = default(bool?), string weekIdentifier = default(string), int? schoolId = default(int?), DateTime? beginDate = default(DateTime?), DateTime? endDate = default(DateTime?), string id = default(string), int? totalInstructionalDays = default(int?));
        ApiResponse<List<RalvoBexAcademicWeek>> GetAcademicWeeksWithHttpInfo(int? offset = default(int?), int? limit = default(int?), int? minChangeVersion = default(int?), int? maxChangeVersion = default(int?), bool? totalCount = default(bool?), string weekIdentifier = default(string), int? schoolId = default(int?), DateTime? beginDate = default(DateTime?), DateTime? endDate = default(DateTime?), string id = default(string), int? totalInstructionalDays = default(int?));

        /// <summary>
        /// Takes the id as a string and an optional ifNoneMatch, with none of the list filters.
        /// </summary>
        RalvoBexAcademicWeek GetAcademicWeeksById(string id, string ifNoneMatch = default(string));
        ApiResponse<RalvoBexAcademicWeek> GetAcademicWeeksByIdWithHttpInfo(string id, string ifNoneMatch = default(string));

        /// <summary>
        /// Post takes only the body, while Put also needs the id as a separate string argument and
        /// accepts an optional ifMatch.
        /// </summary>
        void PostAcademicWeek(RalvoBexAcademicWeek academicWeek);
        ApiResponse<object> PostAcademicWeekWithHttpInfo(RalvoBexAcademicWeek academicWeek);

        void PutAcademicWeek(string id, RalvoBexAcademicWeek academicWeek, string ifMatch = default(string));
        ApiResponse<object> PutAcademicWeekWithHttpInfo(string id, RalvoBexAcademicWeek academicWeek, string ifMatch = default(string));

        Task DeleteAcademicWeekByIdAsync(string id, string ifMatch = default(string));
        Task<ApiResponse<object>> DeleteAcademicWeekByIdAsyncWithHttpInfo(string id, string ifMatch = default(string));

        /// <summary>
        /// The Async Deletes form mirrors the four optional paging and change-version parameters of
        /// the direct form exactly.
        /// </summary>
        Task<List<RalvoBexAcademicWeek>> DeletesAcademicWeeksAsync(int? offset = default(int?), int? limit = default(int?), int? minChangeVersion = default(int?), int? maxChangeVersion = default(int?));
        Task<ApiResponse<List<RalvoBexAcademicWeek>>> DeletesAcademicWeeksAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), int? minChangeVersion = default(int?), int? maxChangeVersion = default(int?));

        Task<List<RalvoBexAcademicWeek>> GetAcademicWeeksAsync(int? offset = default(int?), int? limit = default(int?), int? minChangeVersion = default(int?), int? maxChangeVersion = default(int?), bool? totalCount = default(bool?), string weekIdentifier = default(string), int? schoolId = default(int?), DateTime? beginDate = default(DateTime?), DateTime? endDate = default(DateTime?), string id = default(string), int? totalInstructionalDays = default(int?));
        Task<ApiResponse<List<RalvoBexAcademicWeek>>> GetAcademicWeeksAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), int? minChangeVersion = default(int?), int? maxChangeVersion = default(int?), bool? totalCount = default(bool?), string weekIdentifier = default(string), int? schoolId = default(int?), DateTime? beginDate = default(DateTime?), DateTime? endDate = default(DateTime?), string id = default(string), int? totalInstructionalDays = default(int?));

        Task<RalvoBexAcademicWeek> GetAcademicWeeksByIdAsync(string id, string ifNoneMatch = default(string));
        Task<ApiResponse<RalvoBexAcademicWeek>> GetAcademicWeeksByIdAsyncWithHttpInfo(string id, string ifNoneMatch = default(string));

        Task PostAcademicWeekAsync(RalvoBexAcademicWeek academicWeek);
        Task<ApiResponse<object>> PostAcademicWeekAsyncWithHttpInfo(RalvoBexAcademicWeek academicWeek);

        Task PutAcademicWeekAsync(string id, RalvoBexAcademicWeek academicWeek, string ifMatch = default(string));
        /// <summary>
        /// The Async write forms return a bare Task or Task&lt;ApiResponse&lt;object&gt;&gt;,
        /// matching the void and ApiResponse&lt;object&gt; returns of the direct forms.
        /// </summary>
        Task<ApiResponse<object>> PutAcademicWeekAsyncWithHttpInfo(string id, RalvoBexAcademicWeek academicWeek, string ifMatch = default(string));
    }
}
