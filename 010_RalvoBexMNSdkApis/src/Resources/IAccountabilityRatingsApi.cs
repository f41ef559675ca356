/*
 * Declares the accountability rating operations as seven operations, each in four forms that
 * differ only in blocking versus Task-based execution and in whether the result is wrapped in
 * ApiResponse. The two list-of-changes reads share six parameters. The full list read adds rating
 * filters after those five paging and change-version parameters. The by-id read, Put and the by-id
 * delete all require an id string, while Post takes only the model. Optional arguments all default
 * to null, so leaving any of them out is a valid call.
 */
using System;
using System.Collections.Generic;
using RestSharp;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Resources;

namespace RalvoBex.MN.Sdk.Apis.Resources
{
    /// <summary>
    /// Extends IApiAccessor, so implementations carry that interface's members in addition to the
    /// rating operations declared here.
    /// </summary>
    public interface IAccountabilityRatingsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// The only required argument is id. ifMatch defaults to null, so
        /// DeleteAccountabilityRatingById("x") compiles without it.
        /// </summary>
        void DeleteAccountabilityRatingById (string id, string ifMatch = null);
        /// <summary>
        /// Same parameters as the void form above, but the result is an ApiResponse of Object,
        /// because there is no typed payload to carry.
        /// </summary>
        ApiResponse<Object> DeleteAccountabilityRatingByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// offset and limit are int?, while minChangeVersion and maxChangeVersion are long?.
        /// Passing an int literal such as 5 to a change version still compiles through implicit
        /// widening.
        /// </summary>
        List<TrackedChangesRalvoBexAccountabilityRatingDelete> DeletesAccountabilityRatings (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexAccountabilityRatingDelete>> DeletesAccountabilityRatingsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Fourteen optional parameters in all. schoolYear and educationOrganizationId are int?,
        /// and ratingDate is DateTime?, so leaving them out yields null, which is distinct from an
        /// explicit 0 or default(DateTime). For example, schoolYear: 0 is a real value, not an
        /// omission. rating, ratingOrganization and ratingProgram are plain strings.
        /// </summary>
        List<RalvoBexAccountabilityRating> GetAccountabilityRatings (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string ratingTitle = null, int? educationOrganizationId = null, int? schoolYear = null, string id = null, string rating = null, DateTime? ratingDate = null, string ratingOrganization = null, string ratingProgram = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexAccountabilityRating>> GetAccountabilityRatingsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string ratingTitle = null, int? educationOrganizationId = null, int? schoolYear = null, string id = null, string rating = null, DateTime? ratingDate = null, string ratingOrganization = null, string ratingProgram = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes ifNoneMatch rather than ifMatch. It is the only read in this interface that
        /// accepts it.
        /// </summary>
        RalvoBexAccountabilityRating GetAccountabilityRatingsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexAccountabilityRating> GetAccountabilityRatingsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns TrackedChangesRalvoBexAccountabilityRatingKeyChange items with the same paging
        /// and version arguments that DeletesAccountabilityRatings uses, so one set of values can
        /// drive both calls.
        /// </summary>
        List<TrackedChangesRalvoBexAccountabilityRatingKeyChange> KeyChangesAccountabilityRatings (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexAccountabilityRatingKeyChange>> KeyChangesAccountabilityRatingsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Accepts only the model. Any id a caller wants used must travel inside it, since no id
        /// parameter exists here.
        /// </summary>
        void PostAccountabilityRating (RalvoBexAccountabilityRating accountabilityRating);
        ApiResponse<Object> PostAccountabilityRatingWithHttpInfo (RalvoBexAccountabilityRating accountabilityRating);
        /// <summary>
        /// Both id and the model are required. ifMatch is the only optional argument.
        /// </summary>
        void PutAccountabilityRating (string id, RalvoBexAccountabilityRating accountabilityRating, string ifMatch = null);
        ApiResponse<Object> PutAccountabilityRatingWithHttpInfo (string id, RalvoBexAccountabilityRating accountabilityRating, string ifMatch = null);

        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// Asynchronous counterparts follow, in the same order and with identical parameter lists.
        /// Void operations return a plain Task, and the others return a Task of the synchronous
        /// result type.
        /// </summary>
        System.Threading.Tasks.Task DeleteAccountabilityRatingByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteAccountabilityRatingByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexAccountabilityRatingDelete>> DeletesAccountabilityRatingsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexAccountabilityRatingDelete>>> DeletesAccountabilityRatingsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Mirrors GetAccountabilityRatings argument for argument, so a named-argument call can
        /// switch between the two by changing only the method name and adding await.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexAccountabilityRating>> GetAccountabilityRatingsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string ratingTitle = null, int? educationOrganizationId = null, int? schoolYear = null, string id = null, string rating = null, DateTime? ratingDate = null, string ratingOrganization = null, string ratingProgram = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexAccountabilityRating>>> GetAccountabilityRatingsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string ratingTitle = null, int? educationOrganizationId = null, int? schoolYear = null, string id = null, string rating = null, DateTime? ratingDate = null, string ratingOrganization = null, string ratingProgram = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexAccountabilityRating> GetAccountabilityRatingsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexAccountabilityRating>> GetAccountabilityRatingsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexAccountabilityRatingKeyChange>> KeyChangesAccountabilityRatingsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexAccountabilityRatingKeyChange>>> KeyChangesAccountabilityRatingsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostAccountabilityRatingAsync (RalvoBexAccountabilityRating accountabilityRating);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostAccountabilityRatingAsyncWithHttpInfo (RalvoBexAccountabilityRating accountabilityRating);
        /// <summary>
        /// As in the synchronous Put, the id string and the model come before the optional ifMatch.
        /// </summary>
        System.Threading.Tasks.Task PutAccountabilityRatingAsync (string id, RalvoBexAccountabilityRating accountabilityRating, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutAccountabilityRatingAsyncWithHttpInfo (string id, RalvoBexAccountabilityRating accountabilityRating, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
