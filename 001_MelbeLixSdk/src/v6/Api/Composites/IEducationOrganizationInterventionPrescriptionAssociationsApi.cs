using System;
using System.Collections.Generic;
using System.Net.Mime;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IEducationOrganizationInterventionPrescriptionAssociationsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch"></param> (optional)
        /// <returns></returns>
        void DeleteEducationOrganizationInterventionPrescriptionAssociationById(string id, string ifMatch = null);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch"></param> (optional)
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> DeleteEducationOrganizationInterventionPrescriptionAssociationByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of items to return in the current response. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on ChangeVersion. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on ChangeVersion. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the \&quot;Total-Count\&quot; header of the response. If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates a snapshot to be used when retrieving the data. (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexEducationOrganizationInterventionPrescriptionAssociationDelete&gt;</returns>
        List<TrackedChangesRalvoBexEducationOrganizationInterventionPrescriptionAssociationDelete> DeletesEducationOrganizationInterventionPrescriptionAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of items to return in the current response. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on ChangeVersion. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on ChangeVersion. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the \&quot;Total-Count\&quot; header of the response. If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates a snapshot to be used when retrieving the data. (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexEducationOrganizationInterventionPrescriptionAssociationDelete&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexEducationOrganizationInterventionPrescriptionAssociationDelete>> DeletesEducationOrganizationInterventionPrescriptionAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of items to return in the current response. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on ChangeVersion. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on ChangeVersion. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the \&quot;Total-Count\&quot; header of the response. If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional)</param>
        /// <param name="educationOrganizationId">Retrieves the resource item referred to by the natural key value. (optional)</param>
        /// <param name="interventionPrescriptionEducationOrganizationId">Retrieves the resource item referred to by the natural key value. (optional)</param>
        /// <param name="interventionPrescriptionIdentificationCode">Retrieves the resource item referred to by the natural key value. (optional)</param>
        /// <param name="beginDate">Retrieves the resource item referred to by the natural key value. (optional)</param>
        /// <param name="endDate">Retrieves the resource item referred to by the natural key value. (optional)</param>
        /// <param name="id">the surrogate identification field (optional)</param>
        /// <param name="snapshotIdentifier">Indicates a snapshot to be used when retrieving the data. (optional)</param>
        /// <returns>List&lt;RalvoBexEducationOrganizationInterventionPrescriptionAssociation&gt;</returns>
        List<RalvoBexEducationOrganizationInterventionPrescriptionAssociation> GetEducationOrganizationInterventionPrescriptionAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationId = null, int? interventionPrescriptionEducationOrganizationId = null, string interventionPrescriptionIdentificationCode = null, DateTime? beginDate = null, DateTime? endDate = null, string id = null, string snapshotIdentifier = null);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of items to return in the current response. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on ChangeVersion. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on ChangeVersion. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the \&quot;Total-Count\&quot; header of the response. If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional)</param>
        /// <param name="educationOrganizationId">Retrieves the resource item referred to by the natural key value. (optional)</param>
        /// <param name="interventionPrescriptionEducationOrganizationId">Retrieves the resource item referred to by the natural key value. (optional)</param>
        /// <param name="interventionPrescriptionIdentificationCode">Retrieves the resource item referred to by the natural key value. (optional)</param>
        /// <param name="beginDate">Retrieves the resource item referred to by the natural key value. (optional)</param>
        /// <param name="endDate">Retrieves the resource item referred to by the natural key value. (optional)</param>
        /// <param name="id">the surrogate identification field (optional)</param>
        /// <param name="snapshotIdentifier">Indicates a snapshot to be used when retrieving the data. (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexEducationOrganizationInterventionPrescriptionAssociation&gt;</returns>
        ApiResponse<List<RalvoBexEducationOrganizationInterventionPrescriptionAssociation>> GetEducationOrganizationInterventionPrescriptionAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationId = null, int? interventionPrescriptionEducationOrganizationId = null, string interventionPrescriptionIdentificationCode = null, DateTime? beginDate = null, DateTime? endDate = null, string id = null, string snapshotIdentifier = null);
        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch"></param> (optional)
        /// <param name="snapshotIdentifier"></param> (optional)
        /// <returns>RalvoBexEducationOrganizationInterventionPrescriptionAssociation</returns>
        RalvoBexEducationOrganizationInterventionPrescriptionAssociation GetEducationOrganizationInterventionPrescriptionAssociationsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch"></param> (optional)
        /// <param name="snapshotIdentifier"></param> (optional)
        /// <returns>ApiResponse of RalvoBexEducationOrganizationInterventionPrescriptionAssociation</returns>
        ApiResponse<RalvoBexEducationOrganizationInterventionPrescriptionAssociation> GetEducationOrganizationInterventionPrescriptionAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of items to return in the current response. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on ChangeVersion. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on ChangeVersion. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the \&quot;Total-Count\&quot; header of the response. If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates a snapshot to be used when retrieving the data. (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexEducationOrganizationInterventionPrescriptionAssociationKeyChange&gt;</returns>
        List<TrackedChangesRalvoBexEducationOrganizationInterventionPrescriptionAssociationKeyChange> KeyChangesEducationOrganizationInterventionPrescriptionAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of items to return in the current response. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on ChangeVersion. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on ChangeVersion. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the \&quot;Total-Count\&quot; header of the response. If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates a snapshot to be used when retrieving the data. (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexEducationOrganizationInterventionPrescriptionAssociationKeyChange&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexEducationOrganizationInterventionPrescriptionAssociationKeyChange>> KeyChangesEducationOrganizationInterventionPrescriptionAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="educationOrganizationInterventionPrescriptionAssociation">The names and other descriptive information about a given education organization intervention prescription association. </param>
        /// <returns></returns>
        void PostEducationOrganizationInterventionPrescriptionAssociation(RalvoBexEducationOrganizationInterventionPrescriptionAssociation educationOrganizationInterventionPrescriptionAssociation);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="educationOrganizationInterventionPrescriptionAssociation">The names and other descriptive information about a given education organization intervention prescription association. </param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> PostEducationOrganizationInterventionPrescriptionAssociationWithHttpInfo(RalvoBexEducationOrganizationInterventionPrescriptionAssociation educationOrganizationInterventionPrescriptionAssociation);
        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="educationOrganizationInterventionPrescriptionAssociation">The names and other descriptive information about a given education organization intervention prescription association. </param>
        /// <param name="ifMatch"></param> (optional)
        /// <returns></returns>
        void PutEducationOrganizationInterventionPrescriptionAssociation(string id, RalvoBexEducationOrganizationInterventionPrescriptionAssociation educationOrganizationInterventionPrescriptionAssociation, string ifMatch = null);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="educationOrganizationInterventionPrescriptionAssociation">The names and other descriptive information about a given education organization intervention prescription association. </param>
        /// <param name="ifMatch"></param> (optional)
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> PutEducationOrganizationInterventionPrescriptionAssociationWithHttpInfo(string id, RalvoBexEducationOrganizationInterventionPrescriptionAssociation educationOrganizationInterventionPrescriptionAssociation, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch"></param> (optional)
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task DeleteEducationOrganizationInterventionPrescriptionAssociationByIdAsync(string id, string ifMatch = null);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch"></param> (optional)
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteEducationOrganizationInterventionPrescriptionAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of items to return in the current response. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on ChangeVersion. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on ChangeVersion. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the \&quot;Total-Count\&quot; header of the response. If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates a snapshot to be used when retrieving the data. (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexEducationOrganizationInterventionPrescriptionAssociationDelete&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexEducationOrganizationInterventionPrescriptionAssociationDelete>> DeletesEducationOrganizationInterventionPrescriptionAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of items to return in the current response. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on ChangeVersion. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on ChangeVersion. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the \&quot;Total-Count\&quot; header of the response. If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates a snapshot to be used when retrieving the data. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexEducationOrganizationInterventionPrescriptionAssociationDelete&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexEducationOrganizationInterventionPrescriptionAssociationDelete>>> DeletesEducationOrganizationInterventionPrescriptionAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of items to return in the current response. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on ChangeVersion. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on ChangeVersion. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the \&quot;Total-Count\&quot; header of the response. If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional)</param>
        /// <param name="educationOrganizationId">Retrieves the resource item referred to by the natural key value. (optional)</param>
        /// <param name="interventionPrescriptionEducationOrganizationId">Retrieves the resource item referred to by the natural key value. (optional)</param>
        /// <param name="interventionPrescriptionIdentificationCode">Retrieves the resource item referred to by the natural key value. (optional)</param>
        /// <param name="beginDate">Retrieves the resource item referred to by the natural key value. (optional)</param>
        /// <param name="endDate">Retrieves the resource item referred to by the natural key value. (optional)</param>
        /// <param name="id">the surrogate identification field (optional)</param>
        /// <param name="snapshotIdentifier">Indicates a snapshot to be used when retrieving the data. (optional)</param>
        /// <returns>Task of List&lt;RalvoBexEducationOrganizationInterventionPrescriptionAssociation&gt;</returns>
        System.Threading.Tasks.Task<List<RalvoBexEducationOrganizationInterventionPrescriptionAssociation>> GetEducationOrganizationInterventionPrescriptionAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationId = null, int? interventionPrescriptionEducationOrganizationId = null, string interventionPrescriptionIdentificationCode = null, DateTime? beginDate = null, DateTime? endDate = null, string id = null, string snapshotIdentifier = null);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of items to return in the current response. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on ChangeVersion. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on ChangeVersion. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the \&quot;Total-Count\&quot; header of the response. If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional)</param>
        /// <param name="educationOrganizationId">Retrieves the resource item referred to by the natural key value. (optional)</param>
        /// <param name="interventionPrescriptionEducationOrganizationId">Retrieves the resource item referred to by the natural key value. (optional)</param>
        /// <param name="interventionPrescriptionIdentificationCode">Retrieves the resource item referred to by the natural key value. (optional)</param>
        /// <param name="beginDate">Retrieves the resource item referred to by the natural key value. (optional)</param>
        /// <param name="endDate">Retrieves the resource item referred to by the natural key value. (optional)</param>
        /// <param name="id">the surrogate identification field (optional)</param>
        /// <param name="snapshotIdentifier">Indicates a snapshot to be used when retrieving the data. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexEducationOrganizationInterventionPrescriptionAssociation&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexEducationOrganizationInterventionPrescriptionAssociation>>> GetEducationOrganizationInterventionPrescriptionAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationId = null, int? interventionPrescriptionEducationOrganizationId = null, string interventionPrescriptionIdentificationCode = null, DateTime? beginDate = null, DateTime? endDate = null, string id = null, string snapshotIdentifier = null);
        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch"></param> (optional)
        /// <param name="snapshotIdentifier"></param> (optional)
        /// <returns>Task of RalvoBexEducationOrganizationInterventionPrescriptionAssociation</returns>
        System.Threading.Tasks.Task<RalvoBexEducationOrganizationInterventionPrescriptionAssociation> GetEducationOrganizationInterventionPrescriptionAssociationsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch"></param> (optional)
        /// <param name="snapshotIdentifier"></param> (optional)
        /// <returns>Task of ApiResponse (RalvoBexEducationOrganizationInterventionPrescriptionAssociation)</returns>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexEducationOrganizationInterventionPrescriptionAssociation>> GetEducationOrganizationInterventionPrescriptionAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of items to return in the current response. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on ChangeVersion. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on ChangeVersion. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the \&quot;Total-Count\&quot; header of the response. If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates a snapshot to be used when retrieving the data. (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexEducationOrganizationInterventionPrescriptionAssociationKeyChange&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexEducationOrganizationInterventionPrescriptionAssociationKeyChange>> KeyChangesEducationOrganizationInterventionPrescriptionAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of items to return in the current response. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on ChangeVersion. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on ChangeVersion. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the \&quot;Total-Count\&quot; header of the response. If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates a snapshot to be used when retrieving the data. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexEducationOrganizationInterventionPrescriptionAssociationKeyChange&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexEducationOrganizationInterventionPrescriptionAssociationKeyChange>>> KeyChangesEducationOrganizationInterventionPrescriptionAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="educationOrganizationInterventionPrescriptionAssociation">The names and other descriptive information about a given education organization intervention prescription association. </param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PostEducationOrganizationInterventionPrescriptionAssociationAsync(RalvoBexEducationOrganizationInterventionPrescriptionAssociation educationOrganizationInterventionPrescriptionAssociation);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="educationOrganizationInterventionPrescriptionAssociation">The names and other descriptive information about a given education organization intervention prescription association. </param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<object>> PostEducationOrganizationInterventionPrescriptionAssociationAsyncWithHttpInfo(RalvoBexEducationOrganizationInterventionPrescriptionAssociation educationOrganizationInterventionPrescriptionAssociation);
        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="educationOrganizationInterventionPrescriptionAssociation">The names and other descriptive information about a given education organization intervention prescription association. </param>
        /// <param name="ifMatch"></param> (optional)
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PutEducationOrganizationInterventionPrescriptionAssociationAsync(string id, RalvoBexEducationOrganizationInterventionPrescriptionAssociation educationOrganizationInterventionPrescriptionAssociation, string ifMatch = null);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="educationOrganizationInterventionPrescriptionAssociation">The names and other descriptive information about a given education organization intervention prescription association. </param>
        /// <param name="ifMatch"></param> (optional)
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<object>> PutEducationOrganizationInterventionPrescriptionAssociationAsyncWithHttpInfo(string id, RalvoBexEducationOrganizationInterventionPrescriptionAssociation educationOrganizationInterventionPrescriptionAssociation, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
