/*
 * Declares the operations an accountability rating client must offer: delete by id, list deleted
 * entries, filtered listing, fetch by id, create, and update by id. Each exists as a plain method,
 * a WithHttpInfo method returning ApiResponse, and async Task versions of both. The listing
 * methods carry the longest parameter lists of these interfaces, fourteen in all. No state is
 * declared, and any optional argument may be left at its null default.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v3.Models.Resources;

namespace DormeRel.Sdk.v3.Api.Resources
{
    /// <summary>
    /// Implementations must satisfy IApiAccessor as well as every member below, so a new member
    /// here is a breaking change for all implementers.
    /// </summary>
    public interface IAccountabilityRatingsApi : IApiAccessor
    {
        void DeleteAccountabilityRatingById(string id, string ifMatch = null);
    
        /// <summary>
        /// Where the plain method returns void, the WithHttpInfo counterpart returns
        /// ApiResponse&lt;Object&gt;, the only typed result available for that operation.
        /// </summary>
        ApiResponse<Object> DeleteAccountabilityRatingByIdWithHttpInfo(string id, string ifMatch = null);
    
        List<DeletedResource> DeletesAccountabilityRatings(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
    
        ApiResponse<List<DeletedResource>> DeletesAccountabilityRatingsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
    
        /// <summary>
        /// Fourteen optional parameters. The first five (offset, limit, minChangeVersion,
        /// maxChangeVersion, totalCount) and the trailing snapshotIdentifier match the other list
        /// methods; the rating filters sit between them. educationOrganizationId and schoolYear are
        /// adjacent int? values, so swapping them positionally still compiles. ratingDate is
        /// DateTime?, which lets null stand as its default.
        /// </summary>
        List<RalvoBexAccountabilityRating> GetAccountabilityRatings(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string ratingTitle = null, int? educationOrganizationId = null, int? schoolYear = null, string id = null, string rating = null, DateTime? ratingDate = null, string ratingOrganization = null, string ratingProgram = null, string snapshotIdentifier = null);

        ApiResponse<List<RalvoBexAccountabilityRating>> GetAccountabilityRatingsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string ratingTitle = null, int? educationOrganizationId = null, int? schoolYear = null, string id = null, string rating = null, DateTime? ratingDate = null, string ratingOrganization = null, string ratingProgram = null, string snapshotIdentifier = null);
    
        /// <summary>
        /// Only id is required. Because the defaults are bound at each call site, changing the null
        /// defaults here requires recompiling callers to take effect.
        /// </summary>
        RalvoBexAccountabilityRating GetAccountabilityRatingsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
    
        ApiResponse<RalvoBexAccountabilityRating> GetAccountabilityRatingsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
    
        void PostAccountabilityRating(RalvoBexAccountabilityRating accountabilityRating);
    
        ApiResponse<Object> PostAccountabilityRatingWithHttpInfo(RalvoBexAccountabilityRating accountabilityRating);
    
        /// <summary>
        /// The id and the model are passed as separate arguments, and nothing in the signature ties
        /// one to the other.
        /// </summary>
        void PutAccountabilityRating(string id, RalvoBexAccountabilityRating accountabilityRating, string ifMatch = null);
    
        ApiResponse<Object> PutAccountabilityRatingWithHttpInfo(string id, RalvoBexAccountabilityRating accountabilityRating, string ifMatch = null);
    
        /// <summary>
        /// Async counterparts keep the sync parameter lists unchanged and wrap each result in Task.
        /// Edits to any sync signature must be mirrored here or the pairs drift apart.
        /// </summary>
        Task DeleteAccountabilityRatingByIdAsync(string id, string ifMatch = null);
    
        Task<ApiResponse<Object>> DeleteAccountabilityRatingByIdAsyncWithHttpInfo(string id, string ifMatch = null);
    
        Task<List<DeletedResource>> DeletesAccountabilityRatingsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
    
        Task<ApiResponse<List<DeletedResource>>> DeletesAccountabilityRatingsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
    
        /// <summary>
        /// Must carry the same fourteen parameters, in the same order, as GetAccountabilityRatings.
        /// </summary>
        Task<List<RalvoBexAccountabilityRating>> GetAccountabilityRatingsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string ratingTitle = null, int? educationOrganizationId = null, int? schoolYear = null, string id = null, string rating = null, DateTime? ratingDate = null, string ratingOrganization = null, string ratingProgram = null, string snapshotIdentifier = null);

        Task<ApiResponse<List<RalvoBexAccountabilityRating>>> GetAccountabilityRatingsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string ratingTitle = null, int? educationOrganizationId = null, int? schoolYear = null, string id = null, string rating = null, DateTime? ratingDate = null, string ratingOrganization = null, string ratingProgram = null, string snapshotIdentifier = null);
    
        Task<RalvoBexAccountabilityRating> GetAccountabilityRatingsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
    
        Task<ApiResponse<RalvoBexAccountabilityRating>> GetAccountabilityRatingsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
    
        Task PostAccountabilityRatingAsync(RalvoBexAccountabilityRating accountabilityRating);
    
        Task<ApiResponse<Object>> PostAccountabilityRatingAsyncWithHttpInfo(RalvoBexAccountabilityRating accountabilityRating);
    
        Task PutAccountabilityRatingAsync(string id, RalvoBexAccountabilityRating accountabilityRating, string ifMatch = null);
    
        Task<ApiResponse<Object>> PutAccountabilityRatingAsyncWithHttpInfo(string id, RalvoBexAccountabilityRating accountabilityRating, string ifMatch = null);
    }
}
