/*
 * Declares the contract for RalvoBexAccountabilityRating resources: delete by id, a Deletes
 * listing with paging and change-version bounds, a filtered list, a lookup by id, Post and Put.
 * Each operation exists as a direct call, a WithHttpInfo call returning ApiResponse, and Async
 * versions of both, giving twenty-four members that share six parameter lists. Its list query has
 * the widest filter set of the resource interfaces here: thirteen optional parameters, including a
 * DateTime? ratingDate.
 */
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Resources;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace MelbeLix.Sdk.v3.Api.Resources
{
    public interface IAccountabilityRatingsApi : IApiAccessor
    {
        /// <summary>
        /// Delete needs only the string id; ifMatch is optional and null when omitted.
        /// </summary>
        void DeleteAccountabilityRatingById(string id, string ifMatch = default(string));
        ApiResponse<object> DeleteAccountabilityRatingByIdWithHttpInfo(string id, string ifMatch = default(string));

        /// <summary>
        /// The Deletes listing takes just the four paging and change-version parameters, all int?
        /// and optional, and returns RalvoBexAccountabilityRating items.
        /// </summary>
        List<RalvoBexAccountabilityRating> DeletesAccountabilityRatings(int? offset = default(int?), int? limit = default(int?), int? minChangeVersion = default(int?), int? maxChangeVersion = default(int?));
        ApiResponse<List<RalvoBexAccountabilityRating>> DeletesAccountabilityRatingsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), int? minChangeVersion = default(int?), int? maxChangeVersion = default(int?));

        /// <summary>
        /// Five string filters (ratingTitle, id, rating, ratingOrganization, ratingProgram) sit
        /// among int? and DateTime? filters. Passing the strings by name keeps one string from
        /// landing in another's slot, which the compiler cannot catch.
        /// </summary>
        List<RalvoBexAccountabilityRating> GetAccountabilityRatings(int? offset = default(int?), int? limit = default(int?), int? minChangeVersion = default(int?), int? maxChangeVersion = default(int?), bool? totalCount = default(bool?), string ratingTitle = default(string), int? educationOrganizationId = default(int?), int? schoolYear = default(int?), string id = default(string), string rating = default(string), DateTime? ratingDate = default(DateTime?), string ratingOrganization = default(string), string ratingProgram = default(string));
        /// <summary>
        /// Takes the same thirteen parameters as GetAccountabilityRatings, with the result wrapped
        /// in ApiResponse&lt;List&lt;RalvoBexAccountabilityRating&gt;&gt;.
        /// </summary>
        ApiResponse<List<RalvoBexAccountabilityRating>> GetAccountabilityRatingsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), int? minChangeVersion = default(int?), int? maxChangeVersion = default(int?), bool? totalCount = default(bool?), string ratingTitle = default(string), int? educationOrganizationId = default(int?), int? schoolYear = default(int?), string id = default(string), string rating = default(string), DateTime? ratingDate = default(DateTime?), string ratingOrganization = default(string), string ratingProgram = default(string));

        /// <summary>
        /// Returns one rating for a string id; ifNoneMatch is optional.
        /// </summary>
        RalvoBexAccountabilityRating GetAccountabilityRatingsById(string id, string ifNoneMatch = default(string));
        ApiResponse<RalvoBexAccountabilityRating> GetAccountabilityRatingsByIdWithHttpInfo(string id, string ifNoneMatch = default(string));

        /// <summary>
        /// Post takes the body only and returns nothing directly;
        /// PostAccountabilityRatingWithHttpInfo returns ApiResponse&lt;object&gt; for the same
        /// input.
        /// </summary>
        void PostAccountabilityRating(RalvoBexAccountabilityRating accountabilityRating);
        ApiResponse<object> PostAccountabilityRatingWithHttpInfo(RalvoBexAccountabilityRating accountabilityRating);

        /// <summary>
        /// Put requires both the id and the body and takes ifMatch last and optional, the same
        /// shape as PutAcademicWeek and PutAccountCode.
        /// </summary>
        void PutAccountabilityRating(string id, RalvoBexAccountabilityRating accountabilityRating, string ifMatch = default(string));
        ApiResponse<object> PutAccountabilityRatingWithHttpInfo(string id, RalvoBexAccountabilityRating accountabilityRating, string ifMatch = default(string));

        Task DeleteAccountabilityRatingByIdAsync(string id, string ifMatch = default(string));
        Task<ApiResponse<object>> DeleteAccountabilityRatingByIdAsyncWithHttpInfo(string id, string ifMatch = default(string));

        Task<List<RalvoBexAccountabilityRating>> DeletesAccountabilityRatingsAsync(int? offset = default(int?), int? limit = default(int?), int? minChangeVersion = default(int?), int? maxChangeVersion = default(int?));
        Task<ApiResponse<List<RalvoBexAccountabilityRating>>> DeletesAccountabilityRatingsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), int? minChangeVersion = default(int?), int? maxChangeVersion = default(int?));

        /// <summary>
        /// The Async list reads take the same thirteen optional parameters in the same order, and
        /// every default here and on the direct form is null.
        /// </summary>
        Task<List<RalvoBexAccountabilityRating>> GetAccountabilityRatingsAsync(int? offset = default(int?), int? limit = default(int?), int? minChangeVersion = default(int?), int? maxChangeVersion = default(int?), bool? totalCount = default(bool?), string ratingTitle = default(string), int? educationOrganizationId = default(int?), int? schoolYear = default(int?), string id = default(string), string rating = default(string), DateTime? ratingDate = default(DateTime?), string ratingOrganization = default(string), string ratingProgram = default(string));
        Task<ApiResponse<List<RalvoBexAccountabilityRating>>> GetAccountabilityRatingsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), int? minChangeVersion = default(int?), int? maxChangeVersion = default(int?), bool? totalCount = default(bool?), string ratingTitle = default(string), int? educationOrganizationId = default(int?), int? schoolYear = default(int?), string id = default(string), string rating = default(string), DateTime? ratingDate = default(DateTime?), string ratingOrganization = default(string), string ratingProgram = default(string));

        Task<RalvoBexAccountabilityRating> GetAccountabilityRatingsByIdAsync(string id, string ifNoneMatch = default(string));
        Task<ApiResponse<RalvoBexAccountabilityRating>> GetAccountabilityRatingsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = default(string));

        Task PostAccountabilityRatingAsync(RalvoBexAccountabilityRating accountabilityRating);
        Task<ApiResponse<object>> PostAccountabilityRatingAsyncWithHttpInfo(RalvoBexAccountabilityRating accountabilityRating);

        Task PutAccountabilityRatingAsync(string id, RalvoBexAccountabilityRating accountabilityRating, string ifMatch = default(string));
        /// <summary>
        /// This is the last of the twelve Async members, each of which pairs with the direct member
        /// of the same name without the Async part.
        /// </summary>
        Task<ApiResponse<object>> PutAccountabilityRatingAsyncWithHttpInfo(string id, RalvoBexAccountabilityRating accountabilityRating, string ifMatch = default(string));
    }
}
