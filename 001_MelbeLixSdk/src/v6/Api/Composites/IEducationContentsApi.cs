/*
 * Declares the operations on a content resource whose list query filters on most of the record's
 * own fields. As in the neighbouring resource interfaces, each operation appears blocking and
 * Task-returning, each either plain or wrapped in ApiResponse, for 28 members. The deletion and
 * key-change lists take only the shared paging, change-version and snapshot parameters. The
 * current-record list adds 18 field filters between totalCount and snapshotIdentifier, for 24
 * parameters, and one of those filters is typed DateTime?, which is why System is imported.
 * Single-record fetch, create, replace and delete follow the same id, ifMatch and ifNoneMatch
 * pattern as the other resources.
 */
using MelbeLix.Sdk.Client;
using System.Collections.Generic;
using System.Threading.Tasks;
using System;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// Implementers inherit IApiAccessor's members along with the ones declared here.
    /// </summary>
    public interface IEducationContentsApi : IApiAccessor
    {
        /// <summary>
        /// Deletes by string id with an optional ifMatch and returns nothing.
        /// </summary>
        void DeleteEducationContentById(string id, string ifMatch = null);

        ApiResponse<object> DeleteEducationContentByIdWithHttpInfo(string id, string ifMatch = null);

        /// <summary>
        /// Shares its parameter list with KeyChangesEducationContents, in the same order. The
        /// result is tracked deletion entries.
        /// </summary>
        List<MelbeLix.Sdk.v6.Models.Composites.TrackedChangesRalvoBexEducationContentDelete> DeletesEducationContents(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        ApiResponse<List<MelbeLix.Sdk.v6.Models.Composites.TrackedChangesRalvoBexEducationContentDelete>> DeletesEducationContentsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Of the 24 optional parameters, most are strings, with bool? additionalAuthorsIndicator,
        /// double? cost, DateTime? publicationDate and int? publicationYear mixed in. Because many
        /// neighbouring parameters are all strings, a positional call that skips or misorders one
        /// still compiles but binds the wrong filter, so named arguments are the reliable way to
        /// call this. The parameter named _namespace carries the underscore because namespace is a
        /// C# keyword and cannot be a bare parameter name. An id filter is available here as well
        /// as on the single-record fetch.
        /// </summary>
        List<MelbeLix.Sdk.v6.Models.Composites.RalvoBexEducationContent> GetEducationContents(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string contentIdentifier = null, string learningStandardId = null, string contentClassDescriptor = null, string costRateDescriptor = null, string interactivityStyleDescriptor = null, bool? additionalAuthorsIndicator = null, double? cost = null, string description = null, string id = null, string learningResourceMetadataURI = null, string _namespace = null, DateTime? publicationDate = null, int? publicationYear = null, string publisher = null, string shortDescription = null, string timeRequired = null, string useRightsURL = null, string version = null, string snapshotIdentifier = null);

        /// <summary>
        /// Mirrors the plain list query parameter for parameter. Any filter added to one must be
        /// added to the other, and to both async forms, in the same position.
        /// </summary>
        ApiResponse<List<MelbeLix.Sdk.v6.Models.Composites.RalvoBexEducationContent>> GetEducationContentsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string contentIdentifier = null, string learningStandardId = null, string contentClassDescriptor = null, string costRateDescriptor = null, string interactivityStyleDescriptor = null, bool? additionalAuthorsIndicator = null, double? cost = null, string description = null, string id = null, string learningResourceMetadataURI = null, string _namespace = null, DateTime? publicationDate = null, int? publicationYear = null, string publisher = null, string shortDescription = null, string timeRequired = null, string useRightsURL = null, string version = null, string snapshotIdentifier = null);

        /// <summary>
        /// The string id here is the same type as the id filter on the list query. This fetch
        /// returns one record rather than a list, and ifNoneMatch and snapshotIdentifier are
        /// optional.
        /// </summary>
        MelbeLix.Sdk.v6.Models.Composites.RalvoBexEducationContent GetEducationContentsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        ApiResponse<MelbeLix.Sdk.v6.Models.Composites.RalvoBexEducationContent> GetEducationContentsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Takes no field filters, only the paging, change-version and snapshot parameters.
        /// </summary>
        List<MelbeLix.Sdk.v6.Models.Composites.TrackedChangesRalvoBexEducationContentKeyChange> KeyChangesEducationContents(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        ApiResponse<List<MelbeLix.Sdk.v6.Models.Composites.TrackedChangesRalvoBexEducationContentKeyChange>> KeyChangesEducationContentsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Create takes only the body and has no id or precondition string.
        /// </summary>
        void PostEducationContent(MelbeLix.Sdk.v6.Models.Composites.RalvoBexEducationContent educationContent);

        ApiResponse<object> PostEducationContentWithHttpInfo(MelbeLix.Sdk.v6.Models.Composites.RalvoBexEducationContent educationContent);

        /// <summary>
        /// Replace takes the string id, the body and the optional ifMatch, in that order.
        /// </summary>
        void PutEducationContent(string id, MelbeLix.Sdk.v6.Models.Composites.RalvoBexEducationContent educationContent, string ifMatch = null);

        ApiResponse<object> PutEducationContentWithHttpInfo(string id, MelbeLix.Sdk.v6.Models.Composites.RalvoBexEducationContent educationContent, string ifMatch = null);

        /// <summary>
        /// The Task-returning half begins here, matching the blocking half member for member with
        /// identical defaults.
        /// </summary>
        Task DeleteEducationContentByIdAsync(string id, string ifMatch = null);

        Task<ApiResponse<object>> DeleteEducationContentByIdAsyncWithHttpInfo(string id, string ifMatch = null);

        Task<List<MelbeLix.Sdk.v6.Models.Composites.TrackedChangesRalvoBexEducationContentDelete>> DeletesEducationContentsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        Task<ApiResponse<List<MelbeLix.Sdk.v6.Models.Composites.TrackedChangesRalvoBexEducationContentDelete>>> DeletesEducationContentsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Carries the same 24 parameters in the same order as the blocking list query, so the
        /// positional-call risk applies equally here.
        /// </summary>
        Task<List<MelbeLix.Sdk.v6.Models.Composites.RalvoBexEducationContent>> GetEducationContentsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string contentIdentifier = null, string learningStandardId = null, string contentClassDescriptor = null, string costRateDescriptor = null, string interactivityStyleDescriptor = null, bool? additionalAuthorsIndicator = null, double? cost = null, string description = null, string id = null, string learningResourceMetadataURI = null, string _namespace = null, DateTime? publicationDate = null, int? publicationYear = null, string publisher = null, string shortDescription = null, string timeRequired = null, string useRightsURL = null, string version = null, string snapshotIdentifier = null);

        Task<ApiResponse<List<MelbeLix.Sdk.v6.Models.Composites.RalvoBexEducationContent>>> GetEducationContentsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string contentIdentifier = null, string learningStandardId = null, string contentClassDescriptor = null, string costRateDescriptor = null, string interactivityStyleDescriptor = null, bool? additionalAuthorsIndicator = null, double? cost = null, string description = null, string id = null, string learningResourceMetadataURI = null, string _namespace = null, DateTime? publicationDate = null, int? publicationYear = null, string publisher = null, string shortDescription = null, string timeRequired = null, string useRightsURL = null, string version = null, string snapshotIdentifier = null);

        /// <summary>
        /// Async single-record fetch. The id, ifNoneMatch and snapshotIdentifier match the blocking
        /// form.
        /// </summary>
        Task<MelbeLix.Sdk.v6.Models.Composites.RalvoBexEducationContent> GetEducationContentsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        Task<ApiResponse<MelbeLix.Sdk.v6.Models.Composites.RalvoBexEducationContent>> GetEducationContentsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        Task<List<MelbeLix.Sdk.v6.Models.Composites.TrackedChangesRalvoBexEducationContentKeyChange>> KeyChangesEducationContentsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        Task<ApiResponse<List<MelbeLix.Sdk.v6.Models.Composites.TrackedChangesRalvoBexEducationContentKeyChange>>> KeyChangesEducationContentsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Completes as a bare Task, and the WithHttpInfo form below is the variant that yields a
        /// response object.
        /// </summary>
        Task PostEducationContentAsync(MelbeLix.Sdk.v6.Models.Composites.RalvoBexEducationContent educationContent);

        Task<ApiResponse<object>> PostEducationContentAsyncWithHttpInfo(MelbeLix.Sdk.v6.Models.Composites.RalvoBexEducationContent educationContent);

        /// <summary>
        /// Same id, body and ifMatch order as the blocking replace.
        /// </summary>
        Task PutEducationContentAsync(string id, MelbeLix.Sdk.v6.Models.Composites.RalvoBexEducationContent educationContent, string ifMatch = null);

        Task<ApiResponse<object>> PutEducationContentAsyncWithHttpInfo(string id, MelbeLix.Sdk.v6.Models.Composites.RalvoBexEducationContent educationContent, string ifMatch = null);
    }
}
