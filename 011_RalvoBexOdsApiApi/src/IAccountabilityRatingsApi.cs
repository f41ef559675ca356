/*
 * Declares the client operations for accountability ratings: delete by id, list deleted records,
 * filtered list, fetch by id, create and replace. Each is exposed four ways, as blocking and
 * Task-returning calls, each either returning the bare result or wrapping it in ApiResponse. The
 * using of System is needed because the list filters include a DateTime? ratingDate. Every
 * argument after the required id or body is nullable with a null default.
 */
using System;
using System.Collections.Generic;
using RalvoBex.OdsApi.Client;
using RalvoBex.OdsApi.Model;

namespace RalvoBex.OdsApi.Api
{
    /// <summary>
    /// Implementations must also satisfy IApiAccessor, which this interface inherits.
    /// </summary>
    public interface IAccountabilityRatingsApi : IApiAccessor
    {
        /// <summary>
        /// Deletes by a string id, with an optional ifMatch defaulting to null. The void form does
        /// not expose the response.
        /// </summary>
        void DeleteAccountabilityRatingById(string id, string ifMatch = null);

        ApiResponse<object> DeleteAccountabilityRatingByIdWithHttpInfo(string id, string ifMatch = null);

        /// <summary>
        /// Returns DeletedResource entries rather than ratings, and accepts paging, change-version
        /// bounds and snapshotIdentifier but none of the rating filters.
        /// </summary>
        List<DeletedResource> DeletesAccountabilityRatings(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

        ApiResponse<List<DeletedResource>> DeletesAccountabilityRatingsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

        /// <summary>
        /// Fourteen optional arguments, in order: paging (int?), change-version bounds (long?),
        /// totalCount (bool?), then the rating fields. schoolYear and educationOrganizationId are
        /// int? and ratingDate is DateTime?, so null is distinguishable from 0 or a default date.
        /// Positional callers rely on this order, so a parameter inserted before snapshotIdentifier
        /// would shift their arguments.
        /// </summary>
        List<RalvoBexAccountabilityRating> GetAccountabilityRatings(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string ratingTitle = null, int? educationOrganizationId = null, int? schoolYear = null, string id = null, string rating = null, DateTime? ratingDate = null, string ratingOrganization = null, string ratingProgram = null, string snapshotIdentifier = null);

        ApiResponse<List<RalvoBexAccountabilityRating>> GetAccountabilityRatingsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string ratingTitle = null, int? educationOrganizationId = null, int? schoolYear = null, string id = null, string rating = null, DateTime? ratingDate = null, string ratingOrganization = null, string ratingProgram = null, string snapshotIdentifier = null);

        /// <summary>
        /// Fetches a single rating by string id and is the only read here that takes ifNoneMatch.
        /// </summary>
        RalvoBexAccountabilityRating GetAccountabilityRatingsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        ApiResponse<RalvoBexAccountabilityRating> GetAccountabilityRatingsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Create takes just the rating body, with no id and no ifMatch.
        /// </summary>
        void PostAccountabilityRating(RalvoBexAccountabilityRating accountabilityRating);

        ApiResponse<object> PostAccountabilityRatingWithHttpInfo(RalvoBexAccountabilityRating accountabilityRating);

        /// <summary>
        /// Replace takes the id and the body as separate arguments, followed by an optional
        /// ifMatch.
        /// </summary>
        void PutAccountabilityRating(string id, RalvoBexAccountabilityRating accountabilityRating, string ifMatch = null);

        ApiResponse<object> PutAccountabilityRatingWithHttpInfo(string id, RalvoBexAccountabilityRating accountabilityRating, string ifMatch = null);

        System.Threading.Tasks.Task DeleteAccountabilityRatingByIdAsync(string id, string ifMatch = null);

        System.Threading.Tasks.Task<ApiResponse<object>> DeleteAccountabilityRatingByIdAsyncWithHttpInfo(string id, string ifMatch = null);

        /// <summary>
        /// Async counterpart of the deleted-records list. It keeps the same five optional arguments
        /// in the same order.
        /// </summary>
        System.Threading.Tasks.Task<List<DeletedResource>> DeletesAccountabilityRatingsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<List<DeletedResource>>> DeletesAccountabilityRatingsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

        /// <summary>
        /// Mirrors the blocking list call's fourteen arguments exactly, so changes to one list must
        /// be made to all four forms.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexAccountabilityRating>> GetAccountabilityRatingsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string ratingTitle = null, int? educationOrganizationId = null, int? schoolYear = null, string id = null, string rating = null, DateTime? ratingDate = null, string ratingOrganization = null, string ratingProgram = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexAccountabilityRating>>> GetAccountabilityRatingsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string ratingTitle = null, int? educationOrganizationId = null, int? schoolYear = null, string id = null, string rating = null, DateTime? ratingDate = null, string ratingOrganization = null, string ratingProgram = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<RalvoBexAccountabilityRating> GetAccountabilityRatingsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<RalvoBexAccountabilityRating>> GetAccountabilityRatingsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task PostAccountabilityRatingAsync(RalvoBexAccountabilityRating accountabilityRating);

        System.Threading.Tasks.Task<ApiResponse<object>> PostAccountabilityRatingAsyncWithHttpInfo(RalvoBexAccountabilityRating accountabilityRating);

        System.Threading.Tasks.Task PutAccountabilityRatingAsync(string id, RalvoBexAccountabilityRating accountabilityRating, string ifMatch = null);

        /// <summary>
        /// Last replace form. It returns Task&lt;ApiResponse&lt;object&gt;&gt; because the
        /// operation has no typed result.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<object>> PutAccountabilityRatingAsyncWithHttpInfo(string id, RalvoBexAccountabilityRating accountabilityRating, string ifMatch = null);
    }
}
