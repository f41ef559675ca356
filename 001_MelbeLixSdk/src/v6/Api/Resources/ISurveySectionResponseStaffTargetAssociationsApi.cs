using System.Collections.Generic;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Resources;
using System;

namespace MelbeLix.Sdk.v6.Api.Resources
{
	/// <summary>
	/// Represents a collection of functions to interact with the API endpoints
	/// </summary>
	public interface ISurveySectionResponseStaffTargetAssociationsApi : IApiAccessor
  {
		#region Synchronous Operations
		/// <summary>
		/// Deletes an existing resource using the resource identifier.
		/// </summary>
		/// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
		/// <param name="id">A system generated unique identifier for an existing resource.</param>
		/// <param name="ifMatch">Identifies the version of the resource that can be validated when the resource is updated/deleted. (optional)</param>
		/// <returns></returns>
		void DeleteSurveySectionResponseStaffTargetAssociationById(string id, string ifMatch = null);

		/// <summary>
		/// Deletes an existing resource using the resource identifier.
		/// </summary>
		/// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
		/// <param name="id">A system generated unique identifier for an existing resource.</param>
		/// <param name="ifMatch">Identifies the version of the resource that can be validated when the resource is updated/deleted. (optional)</param>
		/// <returns>ApiResponse of Object(void)</returns>
		ApiResponse<Object> DeleteSurveySectionResponseStaffTargetAssociationByIdWithHttpInfo(string id, string ifMatch = null);
		/// <summary>
		/// Retrieves change events for the deleted resources since the last snapshot was taken.
		/// </summary>
		/// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
		/// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
		/// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
		/// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value. (optional)</param>
		/// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value. (optional)</param>
		/// <param name="totalCount">Indicates if a the total number of records should be returned in the headers (X-TotalCount). (optional)</param>
		/// <param name="snapshotIdentifier">Indicates which snapshot of the database should be queried. (optional)</param>
		/// <returns>List&lt;TrackedChangesRalvoBexSurveySectionResponseStaffTargetAssociationDelete&gt;</returns>
		List<TrackedChangesRalvoBexSurveySectionResponseStaffTargetAssociationDelete> DeletesSurveySectionResponseStaffTargetAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

		/// <summary>
		/// Retrieves change events for the deleted resources since the last snapshot was taken.
		/// </summary>
		/// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
		/// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
		/// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
		/// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value. (optional)</param>
		/// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value. (optional)</param>
		/// <param name="totalCount">Indicates if a the total number of records should be returned in the headers (X-TotalCount). (optional)</param>
		/// <param name="snapshotIdentifier">Indicates which snapshot of the database should be queried. (optional)</param>
		/// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexSurveySectionResponseStaffTargetAssociationDelete&gt;</returns>
		ApiResponse<List<TrackedChangesRalvoBexSurveySectionResponseStaffTargetAssociationDelete>> DeletesSurveySectionResponseStaffTargetAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
		/// <summary>
		/// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
		/// </summary>
		/// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
		/// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
		/// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
		/// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value. (optional)</param>
		/// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value. (optional)</param>
		/// <param name="totalCount">Indicates if a the total number of records should be returned in the headers (X-TotalCount). (optional)</param>
		/// <param name="staffUniqueId">(optional)</param>
		/// <param name="_namespace">Namespace (optional)</param>
		/// <param name="surveyIdentifier">What survey contains this response. (optional)</param>
		/// <param name="surveyResponseIdentifier">The identifier for this response. (optional)</param>
		/// <param name="surveySectionTitle">(optional)</param>
		/// <param name="id">(optional)</param>
		/// <param name="snapshotIdentifier">Indicates which snapshot of the database should be queried. (optional)</param>
		/// <returns>List&lt;RalvoBexSurveySectionResponseStaffTargetAssociation&gt;</returns>
		List<RalvoBexSurveySectionResponseStaffTargetAssociation> GetSurveySectionResponseStaffTargetAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string staffUniqueId = null, string _namespace = null, string surveyIdentifier = null, string surveyResponseIdentifier = null, string surveySectionTitle = null, string id = null, string snapshotIdentifier = null);

