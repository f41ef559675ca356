/*
 * Declares the client contract for accountability rating records, with seven operations: delete by
 * id, list deletions, list records, get by id, list key changes, create and update. Each operation
 * appears four times: a blocking call returning the bare result, a blocking WithHttpInfo call
 * returning an ApiResponse wrapper, and Task-based forms of both. The void and plain Task forms
 * give back no value, so a caller that needs the response must use a WithHttpInfo form. Every
 * optional argument defaults to null, so callers name only the ones they set.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models;
using MelbeLix.Sdk.v6.Models.Resources;

namespace MelbeLix.Sdk.v6.Api.Resources
{
    /// <summary>
    /// Inherits IApiAccessor, so an implementation must supply that interface's members besides the
    /// twenty-eight declared here.
    /// </summary>
    public interface IAccountabilityRatingsApi : IApiAccessor
    {
        /// <summary>
        /// Needs the record's string id; ifMatch may be left out. Nothing is returned, so
        /// DeleteAccountabilityRatingByIdWithHttpInfo is the form to use when the ApiResponse is
        /// wanted.
        /// </summary>
        void DeleteAccountabilityRatingById (string id, string ifMatch = null);
        /// <summary>
        /// Same arguments as the void delete. The Object type argument is used because the void
        /// form has no typed result to wrap.
        /// </summary>
        ApiResponse<Object> DeleteAccountabilityRatingByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Returns entries of a dedicated deletion type rather than RalvoBexAccountabilityRating.
        /// minChangeVersion and maxChangeVersion are long? so that leaving a bound out differs from
        /// passing version 0.
        /// </summary>
        List<TrackedChangesRalvoBexAccountabilityRatingDelete> DeletesAccountabilityRatings (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexAccountabilityRatingDelete>> DeletesAccountabilityRatingsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes the paging and change-version arguments shared with the deletion and key-change
        /// lists, then one optional filter per rating field. schoolYear, educationOrganizationId
        /// and ratingDate are nullable, so omitting them is not the same as passing 0 or
        /// DateTime.MinValue.
        /// </summary>
        List<RalvoBexAccountabilityRating> GetAccountabilityRatings (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string ratingTitle = null, int? educationOrganizationId = null, int? schoolYear = null, string id = null, string rating = null, DateTime? ratingDate = null, string ratingOrganization = null, string ratingProgram = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexAccountabilityRating>> GetAccountabilityRatingsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string ratingTitle = null, int? educationOrganizationId = null, int? schoolYear = null, string id = null, string rating = null, DateTime? ratingDate = null, string ratingOrganization = null, string ratingProgram = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes ifNoneMatch, whereas the delete and put methods take ifMatch. Like all read
        /// methods here, it also accepts snapshotIdentifier, which no write method takes.
        /// </summary>
        RalvoBexAccountabilityRating GetAccountabilityRatingsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexAccountabilityRating> GetAccountabilityRatingsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Has the same argument list as DeletesAccountabilityRatings and differs only in the
        /// element type of the returned list.
        /// </summary>
        List<TrackedChangesRalvoBexAccountabilityRatingKeyChange> KeyChangesAccountabilityRatings (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexAccountabilityRatingKeyChange>> KeyChangesAccountabilityRatingsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes only the body and no id, unlike PutAccountabilityRating, which takes both.
        /// </summary>
        void PostAccountabilityRating (RalvoBexAccountabilityRating accountabilityRating);
        ApiResponse<Object> PostAccountabilityRatingWithHttpInfo (RalvoBexAccountabilityRating accountabilityRating);
        /// <summary>
        /// The id and the body are separate arguments, so nothing in this signature makes them
        /// agree; ifMatch is optional.
        /// </summary>
        void PutAccountabilityRating (string id, RalvoBexAccountabilityRating accountabilityRating, string ifMatch = null);
        ApiResponse<Object> PutAccountabilityRatingWithHttpInfo (string id, RalvoBexAccountabilityRating accountabilityRating, string ifMatch = null);
        /// <summary>
        /// Starts the Task-based half, whose fourteen members match the blocking members above one
        /// for one: same arguments, with each result wrapped in Task.
        /// </summary>
        Task DeleteAccountabilityRatingByIdAsync (string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteAccountabilityRatingByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        Task<List<TrackedChangesRalvoBexAccountabilityRatingDelete>> DeletesAccountabilityRatingsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexAccountabilityRatingDelete>>> DeletesAccountabilityRatingsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<List<RalvoBexAccountabilityRating>> GetAccountabilityRatingsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string ratingTitle = null, int? educationOrganizationId = null, int? schoolYear = null, string id = null, string rating = null, DateTime? ratingDate = null, string ratingOrganization = null, string ratingProgram = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexAccountabilityRating>>> GetAccountabilityRatingsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string ratingTitle = null, int? educationOrganizationId = null, int? schoolYear = null, string id = null, string rating = null, DateTime? ratingDate = null, string ratingOrganization = null, string ratingProgram = null, string snapshotIdentifier = null);
        Task<RalvoBexAccountabilityRating> GetAccountabilityRatingsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexAccountabilityRating>> GetAccountabilityRatingsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<List<TrackedChangesRalvoBexAccountabilityRatingKeyChange>> KeyChangesAccountabilityRatingsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexAccountabilityRatingKeyChange>>> KeyChangesAccountabilityRatingsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task PostAccountabilityRatingAsync (RalvoBexAccountabilityRating accountabilityRating);
        Task<ApiResponse<Object>> PostAccountabilityRatingAsyncWithHttpInfo (RalvoBexAccountabilityRating accountabilityRating);
        /// <summary>
        /// The plain Task completes with no value; use PutAccountabilityRatingAsyncWithHttpInfo to
        /// get the ApiResponse.
        /// </summary>
        Task PutAccountabilityRatingAsync (string id, RalvoBexAccountabilityRating accountabilityRating, string ifMatch = null);
        Task<ApiResponse<Object>> PutAccountabilityRatingAsyncWithHttpInfo (string id, RalvoBexAccountabilityRating accountabilityRating, string ifMatch = null);
    }
}
