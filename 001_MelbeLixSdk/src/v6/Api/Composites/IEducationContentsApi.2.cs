/*
 * Declares the client contract for education content records: delete, deleted-entry listing,
 * filtered listing, fetch by id, key-change listing, create and replace. The list query is the
 * widest, taking twenty-four optional filters and paging arguments. Each operation has blocking
 * and Task forms, each with a plain and a WithHttpInfo variant, so a list parameter lives in four
 * signatures. The records are typed RalvoBexEducationContent, and the tracked-change lists use
 * their own Delete and KeyChange element types.
 */
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// Extends IApiAccessor. A new member added here must be implemented by every class that
    /// implements this interface.
    /// </summary>
    public interface IEducationContentsApi : IApiAccessor
    {
        /// <summary>
        /// The id is a required string and ifMatch an optional string. The WithHttpInfo twin on the
        /// next line returns ApiResponse&lt;Object&gt; where this form returns nothing.
        /// </summary>
        void DeleteEducationContentById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteEducationContentByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Takes the shared paging and change-version arguments only, with no record filters, and
        /// returns tracked delete entries.
        /// </summary>
        List<TrackedChangesRalvoBexEducationContentDelete> DeletesEducationContents(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexEducationContentDelete>> DeletesEducationContentsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Twenty-four parameters in order: paging and version bounds first, then record filters,
        /// then snapshotIdentifier last. _namespace carries an underscore because namespace is a
        /// reserved C# keyword. The filters mix types: additionalAuthorsIndicator is bool?, cost
        /// double?, publicationDate DateTime?, publicationYear int?, and the rest strings. With so
        /// many adjacent strings (description, id, learningResourceMetadataURI, _namespace), a
        /// positional call that skips one slot shifts every later value, so named arguments are the
        /// safer form.
        /// </summary>
        List<RalvoBexEducationContent> GetEducationContents(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string contentIdentifier = null, string learningStandardId = null, string contentClassDescriptor = null, string costRateDescriptor = null, string interactivityStyleDescriptor = null, bool? additionalAuthorsIndicator = null, double? cost = null, string description = null, string id = null, string learningResourceMetadataURI = null, string _namespace = null, DateTime? publicationDate = null, int? publicationYear = null, string publisher = null, string shortDescription = null, string timeRequired = null, string useRightsURL = null, string version = null, string snapshotIdentifier = null);
        /// <summary>
        /// The same twenty-four parameters must stay identical here and in both async list
        /// signatures. Otherwise the four forms of one query drift apart.
        /// </summary>
        ApiResponse<List<RalvoBexEducationContent>> GetEducationContentsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string contentIdentifier = null, string learningStandardId = null, string contentClassDescriptor = null, string costRateDescriptor = null, string interactivityStyleDescriptor = null, bool? additionalAuthorsIndicator = null, double? cost = null, string description = null, string id = null, string learningResourceMetadataURI = null, string _namespace = null, DateTime? publicationDate = null, int? publicationYear = null, string publisher = null, string shortDescription = null, string timeRequired = null, string useRightsURL = null, string version = null, string snapshotIdentifier = null);
        /// <summary>
        /// The id here is the record key. In the list query above, id is also a string but is only
        /// one filter among many.
        /// </summary>
        RalvoBexEducationContent GetEducationContentsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexEducationContent> GetEducationContentsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Same parameters as DeletesEducationContents, but the result lists key changes rather
        /// than deletions.
        /// </summary>
        List<TrackedChangesRalvoBexEducationContentKeyChange> KeyChangesEducationContents(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexEducationContentKeyChange>> KeyChangesEducationContentsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes only the body; Put below adds the id and an optional ifMatch.
        /// </summary>
        void PostEducationContent(RalvoBexEducationContent educationContent);
        ApiResponse<Object> PostEducationContentWithHttpInfo(RalvoBexEducationContent educationContent);
        /// <summary>
        /// Replaces the record named by id with the given body. ifMatch defaults to null when
        /// omitted.
        /// </summary>
        void PutEducationContent(string id, RalvoBexEducationContent educationContent, string ifMatch = null);
        ApiResponse<Object> PutEducationContentWithHttpInfo(string id, RalvoBexEducationContent educationContent, string ifMatch = null);
        /// <summary>
        /// Async delete with the same arguments as the blocking form; the Task carries no value.
        /// </summary>
        Task DeleteEducationContentByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteEducationContentByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<TrackedChangesRalvoBexEducationContentDelete>> DeletesEducationContentsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexEducationContentDelete>>> DeletesEducationContentsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The awaited list mirrors GetEducationContents, twenty-four optional parameters in the
        /// same order. A call like GetEducationContentsAsync(publisher: "x") sets only that filter
        /// and leaves the other twenty-three null.
        /// </summary>
        Task<List<RalvoBexEducationContent>> GetEducationContentsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string contentIdentifier = null, string learningStandardId = null, string contentClassDescriptor = null, string costRateDescriptor = null, string interactivityStyleDescriptor = null, bool? additionalAuthorsIndicator = null, double? cost = null, string description = null, string id = null, string learningResourceMetadataURI = null, string _namespace = null, DateTime? publicationDate = null, int? publicationYear = null, string publisher = null, string shortDescription = null, string timeRequired = null, string useRightsURL = null, string version = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexEducationContent>>> GetEducationContentsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string contentIdentifier = null, string learningStandardId = null, string contentClassDescriptor = null, string costRateDescriptor = null, string interactivityStyleDescriptor = null, bool? additionalAuthorsIndicator = null, double? cost = null, string description = null, string id = null, string learningResourceMetadataURI = null, string _namespace = null, DateTime? publicationDate = null, int? publicationYear = null, string publisher = null, string shortDescription = null, string timeRequired = null, string useRightsURL = null, string version = null, string snapshotIdentifier = null);
        Task<RalvoBexEducationContent> GetEducationContentsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexEducationContent>> GetEducationContentsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<List<TrackedChangesRalvoBexEducationContentKeyChange>> KeyChangesEducationContentsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexEducationContentKeyChange>>> KeyChangesEducationContentsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Completes with no value. The WithHttpInfo twin completes with ApiResponse&lt;Object&gt;.
        /// </summary>
        Task PostEducationContentAsync(RalvoBexEducationContent educationContent);
        Task<ApiResponse<Object>> PostEducationContentAsyncWithHttpInfo(RalvoBexEducationContent educationContent);
        Task PutEducationContentAsync(string id, RalvoBexEducationContent educationContent, string ifMatch = null);
        Task<ApiResponse<Object>> PutEducationContentAsyncWithHttpInfo(string id, RalvoBexEducationContent educationContent, string ifMatch = null);
    }
}