		/// <summary>
		/// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
		/// </summary>
		/// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
		/// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
		/// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
		/// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value. (optional)</param>
		/// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value. (optional)</param>
		/// <param name="totalCount">Indicates if a the total number of records should be returned in the headers (X-TotalCount). (optional)</param>
		/// <param name="staffUniqueId">(optional)</param>
		/// <param name="_namespace">Namespace (optional)</param>
		/// <param name="surveyIdentifier">What survey contains this response. (optional)</param>
		/// <param name="surveyResponseIdentifier">The identifier for this response. (optional)</param>
		/// <param name="surveySectionTitle">(optional)</param>
		/// <param name="id">(optional)</param>
		/// <param name="snapshotIdentifier">Indicates which snapshot of the database should be queried. (optional)</param>
		/// <returns>ApiResponse of List&lt;RalvoBexSurveySectionResponseStaffTargetAssociation&gt;</returns>
		ApiResponse<List<RalvoBexSurveySectionResponseStaffTargetAssociation>> GetSurveySectionResponseStaffTargetAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string staffUniqueId = null, string _namespace = null, string surveyIdentifier = null, string surveyResponseIdentifier = null, string surveySectionTitle = null, string id = null, string snapshotIdentifier = null);
		/// <summary>
		/// Retrieves a specific resource using the resource&#39;s property values.
		/// </summary>
		/// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
		/// <param name="id">A system generated unique identifier for an existing resource.</param>
		/// <param name="ifNoneMatch">A version used to check the version of the resource. This must match the latest version of the resource. (optional)</param>
		/// <param name="snapshotIdentifier">Indicates which snapshot of the database should be queried. (optional)</param>
		/// <returns>RalvoBexSurveySectionResponseStaffTargetAssociation</returns>
		RalvoBexSurveySectionResponseStaffTargetAssociation GetSurveySectionResponseStaffTargetAssociationsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

		/// <summary>
		/// Retrieves a specific resource using the resource&#39;s property values.
		/// </summary>
		/// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
		/// <param name="id">A system generated unique identifier for an existing resource.</param>
		/// <param name="ifNoneMatch">A version used to check the version of the resource. This must match the latest version of the resource. (optional)</param>
		/// <param name="snapshotIdentifier">Indicates which snapshot of the database should be queried. (optional)</param>
		/// <returns>ApiResponse of RalvoBexSurveySectionResponseStaffTargetAssociation</returns>
		ApiResponse<RalvoBexSurveySectionResponseStaffTargetAssociation> GetSurveySectionResponseStaffTargetAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
		/// <summary>
		/// Retrieves change events for updated natural keys since the last snapshot was taken.
		/// </summary>
		/// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
		/// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
		/// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
		/// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value. (optional)</param>
		/// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value. (optional)</param>
		/// <param name="totalCount">Indicates if a the total number of records should be returned in the headers (X-TotalCount). (optional)</param>
		/// <param name="snapshotIdentifier">Indicates which snapshot of the database should be queried. (optional)</param>
		/// <returns>List&lt;TrackedChangesRalvoBexSurveySectionResponseStaffTargetAssociationKeyChange&gt;</returns>
		List<TrackedChangesRalvoBexSurveySectionResponseStaffTargetAssociationKeyChange> KeyChangesSurveySectionResponseStaffTargetAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

		/// <summary>
		/// Retrieves change events for updated natural keys since the last snapshot was taken.
		/// </summary>
		/// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
		/// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
		/// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
		/// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value. (optional)</param>
		/// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value. (optional)</param>
		/// <param name="totalCount">Indicates if a the total number of records should be returned in the headers (X-TotalCount). (optional)</param>
		/// <param name="snapshotIdentifier">Indicates which snapshot of the database should be queried. (optional)</param>
		/// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexSurveySectionResponseStaffTargetAssociationKeyChange&gt;</returns>
		ApiResponse<List<TrackedChangesRalvoBexSurveySectionResponseStaffTargetAssociationKeyChange>> KeyChangesSurveySectionResponseStaffTargetAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
		/// <summary>
		/// Creates or updates resources based on the natural key values of the supplied resource.
		/// </summary>
		/// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
		/// <param name="surveySectionResponseStaffTargetAssociation">The JSON representation of the \&quot;staffTargetAssociation\&quot; resource to be created or updated.</param>
		/// <returns></returns>
		void PostSurveySectionResponseStaffTargetAssociation(RalvoBexSurveySectionResponseStaffTargetAssociation surveySectionResponseStaffTargetAssociation);

		/// <summary>
		/// Creates or updates resources based on the natural key values of the supplied resource.
		/// </summary>
		/// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
		/// <param name="surveySectionResponseStaffTargetAssociation">The JSON representation of the \&quot;staffTargetAssociation\&quot; resource to be created or updated.</param>
		/// <returns>ApiResponse of Object(void)</returns>
		ApiResponse<Object> PostSurveySectionResponseStaffTargetAssociationWithHttpInfo(RalvoBexSurveySectionResponseStaffTargetAssociation surveySectionResponseStaffTargetAssociation);
		/// <summary>
		/// Updates or creates a resource based on the resource identifier.
		/// </summary>
		/// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
		/// <param name="id">A system generated unique identifier for an existing resource.</param>
		/// <param name="surveySectionResponseStaffTargetAssociation">The JSON representation of the \&quot;staffTargetAssociation\&quot; resource to be updated.</param>
		/// <param name="ifMatch">Identifies the version of the resource that can be validated when the resource is updated/deleted. (optional)</param>
		/// <returns></returns>
		void PutSurveySectionResponseStaffTargetAssociation(string id, RalvoBexSurveySectionResponseStaffTargetAssociation surveySectionResponseStaffTargetAssociation, string ifMatch = null);

		/// <summary>
		/// Updates or creates a resource based on the resource identifier.
		/// </summary>
		/// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
		/// <param name="id">A system generated unique identifier for an existing resource.</param>
		/// <param name="surveySectionResponseStaffTargetAssociation">The JSON representation of the \&quot;staffTargetAssociation\&quot; resource to be updated.</param>
		/// <param name="ifMatch">Identifies the version of the resource that can be validated when the resource is updated/deleted. (optional)</param>
		/// <returns>ApiResponse of Object(void)</returns>
		ApiResponse<Object> PutSurveySectionResponseStaffTargetAssociationWithHttpInfo(string id, RalvoBexSurveySectionResponseStaffTargetAssociation surveySectionResponseStaffTargetAssociation, string ifMatch = null);
		#endregion Synchronous Operations
		#region Asynchronous Operations
		/// <summary>
		/// Deletes an existing resource using the resource identifier.
		/// </summary>
		/// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
		/// <param name="id">A system generated unique identifier for an existing resource.</param>
		/// <param name="ifMatch">Identifies the version of the resource that can be validated when the resource is updated/deleted. (optional)</param>
		/// <returns>Task of void</returns>
		System.Threading.Tasks.Task DeleteSurveySectionResponseStaffTargetAssociationByIdAsync(string id, string ifMatch = null);

		/// <summary>
		/// Deletes an existing resource using the resource identifier.
		/// </summary>
		/// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
		/// <param name="id">A system generated unique identifier for an existing resource.</param>
		/// <param name="ifMatch">Identifies the version of the resource that can be validated when the resource is updated/deleted. (optional)</param>
		/// <returns>Task of ApiResponse</returns>
		System.Threading.Tasks.Task<ApiResponse<Object>> DeleteSurveySectionResponseStaffTargetAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null);
		/// <summary>
		/// Retrieves change events for the deleted resources since the last snapshot was taken.
		/// </summary>
		/// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
		/// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
		/// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
		/// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value. (optional)</param>
		/// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value. (optional)</param>
		/// <param name="totalCount">Indicates if a the total number of records should be returned in the headers (X-TotalCount). (optional)</param>
		/// <param name="snapshotIdentifier">Indicates which snapshot of the database should be queried. (optional)</param>
		/// <returns>Task of List&lt;TrackedChangesRalvoBexSurveySectionResponseStaffTargetAssociationDelete&gt;</returns>
		System.Threading.Tasks.Task<List<TrackedChangesRalvoBexSurveySectionResponseStaffTargetAssociationDelete>> DeletesSurveySectionResponseStaffTargetAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

		/// <summary>
		/// Retrieves change events for the deleted resources since the last snapshot was taken.
		/// </summary>
		/// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
		/// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
		/// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
		/// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value. (optional)</param>
		/// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value. (optional)</param>
		/// <param name="totalCount">Indicates if a the total number of records should be returned in the headers (X-TotalCount). (optional)</param>
		/// <param name="snapshotIdentifier">Indicates which snapshot of the database should be queried. (optional)</param>
		/// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexSurveySectionResponseStaffTargetAssociationDelete&gt;)</returns>
		System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexSurveySectionResponseStaffTargetAssociationDelete>>> DeletesSurveySectionResponseStaffTargetAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
		/// <summary>
		/// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
		/// </summary>
		/// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
		/// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
		/// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
		/// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value. (optional)</param>
		/// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value. (optional)</param>
		/// <param name="totalCount">Indicates if a the total number of records should be returned in the headers (X-TotalCount). (optional)</param>
		/// <param name="staffUniqueId">(optional)</param>
		/// <param name="_namespace">Namespace (optional)</param>
		/// <param name="surveyIdentifier">What survey contains this response. (optional)</param>
		/// <param name="surveyResponseIdentifier">The identifier for this response. (optional)</param>
		/// <param name="surveySectionTitle">(optional)</param>
		/// <param name="id">(optional)</param>
		/// <param name="snapshotIdentifier">Indicates which snapshot of the database should be queried. (optional)</param>
		/// <returns>Task of List&lt;RalvoBexSurveySectionResponseStaffTargetAssociation&gt;</returns>
		System.Threading.Tasks.Task<List<RalvoBexSurveySectionResponseStaffTargetAssociation>> GetSurveySectionResponseStaffTargetAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string staffUniqueId = null, string _namespace = null, string surveyIdentifier = null, string surveyResponseIdentifier = null, string surveySectionTitle = null, string id = null, string snapshotIdentifier = null);

		/// <summary>
		/// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
		/// </summary>
		/// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
		/// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
		/// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
		/// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value. (optional)</param>
		/// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value. (optional)</param>
		/// <param name="totalCount">Indicates if a the total number of records should be returned in the headers (X-TotalCount). (optional)</param>
		/// <param name="staffUniqueId">(optional)</param>
		/// <param name="_namespace">Namespace (optional)</param>
		/// <param name="surveyIdentifier">What survey contains this response. (optional)</param>
		/// <param name="surveyResponseIdentifier">The identifier for this response. (optional)</param>
		/// <param name="surveySectionTitle">(optional)</param>
		/// <param name="id">(optional)</param>
		/// <param name="snapshotIdentifier">Indicates which snapshot of the database should be queried. (optional)</param>
		/// <returns>Task of ApiResponse (List&lt;RalvoBexSurveySectionResponseStaffTargetAssociation&gt;)</returns>
		System.Threading.Tasks.Task<ApiResponse<List<RalvoBexSurveySectionResponseStaffTargetAssociation>>> GetSurveySectionResponseStaffTargetAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string staffUniqueId = null, string _namespace = null, string surveyIdentifier = null, string surveyResponseIdentifier = null, string surveySectionTitle = null, string id = null, string snapshotIdentifier = null);
		/// <summary>
		/// Retrieves a specific resource using the resource&#39;s property values.
		/// </summary>
		/// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
		/// <param name="id">A system generated unique identifier for an existing resource.</param>
		/// <param name="ifNoneMatch">A version used to check the version of the resource. This must match the latest version of the resource. (optional)</param>
		/// <param name="snapshotIdentifier">Indicates which snapshot of the database should be queried. (optional)</param>
		/// <returns>Task of RalvoBexSurveySectionResponseStaffTargetAssociation</returns>
		System.Threading.Tasks.Task<RalvoBexSurveySectionResponseStaffTargetAssociation> GetSurveySectionResponseStaffTargetAssociationsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

		/// <summary>
		/// Retrieves a specific resource using the resource&#39;s property values.
		/// </summary>
		/// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
		/// <param name="id">A system generated unique identifier for an existing resource.</param>
		/// <param name="ifNoneMatch">A version used to check the version of the resource. This must match the latest version of the resource. (optional)</param>
		/// <param name="snapshotIdentifier">Indicates which snapshot of the database should be queried. (optional)</param>
		/// <returns>Task of ApiResponse (RalvoBexSurveySectionResponseStaffTargetAssociation)</returns>
		System.Threading.Tasks.Task<ApiResponse<RalvoBexSurveySectionResponseStaffTargetAssociation>> GetSurveySectionResponseStaffTargetAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
		/// <summary>
		/// Retrieves change events for updated natural keys since the last snapshot was taken.
		/// </summary>
		/// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
		/// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
		/// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
		/// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value. (optional)</param>
		/// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value. (optional)</param>
		/// <param name="totalCount">Indicates if a the total number of records should be returned in the headers (X-TotalCount). (optional)</param>
		/// <param name="snapshotIdentifier">Indicates which snapshot of the database should be queried. (optional)</param>
		/// <returns>Task of List&lt;TrackedChangesRalvoBexSurveySectionResponseStaffTargetAssociationKeyChange&gt;</returns>
		System.Threading.Tasks.Task<List<TrackedChangesRalvoBexSurveySectionResponseStaffTargetAssociationKeyChange>> KeyChangesSurveySectionResponseStaffTargetAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

		/// <summary>
		/// Retrieves change events for updated natural keys since the last snapshot was taken.
		/// </summary>
		/// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
		/// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
		/// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
		/// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value. (optional)</param>
		/// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value. (optional)</param>
		/// <param name="totalCount">Indicates if a the total number of records should be returned in the headers (X-TotalCount). (optional)</param>
		/// <param name="snapshotIdentifier">Indicates which snapshot of the database should be queried. (optional)</param>
		/// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexSurveySectionResponseStaffTargetAssociationKeyChange&gt;)</returns>
		System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexSurveySectionResponseStaffTargetAssociationKeyChange>>> KeyChangesSurveySectionResponseStaffTargetAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
		/// <summary>
		/// Creates or updates resources based on the natural key values of the supplied resource.
		/// </summary>
		/// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
		/// <param name="surveySectionResponseStaffTargetAssociation">The JSON representation of the \&quot;staffTargetAssociation\&quot; resource to be created or updated.</param>
		/// <returns>Task of void</returns>
		System.Threading.Tasks.Task PostSurveySectionResponseStaffTargetAssociationAsync(RalvoBexSurveySectionResponseStaffTargetAssociation surveySectionResponseStaffTargetAssociation);

		/// <summary>
		/// Creates or updates resources based on the natural key values of the supplied resource.
		/// </summary>
		/// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
		/// <param name="surveySectionResponseStaffTargetAssociation">The JSON representation of the \&quot;staffTargetAssociation\&quot; resource to be created or updated.</param>
		/// <returns>Task of ApiResponse</returns>
		System.Threading.Tasks.Task<ApiResponse<Object>> PostSurveySectionResponseStaffTargetAssociationAsyncWithHttpInfo(RalvoBexSurveySectionResponseStaffTargetAssociation surveySectionResponseStaffTargetAssociation);
		/// <summary>
		/// Updates or creates a resource based on the resource identifier.
		/// </summary>
		/// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
		/// <param name="id">A system generated unique identifier for an existing resource.</param>
		/// <param name="surveySectionResponseStaffTargetAssociation">The JSON representation of the \&quot;staffTargetAssociation\&quot; resource to be updated.</param>
		/// <param name="ifMatch">Identifies the version of the resource that can be validated when the resource is updated/deleted. (optional)</param>
		/// <returns>Task of void</returns>
		System.Threading.Tasks.Task PutSurveySectionResponseStaffTargetAssociationAsync(string id, RalvoBexSurveySectionResponseStaffTargetAssociation surveySectionResponseStaffTargetAssociation, string ifMatch = null);

		/// <summary>
		/// Updates or creates a resource based on the resource identifier.
		/// </summary>
		/// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
		/// <param name="id">A system generated unique identifier for an existing resource.</param>
		/// <param name="surveySectionResponseStaffTargetAssociation">The JSON representation of the \&quot;staffTargetAssociation\&quot; resource to be updated.</param>
		/// <param name="ifMatch">Identifies the version of the resource that can be validated when the resource is updated/deleted. (optional)</param>
		/// <returns>Task of ApiResponse</returns>
		System.Threading.Tasks.Task<ApiResponse<Object>> PutSurveySectionResponseStaffTargetAssociationAsyncWithHttpInfo(string id, RalvoBexSurveySectionResponseStaffTargetAssociation surveySectionResponseStaffTargetAssociation, string ifMatch = null);
		#endregion Asynchronous Operations
	}
}
