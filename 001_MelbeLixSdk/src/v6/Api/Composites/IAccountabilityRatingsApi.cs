/*
 * Declares the client contract for accountability rating resources, grouped into seven operations
 * that each come in four forms: blocking or Task-returning, and each of those plain or wrapped in
 * ApiResponse by the WithHttpInfo variant. Records are written one at a time through post, put by
 * id and delete by id. They are read by id, through a filtered list query, and through deletes and
 * key-changes feeds that share a paging and change-version argument list. All optional arguments
 * default to null, so omitting one is the same as passing null.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// Implementing this interface means supplying all 28 members below, in addition to whatever
    /// IApiAccessor declares.
    /// </summary>
    public interface IAccountabilityRatingsApi : IApiAccessor
    {
        /// <summary>
        /// id is required and ifMatch defaults to null. The void form gives no result object, and
        /// the WithHttpInfo form returns ApiResponse&lt;Object&gt;.
        /// </summary>
        void DeleteAccountabilityRatingById (string id, string ifMatch = null);
        ApiResponse<Object> DeleteAccountabilityRatingByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// offset and limit are int?, the version bounds are long?, and totalCount is bool?. For
        /// example, DeletesAccountabilityRatings(offset: 50, limit: 25) sends no version window and
        /// no snapshotIdentifier.
        /// </summary>
        List<TrackedChangesRalvoBexAccountabilityRatingDelete> DeletesAccountabilityRatings (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexAccountabilityRatingDelete>> DeletesAccountabilityRatingsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Eight filter arguments sit between totalCount and snapshotIdentifier, which makes
        /// snapshotIdentifier the fourteenth parameter, so named arguments are far easier to get
        /// right than positional ones. The filter named id is an optional string, unlike the
        /// required id of the by-id members. ratingDate is DateTime?, and leaving it null leaves
        /// that filter unset.
        /// </summary>
        List<RalvoBexAccountabilityRating> GetAccountabilityRatings (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string ratingTitle = null, int? educationOrganizationId = null, int? schoolYear = null, string id = null, string rating = null, DateTime? ratingDate = null, string ratingOrganization = null, string ratingProgram = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexAccountabilityRating>> GetAccountabilityRatingsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string ratingTitle = null, int? educationOrganizationId = null, int? schoolYear = null, string id = null, string rating = null, DateTime? ratingDate = null, string ratingOrganization = null, string ratingProgram = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns one record and takes ifNoneMatch in place of ifMatch, with snapshotIdentifier
        /// last as in the list queries.
        /// </summary>
        RalvoBexAccountabilityRating GetAccountabilityRatingsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexAccountabilityRating> GetAccountabilityRatingsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Uses the same six parameters, in the same order, as the deletes feed, but returns
        /// key-change entries.
        /// </summary>
        List<TrackedChangesRalvoBexAccountabilityRatingKeyChange> KeyChangesAccountabilityRatings (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexAccountabilityRatingKeyChange>> KeyChangesAccountabilityRatingsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The model is the only argument here. The put pair that follows also requires the id in
        /// front of the model.
        /// </summary>
        void PostAccountabilityRating (RalvoBexAccountabilityRating accountabilityRating);
        ApiResponse<Object> PostAccountabilityRatingWithHttpInfo (RalvoBexAccountabilityRating accountabilityRating);
        void PutAccountabilityRating (string id, RalvoBexAccountabilityRating accountabilityRating, string ifMatch = null);
        ApiResponse<Object> PutAccountabilityRatingWithHttpInfo (string id, RalvoBexAccountabilityRating accountabilityRating, string ifMatch = null);
        /// <summary>
        /// The asynchronous members mirror the synchronous ones one for one with identical
        /// defaults. A void method becomes Task, and a method returning T becomes Task&lt;T&gt;.
        /// </summary>
        Task DeleteAccountabilityRatingByIdAsync (string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteAccountabilityRatingByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        Task<List<TrackedChangesRalvoBexAccountabilityRatingDelete>> DeletesAccountabilityRatingsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexAccountabilityRatingDelete>>> DeletesAccountabilityRatingsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Carries the same fourteen-parameter order as the blocking query, so argument lists
        /// written for one form can be reused for the other.
        /// </summary>
        Task<List<RalvoBexAccountabilityRating>> GetAccountabilityRatingsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string ratingTitle = null, int? educationOrganizationId = null, int? schoolYear = null, string id = null, string rating = null, DateTime? ratingDate = null, string ratingOrganization = null, string ratingProgram = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexAccountabilityRating>>> GetAccountabilityRatingsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string ratingTitle = null, int? educationOrganizationId = null, int? schoolYear = null, string id = null, string rating = null, DateTime? ratingDate = null, string ratingOrganization = null, string ratingProgram = null, string snapshotIdentifier = null);
        Task<RalvoBexAccountabilityRating> GetAccountabilityRatingsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexAccountabilityRating>> GetAccountabilityRatingsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<List<TrackedChangesRalvoBexAccountabilityRatingKeyChange>> KeyChangesAccountabilityRatingsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexAccountabilityRatingKeyChange>>> KeyChangesAccountabilityRatingsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task PostAccountabilityRatingAsync (RalvoBexAccountabilityRating accountabilityRating);
        Task<ApiResponse<Object>> PostAccountabilityRatingAsyncWithHttpInfo (RalvoBexAccountabilityRating accountabilityRating);
        Task PutAccountabilityRatingAsync (string id, RalvoBexAccountabilityRating accountabilityRating, string ifMatch = null);
        Task<ApiResponse<Object>> PutAccountabilityRatingAsyncWithHttpInfo (string id, RalvoBexAccountabilityRating accountabilityRating, string ifMatch = null);
    }
}
