using System.Collections.Generic;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Resources;
using System;

namespace MelbeLix.Sdk.v6.Api.Resources
{
	/// <summary>
	/// Represents a collection of functions to interact with the API endpoints
	/// </summary>
	public interface ISurveySectionResponseEducationOrganizationTargetAssociationsApi : IApiAccessor
  {
		#region Synchronous Operations
		/// <summary>
		/// Deletes an existing resource using the resource identifier.
		/// </summary>
		/// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
		/// <param name="id">A system generated unique identifier for an existing resource.</param>
		/// <param name="ifMatch">Identifies the version of the resource that can be validated when the resource is updated/deleted. (optional)</param>
		/// <returns></returns>
		void DeleteSurveySectionResponseEducationOrganizationTargetAssociationById(string id, string ifMatch = null);

		/// <summary>
		/// Deletes an existing resource using the resource identifier.
		/// </summary>
		/// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
		/// <param name="id">A system generated unique identifier for an existing resource.</param>
		/// <param name="ifMatch">Identifies the version of the resource that can be validated when the resource is updated/deleted. (optional)</param>
		/// <returns>ApiResponse of Object(void)</returns>
		ApiResponse<Object> DeleteSurveySectionResponseEducationOrganizationTargetAssociationByIdWithHttpInfo(string id, string ifMatch = null);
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
		/// <returns>List&lt;TrackedChangesRalvoBexSurveySectionResponseEducationOrganizationTargetAssociationDelete&gt;</returns>
		List<TrackedChangesRalvoBexSurveySectionResponseEducationOrganizationTargetAssociationDelete> DeletesSurveySectionResponseEducationOrganizationTargetAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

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
		/// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexSurveySectionResponseEducationOrganizationTargetAssociationDelete&gt;</returns>
		ApiResponse<List<TrackedChangesRalvoBexSurveySectionResponseEducationOrganizationTargetAssociationDelete>> DeletesSurveySectionResponseEducationOrganizationTargetAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
		/// <summary>
		/// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
		/// </summary>
		/// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
		/// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
		/// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
		/// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value. (optional)</param>
		/// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value. (optional)</param>
		/// <param name="totalCount">Indicates if a the total number of records should be returned in the headers (X-TotalCount). (optional)</param>
		/// <param name="educationOrganizationId">(optional)</param>
		/// <param name="_namespace">Namespace (optional)</param>
		/// <param name="surveyIdentifier">What survey contains this response. (optional)</param>
		/// <param name="surveyResponseIdentifier">The identifier for this response. (optional)</param>
		/// <param name="surveySectionTitle">(optional)</param>
		/// <param name="id">(optional)</param>
		/// <param name="snapshotIdentifier">Indicates which snapshot of the database should be queried. (optional)</param>
		/// <returns>List&lt;RalvoBexSurveySectionResponseEducationOrganizationTargetAssociation&gt;</returns>
		List<RalvoBexSurveySectionResponseEducationOrganizationTargetAssociation> GetSurveySectionResponseEducationOrganizationTargetAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationId = null, string _namespace = null, string surveyIdentifier = null, string surveyResponseIdentifier = null, string surveySectionTitle = null, string id = null, string snapshotIdentifier = null);

