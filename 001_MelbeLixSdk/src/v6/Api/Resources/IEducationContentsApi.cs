/*
 * Declares the operations a client offers for education content records. Each operation comes in
 * four forms: a synchronous call returning the bare result, a synchronous call returning an
 * ApiResponse of that result, and Task-returning asynchronous versions of both. Collection reads
 * share the same leading paging and change-version parameters and a trailing snapshotIdentifier.
 * Single-record calls take a required string id. Every other parameter except the record body
 * defaults to null, so callers supply only the filters they need.
 */
using System;
using System.Collections.Generic;
using MelbeLix.Sdk.Client;
using System.Threading.Tasks;
using MelbeLix.Sdk.v6.Models.Resources;

namespace MelbeLix.Sdk.v6.Api.Resources
{
	/// <summary>
	/// Inheriting IApiAccessor means an implementer must provide that interface's members as well
	/// as every operation declared below.
	/// </summary>
	public interface IEducationContentsApi : IApiAccessor
	{
		#region Synchronous Operations
		/// <summary>
		/// Removes one record by its id and returns nothing. ifMatch is optional and defaults to
		/// null.
		/// </summary>
		void DeleteEducationContentById(string id, string ifMatch = null);
		/// <summary>
		/// Performs the same delete as the void form but returns ApiResponse&lt;Object&gt;. The
		/// payload type is Object because no model type is declared for the result of a delete.
		/// </summary>
		ApiResponse<Object> DeleteEducationContentByIdWithHttpInfo(string id, string ifMatch = null);
		/// <summary>
		/// Returns TrackedChanges delete entries rather than content records. All six arguments are
		/// nullable with null defaults, so a call with no arguments leaves offset, limit, both
		/// change versions, totalCount and snapshotIdentifier unset.
		/// </summary>
		List<TrackedChangesRalvoBexEducationContentDelete> DeletesEducationContents(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
		/// <summary>
		/// Takes exactly the same parameters as the bare form, in the same order, and returns
		/// ApiResponse wrapping the same list type.
		/// </summary>
		ApiResponse<List<TrackedChangesRalvoBexEducationContentDelete>> DeletesEducationContentsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
		/// <summary>
		/// Takes 24 optional parameters: the five shared paging and change-version values, then 18
		/// per-field filters from contentIdentifier through version, then snapshotIdentifier. The
		/// field is spelled _namespace because namespace is a reserved C# keyword. Several
		/// neighbours share a type (description, id and other strings), so callers passing
		/// arguments by position can silently bind the wrong filter. Named arguments avoid this.
		/// Reordering this list in the interface would also change what existing positional calls
		/// mean.
		/// </summary>
		List<RalvoBexEducationContent> GetEducationContents(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string contentIdentifier = null, string learningStandardId = null, string contentClassDescriptor = null, string costRateDescriptor = null, string interactivityStyleDescriptor = null, bool? additionalAuthorsIndicator = null, double? cost = null, string description = null, string id = null, string learningResourceMetadataURI = null, string _namespace = null, DateTime? publicationDate = null, int? publicationYear = null, string publisher = null, string shortDescription = null, string timeRequired = null, string useRightsURL = null, string version = null, string snapshotIdentifier = null);
		ApiResponse<List<RalvoBexEducationContent>> GetEducationContentsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string contentIdentifier = null, string learningStandardId = null, string contentClassDescriptor = null, string costRateDescriptor = null, string interactivityStyleDescriptor = null, bool? additionalAuthorsIndicator = null, double? cost = null, string description = null, string id = null, string learningResourceMetadataURI = null, string _namespace = null, DateTime? publicationDate = null, int? publicationYear = null, string publisher = null, string shortDescription = null, string timeRequired = null, string useRightsURL = null, string version = null, string snapshotIdentifier = null);
		/// <summary>
		/// Requires id. ifNoneMatch and snapshotIdentifier are optional. Returns a single
		/// RalvoBexEducationContent rather than a list.
		/// </summary>
		RalvoBexEducationContent GetEducationContentsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
		ApiResponse<RalvoBexEducationContent> GetEducationContentsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
		/// <summary>
		/// Uses the same six-parameter shape as DeletesEducationContents but yields KeyChange
		/// entries, so the two change-tracking reads can be driven with identical arguments.
		/// </summary>
		List<TrackedChangesRalvoBexEducationContentKeyChange> KeyChangesEducationContents(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
		ApiResponse<List<TrackedChangesRalvoBexEducationContentKeyChange>> KeyChangesEducationContentsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
		/// <summary>
		/// Create takes only the record body and no id. Update below takes the id separately from
		/// the body, plus an optional ifMatch.
		/// </summary>
		void PostEducationContent(RalvoBexEducationContent educationContent);
		ApiResponse<Object> PostEducationContentWithHttpInfo(RalvoBexEducationContent educationContent);
		void PutEducationContent(string id, RalvoBexEducationContent educationContent, string ifMatch = null);
		ApiResponse<Object> PutEducationContentWithHttpInfo(string id, RalvoBexEducationContent educationContent, string ifMatch = null);
		#endregion Synchronous Operations
		#region Asynchronous Operations
		/// <summary>
		/// The asynchronous region mirrors the synchronous one method for method, with identical
		/// parameter names, order and defaults. A parameter added to one form must be added to its
		/// three siblings, or callers switching between them will no longer compile or will bind
		/// differently.
		/// </summary>
		Task DeleteEducationContentByIdAsync(string id, string ifMatch = null);
		Task<ApiResponse<Object>> DeleteEducationContentByIdAsyncWithHttpInfo(string id, string ifMatch = null);
		Task<List<TrackedChangesRalvoBexEducationContentDelete>> DeletesEducationContentsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
		Task<ApiResponse<List<TrackedChangesRalvoBexEducationContentDelete>>> DeletesEducationContentsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
		/// <summary>
		/// Must keep the same 24-parameter order as the synchronous GetEducationContents, since
		/// both are called with the same positional layout.
		/// </summary>
		Task<List<RalvoBexEducationContent>> GetEducationContentsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string contentIdentifier = null, string learningStandardId = null, string contentClassDescriptor = null, string costRateDescriptor = null, string interactivityStyleDescriptor = null, bool? additionalAuthorsIndicator = null, double? cost = null, string description = null, string id = null, string learningResourceMetadataURI = null, string _namespace = null, DateTime? publicationDate = null, int? publicationYear = null, string publisher = null, string shortDescription = null, string timeRequired = null, string useRightsURL = null, string version = null, string snapshotIdentifier = null);
		Task<ApiResponse<List<RalvoBexEducationContent>>> GetEducationContentsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string contentIdentifier = null, string learningStandardId = null, string contentClassDescriptor = null, string costRateDescriptor = null, string interactivityStyleDescriptor = null, bool? additionalAuthorsIndicator = null, double? cost = null, string description = null, string id = null, string learningResourceMetadataURI = null, string _namespace = null, DateTime? publicationDate = null, int? publicationYear = null, string publisher = null, string shortDescription = null, string timeRequired = null, string useRightsURL = null, string version = null, string snapshotIdentifier = null);
		Task<RalvoBexEducationContent> GetEducationContentsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
		Task<ApiResponse<RalvoBexEducationContent>> GetEducationContentsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
		Task<List<TrackedChangesRalvoBexEducationContentKeyChange>> KeyChangesEducationContentsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
		Task<ApiResponse<List<TrackedChangesRalvoBexEducationContentKeyChange>>> KeyChangesEducationContentsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
		/// <summary>
		/// Returns a plain Task, matching the void synchronous create. The WithHttpInfo variant
		/// returns Task&lt;ApiResponse&lt;Object&gt;&gt;.
		/// </summary>
		Task PostEducationContentAsync(RalvoBexEducationContent educationContent);
		Task<ApiResponse<Object>> PostEducationContentAsyncWithHttpInfo(RalvoBexEducationContent educationContent);
		Task PutEducationContentAsync(string id, RalvoBexEducationContent educationContent, string ifMatch = null);
		Task<ApiResponse<Object>> PutEducationContentAsyncWithHttpInfo(string id, RalvoBexEducationContent educationContent, string ifMatch = null);
		#endregion Asynchronous Operations
	}
}
