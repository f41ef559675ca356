using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Resources;

namespace MelbeLix.Sdk.Api.Resources
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public partial interface IInterventionPrescriptionsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns></returns>
        void DeleteInterventionPrescriptionById (string id, string ifMatch = null);

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> DeleteInterventionPrescriptionByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Retrieves deleted resources based on change version...
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"></param>
        /// <param name="minChangeVersion"></param>
        /// <param name="maxChangeVersion"></param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response.  If set to false, &#x27;Total-Count&#x27; header will not be provided.</param>
        /// <param name="useSnapshot"></param>
        /// <returns>List&lt;TrackedChangesRalvoBexInterventionPrescriptionDelete&gt;</returns>
        List<TrackedChangesRalvoBexInterventionPrescriptionDelete> DeletesInterventionPrescriptions (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves deleted resources based on change version...
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"></param>
        /// <param name="minChangeVersion"></param>
        /// <param name="maxChangeVersion"></param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response.  If set to false, &#x27;Total-Count&#x27; header will not be provided.</param>
        /// <param name="useSnapshot"></param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexInterventionPrescriptionDelete&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexInterventionPrescriptionDelete>> DeletesInterventionPrescriptionsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Retrieves specific resources using the resource&#x27;s property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="pageToken">&lt;em style&#x3D;\&quot;color: red; border: 1px solid gray; padding: 6px; text-transform: uppercase\&quot;&gt;&lt;span class&#x3D;\&quot;fa fa-exclamation-circle\&quot;&gt;&lt;/span&gt; WARNING! &lt;em style&#x3D;\&quot;text-transform:none\&quot;&gt;API Teams can force this parameter to be disabled. If this parameter is disabled and you supply it, you may get unexpected behavior or errors. &lt;/em&gt;&lt;/em&gt; A token encoding hidden offset and pageSize instructions. (optional)</param>
        /// <param name="pageSize">&lt;em style&#x3D;\&quot;color: red; border: 1px solid gray; padding: 6px; text-transform: uppercase\&quot;&gt;&lt;span class&#x3D;\&quot;fa fa-exclamation-circle\&quot;&gt;&lt;/span&gt; WARNING! &lt;em style&#x3D;\&quot;text-transform:none\&quot;&gt;API Teams can force this parameter to be disabled. If this parameter is disabled and you supply it, you may get unexpected behavior or errors. &lt;/em&gt;&lt;/em&gt; Indicates the maximum number of items per page. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding version. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding version. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response.  If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional, default to false)</param>
        /// <param name="interventionPrescriptionIdentificationCode">A unique number or alphanumeric code assigned to an instance of Intervention Prescription.</param>
        /// <param name="educationOrganizationId">The identifier assigned to an education organization.</param>
        /// <param name="deliveryMethodDescriptor">(Entity) InterventionPrescriptionDeliveryMethodDescriptor</param>
        /// <param name="interventionClassDescriptor">(Entity) InterventionClassDescriptor</param>
        /// <param name="id"> (optional)</param>
        /// <param name="maxDosage">Maximum number of doses administered.</param>
        /// <param name="minDosage">Minimum number of doses administered.</param>
        /// <param name="_namespace"> (optional)</param>
        /// <param name="useSnapshot"></param>
        /// <returns>List&lt;RalvoBexInterventionPrescription&gt;</returns>
        List<RalvoBexInterventionPrescription> GetInterventionPrescriptions (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string interventionPrescriptionIdentificationCode = null, long? educationOrganizationId = null, string deliveryMethodDescriptor = null, string interventionClassDescriptor = null, string id = null, int? maxDosage = null, int? minDosage = null, string _namespace = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves specific resources using the resource&#x27;s property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="pageToken">&lt;em style&#x3D;\&quot;color: red; border: 1px solid gray; padding: 6px; text-transform: uppercase\&quot;&gt;&lt;span class&#x3D;\&quot;fa fa-exclamation-circle\&quot;&gt;&lt;/span&gt; WARNING! &lt;em style&#x3D;\&quot;text-transform:none\&quot;&gt;API Teams can force this parameter to be disabled. If this parameter is disabled and you supply it, you may get unexpected behavior or errors. &lt;/em&gt;&lt;/em&gt; A token encoding hidden offset and pageSize instructions. (optional)</param>
        /// <param name="pageSize">&lt;em style&#x3D;\&quot;color: red; border: 1px solid gray; padding: 6px; text-transform: uppercase\&quot;&gt;&lt;span class&#x3D;\&quot;fa fa-exclamation-circle\&quot;&gt;&lt;/span&gt; WARNING! &lt;em style&#x3D;\&quot;text-transform:none\&quot;&gt;API Teams can force this parameter to be disabled. If this parameter is disabled and you supply it, you may get unexpected behavior or errors. &lt;/em&gt;&lt;/em&gt; Indicates the maximum number of items per page. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding version. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding version. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response.  If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional, default to false)</param>
        /// <param name="interventionPrescriptionIdentificationCode">A unique number or alphanumeric code assigned to an instance of Intervention Prescription.</param>
        /// <param name="educationOrganizationId">The identifier assigned to an education organization.</param>
        /// <param name="deliveryMethodDescriptor">(Entity) InterventionPrescriptionDeliveryMethodDescriptor</param>
        /// <param name="interventionClassDescriptor">(Entity) InterventionClassDescriptor</param>
        /// <param name="id"> (optional)</param>
        /// <param name="maxDosage">Maximum number of doses administered.</param>
        /// <param name="minDosage">Minimum number of doses administered.</param>
        /// <param name="_namespace"> (optional)</param>
        /// <param name="useSnapshot"></param>
        /// <returns>ApiResponse of List&lt;RalvoBexInterventionPrescription&gt;</returns>
        ApiResponse<List<RalvoBexInterventionPrescription>> GetInterventionPrescriptionsWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string interventionPrescriptionIdentificationCode = null, long? educationOrganizationId = null, string deliveryMethodDescriptor = null, string interventionClassDescriptor = null, string id = null, int? maxDosage = null, int? minDosage = null, string _namespace = null, bool? useSnapshot = null);
        /// <summary>
        /// Retrieves a specific resource using the resource&#x27;s identifier (using the \&quot;Get\&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent unnecessary data transfer when the client already has the correct representation. </param>
        /// <param name="useSnapshot"></param>
        /// <returns>RalvoBexInterventionPrescription</returns>
        RalvoBexInterventionPrescription GetInterventionPrescriptionsById (string id, string ifNoneMatch = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves a specific resource using the resource&#x27;s identifier (using the \&quot;Get\&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent unnecessary data transfer when the client already has the correct representation. </param>
        /// <param name="useSnapshot"></param>
        /// <returns>ApiResponse of RalvoBexInterventionPrescription</returns>
        ApiResponse<RalvoBexInterventionPrescription> GetInterventionPrescriptionsByIdWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Gets the unique prescriptiom combinations within the period provided as minChangeVersion and maxChangeVersion.  If insufficient dates are provided, then the unique prescription combinations for everything available will be returned.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number"> (optional, default to 0)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding version. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding version. (optional)</param>
        /// <param name="interventionPrescriptionIdentificationCode">A unique number or alphanumeric code assigned to an instance of Intervention Prescription.</param>
        /// <param name="educationOrganizationId">The identifier assigned to an education organization.</param>
        /// <param name="deliveryMethodDescriptor">(Entity) InterventionPrescriptionDeliveryMethodDescriptor</param>
        /// <param name="interventionClassDescriptor">(Entity) InterventionClassDescriptor</param>
        /// <param name="id"> (optional)</param>
        /// <param name="maxDosage">Maximum number of doses administered.</param>
        /// <param name="minDosage">Minimum number of doses administered.</param>
        /// <param name="_namespace"> (optional)</param>
        /// <param name="useSnapshot"></param>
        /// <returns>InlineResponse200</returns>
        InlineResponse200 GetInterventionPrescriptionsPartitions (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string interventionPrescriptionIdentificationCode = null, long? educationOrganizationId = null, string deliveryMethodDescriptor = null, string interventionClassDescriptor = null, string id = null, int? maxDosage = null, int? minDosage = null, string _namespace = null, bool? useSnapshot = null);

        /// <summary>
        /// Gets the unique prescriptiom combinations within the period provided as minChangeVersion and maxChangeVersion.  If insufficient dates are provided, then the unique prescription combinations for everything available will be returned.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number"> (optional, default to 0)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding version. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding version. (optional)</param>
        /// <param name="interventionPrescriptionIdentificationCode">A unique number or alphanumeric code assigned to an instance of Intervention Prescription.</param>
        /// <param name="educationOrganizationId">The identifier assigned to an education organization.</param>
        /// <param name="deliveryMethodDescriptor">(Entity) InterventionPrescriptionDeliveryMethodDescriptor</param>
        /// <param name="interventionClassDescriptor">(Entity) InterventionClassDescriptor</param>
        /// <param name="id"> (optional)</param>
        /// <param name="maxDosage">Maximum number of doses administered.</param>
        /// <param name="minDosage">Minimum number of doses administered.</param>
        /// <param name="_namespace"> (optional)</param>
        /// <param name="useSnapshot"></param>
        /// <returns>ApiResponse of InlineResponse200</returns>
        ApiResponse<InlineResponse200> GetInterventionPrescriptionsPartitionsWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string interventionPrescriptionIdentificationCode = null, long? educationOrganizationId = null, string deliveryMethodDescriptor = null, string interventionClassDescriptor = null, string id = null, int? maxDosage = null, int? minDosage = null, string _namespace = null, bool? useSnapshot = null);
        /// <summary>
        /// Retrieves changes to resources versions of each resource.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"></param>
        /// <param name="minChangeVersion"></param>
        /// <param name="maxChangeVersion"></param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response.  If set to false, &#x27;Total-Count&#x27; header will not be provided.</param>
        /// <param name="useSnapshot"></param>
        /// <returns>List&lt;TrackedChangesRalvoBexInterventionPrescriptionKeyChange&gt;</returns>
        List<TrackedChangesRalvoBexInterventionPrescriptionKeyChange> KeyChangesInterventionPrescriptions (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves changes to resources versions of each resource.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"></param>
        /// <param name="minChangeVersion"></param>
        /// <param name="maxChangeVersion"></param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response.  If set to false, &#x27;Total-Count&#x27; header will not be provided.</param>
        /// <param name="useSnapshot"></param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexInterventionPrescriptionKeyChange&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexInterventionPrescriptionKeyChange>> KeyChangesInterventionPrescriptionsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="interventionPrescription">The JSON representation of the \&quot;interventionPrescription\&quot; resource to be created or updated.</param>
        /// <returns></returns>
        void PostInterventionPrescription (RalvoBexInterventionPrescription interventionPrescription);

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="interventionPrescription">The JSON representation of the \&quot;interventionPrescription\&quot; resource to be created or updated.</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PostInterventionPrescriptionWithHttpInfo (RalvoBexInterventionPrescription interventionPrescription);
        /// <summary>
        /// Updates/replaces an existing resource identified by the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="interventionPrescription">The JSON representation of the \&quot;interventionPrescription\&quot; resource to be created or updated.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns></returns>
        void PutInterventionPrescription (string id, RalvoBexInterventionPrescription interventionPrescription, string ifMatch = null);

        /// <summary>
        /// Updates/replaces an existing resource identified by the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="interventionPrescription">The JSON representation of the \&quot;interventionPrescription\&quot; resource to be created or updated.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PutInterventionPrescriptionWithHttpInfo (string id, RalvoBexInterventionPrescription interventionPrescription, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task DeleteInterventionPrescriptionByIdAsync (string id, string ifMatch = null);

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteInterventionPrescriptionByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Retrieves deleted resources based on change version...
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"></param>
        /// <param name="minChangeVersion"></param>
        /// <param name="maxChangeVersion"></param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response.  If set to false, &#x27;Total-Count&#x27; header will not be provided.</param>
        /// <param name="useSnapshot"></param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexInterventionPrescriptionDelete&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexInterventionPrescriptionDelete>> DeletesInterventionPrescriptionsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves deleted resources based on change version...
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"></param>
        /// <param name="minChangeVersion"></param>
        /// <param name="maxChangeVersion"></param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response.  If set to false, &#x27;Total-Count&#x27; header will not be provided.</param>
        /// <param name="useSnapshot"></param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexInterventionPrescriptionDelete&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexInterventionPrescriptionDelete>>> DeletesInterventionPrescriptionsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Retrieves specific resources using the resource&#x27;s property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="pageToken">A token encoding hidden offset and pageSize instructions. (optional)</param>
        /// <param name="pageSize">Indicates the maximum number of items per page. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding version. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding version. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response.  If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional, default to false)</param>
        /// <param name="interventionPrescriptionIdentificationCode">A unique number or alphanumeric code assigned to an instance of Intervention Prescription.</param>
        /// <param name="educationOrganizationId">The identifier assigned to an education organization.</param>
        /// <param name="deliveryMethodDescriptor">(Entity) InterventionPrescriptionDeliveryMethodDescriptor</param>
        /// <param name="interventionClassDescriptor">(Entity) InterventionClassDescriptor</param>
        /// <param name="id"> (optional)</param>
        /// <param name="maxDosage">Maximum number of doses administered.</param>
        /// <param name="minDosage">Minimum number of doses administered.</param>
        /// <param name="_namespace"> (optional)</param>
        /// <param name="useSnapshot"></param>
        /// <returns>Task of List&lt;RalvoBexInterventionPrescription&gt;</returns>
        System.Threading.Tasks.Task<List<RalvoBexInterventionPrescription>> GetInterventionPrescriptionsAsync (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string interventionPrescriptionIdentificationCode = null, long? educationOrganizationId = null, string deliveryMethodDescriptor = null, string interventionClassDescriptor = null, string id = null, int? maxDosage = null, int? minDosage = null, string _namespace = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves specific resources using the resource&#x27;s property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="pageToken">A token encoding hidden offset and pageSize instructions. (optional)</param>
        /// <param name="pageSize">Indicates the maximum number of items per page. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding version. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding version. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response.  If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional, default to false)</param>
        /// <param name="interventionPrescriptionIdentificationCode">A unique number or alphanumeric code assigned to an instance of Intervention Prescription.</param>
        /// <param name="educationOrganizationId">The identifier assigned to an education organization.</param>
        /// <param name="deliveryMethodDescriptor">(Entity) InterventionPrescriptionDeliveryMethodDescriptor</param>
        /// <param name="interventionClassDescriptor">(Entity) InterventionClassDescriptor</param>
        /// <param name="id"> (optional)</param>
        /// <param name="maxDosage">Maximum number of doses administered.</param>
        /// <param name="minDosage">Minimum number of doses administered.</param>
        /// <param name="_namespace"> (optional)</param>
        /// <param name="useSnapshot"></param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexInterventionPrescription&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexInterventionPrescription>>> GetInterventionPrescriptionsAsyncWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string interventionPrescriptionIdentificationCode = null, long? educationOrganizationId = null, string deliveryMethodDescriptor = null, string interventionClassDescriptor = null, string id = null, int? maxDosage = null, int? minDosage = null, string _namespace = null, bool? useSnapshot = null);
        /// <summary>
        /// Retrieves a specific resource using the resource&#x27;s identifier (using the \&quot;Get\&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent unnecessary data transfer when the client already has the correct representation. </param>
        /// <param name="useSnapshot"></param>
        /// <returns>Task of RalvoBexInterventionPrescription</returns>
        System.Threading.Tasks.Task<RalvoBexInterventionPrescription> GetInterventionPrescriptionsByIdAsync (string id, string ifNoneMatch = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves a specific resource using the resource&#x27;s identifier (using the \&quot;Get\&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent unnecessary data transfer when the client already has the correct representation. </param>
        /// <param name="useSnapshot"></param>
        /// <returns>Task of ApiResponse (RalvoBexInterventionPrescription)</returns>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexInterventionPrescription>> GetInterventionPrescriptionsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Gets the unique prescription combinations within the period provided as minChangeVersion and maxChangeVersion.  If insufficient dates are provided, then the unique prescription combinations for everything available will be returned.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number"> (optional, default to 0)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding version. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding version. (optional)</param>
        /// <param name="interventionPrescriptionIdentificationCode">A unique number or alphanumeric code assigned to an instance of Intervention Prescription.</param>
        /// <param name="educationOrganizationId">The identifier assigned to an education organization.</param>
        /// <param name="deliveryMethodDescriptor">(Entity) InterventionPrescriptionDeliveryMethodDescriptor</param>
        /// <param name="interventionClassDescriptor">(Entity) InterventionClassDescriptor</param>
        /// <param name="id"> (optional)</param>
        /// <param name="maxDosage">Maximum number of doses administered.</param>
        /// <param name="minDosage">Minimum number of doses administered.</param>
        /// <param name="_namespace"> (optional)</param>
        /// <param name="useSnapshot"></param>
        /// <returns>Task of InlineResponse200</returns>
        System.Threading.Tasks.Task<InlineResponse200> GetInterventionPrescriptionsPartitionsAsync (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string interventionPrescriptionIdentificationCode = null, long? educationOrganizationId = null, string deliveryMethodDescriptor = null, string interventionClassDescriptor = null, string id = null, int? maxDosage = null, int? minDosage = null, string _namespace = null, bool? useSnapshot = null);

        /// <summary>
        /// Gets the unique prescription combinations within the period provided as minChangeVersion and maxChangeVersion.  If insufficient dates are provided, then the unique prescription combinations for everything available will be returned.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number"> (optional, default to 0)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding version. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding version. (optional)</param>
        /// <param name="interventionPrescriptionIdentificationCode">A unique number or alphanumeric code assigned to an instance of Intervention Prescription.</param>
        /// <param name="educationOrganizationId">The identifier assigned to an education organization.</param>
        /// <param name="deliveryMethodDescriptor">(Entity) InterventionPrescriptionDeliveryMethodDescriptor</param>
        /// <param name="interventionClassDescriptor">(Entity) InterventionClassDescriptor</param>
        /// <param name="id"> (optional)</param>
        /// <param name="maxDosage">Maximum number of doses administered.</param>
        /// <param name="minDosage">Minimum number of doses administered.</param>
        /// <param name="_namespace"> (optional)</param>
        /// <param name="useSnapshot"></param>
        /// <returns>Task of ApiResponse (InlineResponse200)</returns>
        System.Threading.Tasks.Task<ApiResponse<InlineResponse200>> GetInterventionPrescriptionsPartitionsAsyncWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string interventionPrescriptionIdentificationCode = null, long? educationOrganizationId = null, string deliveryMethodDescriptor = null, string interventionClassDescriptor = null, string id = null, int? maxDosage = null, int? minDosage = null, string _namespace = null, bool? useSnapshot = null);
        /// <summary>
        /// Retrieves changes to resources versions of each resource.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"></param>
        /// <param name="minChangeVersion"></param>
        /// <param name="maxChangeVersion"></param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response.  If set to false, &#x27;Total-Count&#x27; header will not be provided.</param>
        /// <param name="useSnapshot"></param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexInterventionPrescriptionKeyChange&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexInterventionPrescriptionKeyChange>> KeyChangesInterventionPrescriptionsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves changes to resources versions of each resource.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"></param>
        /// <param name="minChangeVersion"></param>
        /// <param name="maxChangeVersion"></param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response.  If set to false, &#x27;Total-Count&#x27; header will not be provided.</param>
        /// <param name="useSnapshot"></param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexInterventionPrescriptionKeyChange&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexInterventionPrescriptionKeyChange>>> KeyChangesInterventionPrescriptionsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="interventionPrescription">The JSON representation of the \&quot;interventionPrescription\&quot; resource to be created or updated.</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PostInterventionPrescriptionAsync (RalvoBexInterventionPrescription interventionPrescription);

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="interventionPrescription">The JSON representation of the \&quot;interventionPrescription\&quot; resource to be created or updated.</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PostInterventionPrescriptionAsyncWithHttpInfo (RalvoBexInterventionPrescription interventionPrescription);
        /// <summary>
        /// Updates/replaces an existing resource identified by the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="interventionPrescription">The JSON representation of the \&quot;interventionPrescription\&quot; resource to be created or updated.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PutInterventionPrescriptionAsync (string id, RalvoBexInterventionPrescription interventionPrescription, string ifMatch = null);

        /// <summary>
        /// Updates/replaces an existing resource identified by the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="interventionPrescription">The JSON representation of the \&quot;interventionPrescription\&quot; resource to be created or updated.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutInterventionPrescriptionAsyncWithHttpInfo (string id, RalvoBexInterventionPrescription interventionPrescription, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