		/// <summary>
		/// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
		/// </summary>
		/// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
		/// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
		/// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
		/// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value. (optional)</param>
		/// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value. (optional)</param>
		/// <param name="totalCount">Indicates if a the total number of records should be returned in the headers (X-TotalCount). (optional)</param>
		/// <param name="educationOrganizationId">(optional)</param>
		/// <param name="_namespace">Namespace (optional)</param>
		/// <param name="surveyIdentifier">What survey contains this response. (optional)</param>
		/// <param name="surveyResponseIdentifier">The identifier for this response. (optional)</param>
		/// <param name="surveySectionTitle">(optional)</param>
		/// <param name="id">(optional)</param>
		/// <param name="snapshotIdentifier">Indicates which snapshot of the database should be queried. (optional)</param>
		/// <returns>ApiResponse of List&lt;RalvoBexSurveySectionResponseEducationOrganizationTargetAssociation&gt;</returns>
		ApiResponse<List<RalvoBexSurveySectionResponseEducationOrganizationTargetAssociation>> GetSurveySectionResponseEducationOrganizationTargetAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationId = null, string _namespace = null, string surveyIdentifier = null, string surveyResponseIdentifier = null, string surveySectionTitle = null, string id = null, string snapshotIdentifier = null);
		/// <summary>
		/// Retrieves a specific resource using the resource&#39;s property values.
		/// </summary>
		/// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
		/// <param name="id">A system generated unique identifier for an existing resource.</param>
		/// <param name="ifNoneMatch">A version used to check the version of the resource. This must match the latest version of the resource. (optional)</param>
		/// <param name="snapshotIdentifier">Indicates which snapshot of the database should be queried. (optional)</param>
		/// <returns>RalvoBexSurveySectionResponseEducationOrganizationTargetAssociation</returns>
		RalvoBexSurveySectionResponseEducationOrganizationTargetAssociation GetSurveySectionResponseEducationOrganizationTargetAssociationsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

		/// <summary>
		/// Retrieves a specific resource using the resource&#39;s property values.
		/// </summary>
		/// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
		/// <param name="id">A system generated unique identifier for an existing resource.</param>
		/// <param name="ifNoneMatch">A version used to check the version of the resource. This must match the latest version of the resource. (optional)</param>
		/// <param name="snapshotIdentifier">Indicates which snapshot of the database should be queried. (optional)</param>
		/// <returns>ApiResponse of RalvoBexSurveySectionResponseEducationOrganizationTargetAssociation</returns>
		ApiResponse<RalvoBexSurveySectionResponseEducationOrganizationTargetAssociation> GetSurveySectionResponseEducationOrganizationTargetAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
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
		/// <returns>List&lt;TrackedChangesRalvoBexSurveySectionResponseEducationOrganizationTargetAssociationKeyChange&gt;</returns>
		List<TrackedChangesRalvoBexSurveySectionResponseEducationOrganizationTargetAssociationKeyChange> KeyChangesSurveySectionResponseEducationOrganizationTargetAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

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
		/// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexSurveySectionResponseEducationOrganizationTargetAssociationKeyChange&gt;</returns>
		ApiResponse<List<TrackedChangesRalvoBexSurveySectionResponseEducationOrganizationTargetAssociationKeyChange>> KeyChangesSurveySectionResponseEducationOrganizationTargetAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
		/// <summary>
		/// Creates or updates resources based on the natural key values of the supplied resource.
		/// </summary>
		/// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
		/// <param name="surveySectionResponseEducationOrganizationTargetAssociation">The JSON representation of the \&quot;educationOrganizationTargetAssociation\&quot; resource to be created or updated.</param>
		/// <returns></returns>
		void PostSurveySectionResponseEducationOrganizationTargetAssociation(RalvoBexSurveySectionResponseEducationOrganizationTargetAssociation surveySectionResponseEducationOrganizationTargetAssociation);

		/// <summary>
		/// Creates or updates resources based on the natural key values of the supplied resource.
		/// </summary>
		/// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
		/// <param name="surveySectionResponseEducationOrganizationTargetAssociation">The JSON representation of the \&quot;educationOrganizationTargetAssociation\&quot; resource to be created or updated.</param>
		/// <returns>ApiResponse of Object(void)</returns>
		ApiResponse<Object> PostSurveySectionResponseEducationOrganizationTargetAssociationWithHttpInfo(RalvoBexSurveySectionResponseEducationOrganizationTargetAssociation surveySectionResponseEducationOrganizationTargetAssociation);
		/// <summary>
		/// Updates or creates a resource based on the resource identifier.
		/// </summary>
		/// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
		/// <param name="id">A system generated unique identifier for an existing resource.</param>
		/// <param name="surveySectionResponseEducationOrganizationTargetAssociation">The JSON representation of the \&quot;educationOrganizationTargetAssociation\&quot; resource to be updated.</param>
		/// <param name="ifMatch">Identifies the version of the resource that can be validated when the resource is updated/deleted. (optional)</param>
		/// <returns></returns>
		void PutSurveySectionResponseEducationOrganizationTargetAssociation(string id, RalvoBexSurveySectionResponseEducationOrganizationTargetAssociation surveySectionResponseEducationOrganizationTargetAssociation, string ifMatch = null);

		/// <summary>
		/// Updates or creates a resource based on the resource identifier.
		/// </summary>
		/// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
		/// <param name="id">A system generated unique identifier for an existing resource.</param>
		/// <param name="surveySectionResponseEducationOrganizationTargetAssociation">The JSON representation of the \&quot;educationOrganizationTargetAssociation\&quot; resource to be updated.</param>
		/// <param name="ifMatch">Identifies the version of the resource that can be validated when the resource is updated/deleted. (optional)</param>
		/// <returns>ApiResponse of Object(void)</returns>
		ApiResponse<Object> PutSurveySectionResponseEducationOrganizationTargetAssociationWithHttpInfo(string id, RalvoBexSurveySectionResponseEducationOrganizationTargetAssociation surveySectionResponseEducationOrganizationTargetAssociation, string ifMatch = null);
		#endregion Synchronous Operations
		#region Asynchronous Operations
		/// <summary>
		/// Deletes an existing resource using the resource identifier.
		/// </summary>
		/// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
		/// <param name="id">A system generated unique identifier for an existing resource.</param>
		/// <param name="ifMatch">Identifies the version of the resource that can be validated when the resource is updated/deleted. (optional)</param>
		/// <returns>Task of void</returns>
		System.Threading.Tasks.Task DeleteSurveySectionResponseEducationOrganizationTargetAssociationByIdAsync(string id, string ifMatch = null);

		/// <summary>
		/// Deletes an existing resource using the resource identifier.
		/// </summary>
		/// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
		/// <param name="id">A system generated unique identifier for an existing resource.</param>
		/// <param name="ifMatch">Identifies the version of the resource that can be validated when the resource is updated/deleted. (optional)</param>
		/// <returns>Task of ApiResponse</returns>
		System.Threading.Tasks.Task<ApiResponse<Object>> DeleteSurveySectionResponseEducationOrganizationTargetAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null);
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
		/// <returns>Task of List&lt;TrackedChangesRalvoBexSurveySectionResponseEducationOrganizationTargetAssociationDelete&gt;</returns>
		System.Threading.Tasks.Task<List<TrackedChangesRalvoBexSurveySectionResponseEducationOrganizationTargetAssociationDelete>> DeletesSurveySectionResponseEducationOrganizationTargetAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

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
		/// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexSurveySectionResponseEducationOrganizationTargetAssociationDelete&gt;)</returns>
		System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexSurveySectionResponseEducationOrganizationTargetAssociationDelete>>> DeletesSurveySectionResponseEducationOrganizationTargetAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
		/// <summary>
		/// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
		/// </summary>
		/// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
		/// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
		/// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
		/// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value. (optional)</param>
		/// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value. (optional)</param>
		/// <param name="totalCount">Indicates if a the total number of records should be returned in the headers (X-TotalCount). (optional)</param>
		/// <param name="educationOrganizationId">(optional)</param>
		/// <param name="_namespace">Namespace (optional)</param>
		/// <param name="surveyIdentifier">What survey contains this response. (optional)</param>
		/// <param name="surveyResponseIdentifier">The identifier for this response. (optional)</param>
		/// <param name="surveySectionTitle">(optional)</param>
		/// <param name="id">(optional)</param>
		/// <param name="snapshotIdentifier">Indicates which snapshot of the database should be queried. (optional)</param>
		/// <returns>Task of List&lt;RalvoBexSurveySectionResponseEducationOrganizationTargetAssociation&gt;</returns>
		System.Threading.Tasks.Task<List<RalvoBexSurveySectionResponseEducationOrganizationTargetAssociation>> GetSurveySectionResponseEducationOrganizationTargetAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationId = null, string _namespace = null, string surveyIdentifier = null, string surveyResponseIdentifier = null, string surveySectionTitle = null, string id = null, string snapshotIdentifier = null);

		/// <summary>
		/// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
		/// </summary>
		/// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
		/// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
		/// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
		/// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value. (optional)</param>
		/// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value. (optional)</param>
		/// <param name="totalCount">Indicates if a the total number of records should be returned in the headers (X-TotalCount). (optional)</param>
		/// <param name="educationOrganizationId">(optional)</param>
		/// <param name="_namespace">Namespace (optional)</param>
		/// <param name="surveyIdentifier">What survey contains this response. (optional)</param>
		/// <param name="surveyResponseIdentifier">The identifier for this response. (optional)</param>
		/// <param name="surveySectionTitle">(optional)</param>
		/// <param name="id">(optional)</param>
		/// <param name="snapshotIdentifier">Indicates which snapshot of the database should be queried. (optional)</param>
		/// <returns>Task of ApiResponse (List&lt;RalvoBexSurveySectionResponseEducationOrganizationTargetAssociation&gt;)</returns>
		System.Threading.Tasks.Task<ApiResponse<List<RalvoBexSurveySectionResponseEducationOrganizationTargetAssociation>>> GetSurveySectionResponseEducationOrganizationTargetAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationId = null, string _namespace = null, string surveyIdentifier = null, string surveyResponseIdentifier = null, string surveySectionTitle = null, string id = null, string snapshotIdentifier = null);
		/// <summary>
		/// Retrieves a specific resource using the resource&#39;s property values.
		/// </summary>
		/// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
		/// <param name="id">A system generated unique identifier for an existing resource.</param>
		/// <param name="ifNoneMatch">A version used to check the version of the resource. This must match the latest version of the resource. (optional)</param>
		/// <param name="snapshotIdentifier">Indicates which snapshot of the database should be queried. (optional)</param>
		/// <returns>Task of RalvoBexSurveySectionResponseEducationOrganizationTargetAssociation</returns>
		System.Threading.Tasks.Task<RalvoBexSurveySectionResponseEducationOrganizationTargetAssociation> GetSurveySectionResponseEducationOrganizationTargetAssociationsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

		/// <summary>
		/// Retrieves a specific resource using the resource&#39;s property values.
		/// </summary>
		/// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
		/// <param name="id">A system generated unique identifier for an existing resource.</param>
		/// <param name="ifNoneMatch">A version used to check the version of the resource. This must match the latest version of the resource. (optional)</param>
		/// <param name="snapshotIdentifier">Indicates which snapshot of the database should be queried. (optional)</param>
		/// <returns>Task of ApiResponse (RalvoBexSurveySectionResponseEducationOrganizationTargetAssociation)</returns>
		System.Threading.Tasks.Task<ApiResponse<RalvoBexSurveySectionResponseEducationOrganizationTargetAssociation>> GetSurveySectionResponseEducationOrganizationTargetAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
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
		/// <returns>Task of List&lt;TrackedChangesRalvoBexSurveySectionResponseEducationOrganizationTargetAssociationKeyChange&gt;</returns>
		System.Threading.Tasks.Task<List<TrackedChangesRalvoBexSurveySectionResponseEducationOrganizationTargetAssociationKeyChange>> KeyChangesSurveySectionResponseEducationOrganizationTargetAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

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
		/// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexSurveySectionResponseEducationOrganizationTargetAssociationKeyChange&gt;)</returns>
		System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexSurveySectionResponseEducationOrganizationTargetAssociationKeyChange>>> KeyChangesSurveySectionResponseEducationOrganizationTargetAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
		/// <summary>
		/// Creates or updates resources based on the natural key values of the supplied resource.
		/// </summary>
		/// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
		/// <param name="surveySectionResponseEducationOrganizationTargetAssociation">The JSON representation of the \&quot;educationOrganizationTargetAssociation\&quot; resource to be created or updated.</param>
		/// <returns>Task of void</returns>
		System.Threading.Tasks.Task PostSurveySectionResponseEducationOrganizationTargetAssociationAsync(RalvoBexSurveySectionResponseEducationOrganizationTargetAssociation surveySectionResponseEducationOrganizationTargetAssociation);

		/// <summary>
		/// Creates or updates resources based on the natural key values of the supplied resource.
		/// </summary>
		/// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
		/// <param name="surveySectionResponseEducationOrganizationTargetAssociation">The JSON representation of the \&quot;educationOrganizationTargetAssociation\&quot; resource to be created or updated.</param>
		/// <returns>Task of ApiResponse</returns>
		System.Threading.Tasks.Task<ApiResponse<Object>> PostSurveySectionResponseEducationOrganizationTargetAssociationAsyncWithHttpInfo(RalvoBexSurveySectionResponseEducationOrganizationTargetAssociation surveySectionResponseEducationOrganizationTargetAssociation);
		/// <summary>
		/// Updates or creates a resource based on the resource identifier.
		/// </summary>
		/// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
		/// <param name="id">A system generated unique identifier for an existing resource.</param>
		/// <param name="surveySectionResponseEducationOrganizationTargetAssociation">The JSON representation of the \&quot;educationOrganizationTargetAssociation\&quot; resource to be updated.</param>
		/// <param name="ifMatch">Identifies the version of the resource that can be validated when the resource is updated/deleted. (optional)</param>
		/// <returns>Task of void</returns>
		System.Threading.Tasks.Task PutSurveySectionResponseEducationOrganizationTargetAssociationAsync(string id, RalvoBexSurveySectionResponseEducationOrganizationTargetAssociation surveySectionResponseEducationOrganizationTargetAssociation, string ifMatch = null);

		/// <summary>
		/// Updates or creates a resource based on the resource identifier.
		/// </summary>
		/// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
		/// <param name="id">A system generated unique identifier for an existing resource.</param>
		/// <param name="surveySectionResponseEducationOrganizationTargetAssociation">The JSON representation of the \&quot;educationOrganizationTargetAssociation\&quot; resource to be updated.</param>
		/// <param name="ifMatch">Identifies the version of the resource that can be validated when the resource is updated/deleted. (optional)</param>
		/// <returns>Task of ApiResponse</returns>
		System.Threading.Tasks.Task<ApiResponse<Object>> PutSurveySectionResponseEducationOrganizationTargetAssociationAsyncWithHttpInfo(string id, RalvoBexSurveySectionResponseEducationOrganizationTargetAssociation surveySectionResponseEducationOrganizationTargetAssociation, string ifMatch = null);
		#endregion Asynchronous Operations
	}
}
