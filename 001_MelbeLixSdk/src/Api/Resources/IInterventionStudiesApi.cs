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
    public partial interface IInterventionStudiesApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns></returns>
        void DeleteInterventionStudyById (string id, string ifMatch = null);

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> DeleteInterventionStudyByIdWithHttpInfo (string id, string ifMatch = null);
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
        /// <returns>List&lt;TrackedChangesRalvoBexInterventionStudyDelete&gt;</returns>
        List<TrackedChangesRalvoBexInterventionStudyDelete> DeletesInterventionStudies (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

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
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexInterventionStudyDelete&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexInterventionStudyDelete>> DeletesInterventionStudiesWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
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
        /// <param name="interventionStudyIdentificationCode">A unique number or alphanumeric code assigned to an instance of Intervention Study.</param>
        /// <param name="educationOrganizationId">The identifier assigned to an education organization.</param>
        /// <param name="interventionPrescriptionEducationOrganizationId">The identifier assigned to the education organization associated with the intervention prescription.</param>
        /// <param name="interventionPrescriptionIdentificationCode">A unique number or alphanumeric code assigned to an instance of Intervention Prescription.</param>
        /// <param name="deliveryMethodDescriptor">(Entity) InterventionPrescriptionDeliveryMethodDescriptor</param>
        /// <param name="interventionClassDescriptor">(Entity) InterventionClassDescriptor</param>
        /// <param name="id"> (optional)</param>
        /// <param name="participants">Number of participants assigned to the intervention.</param>
        /// <param name="useSnapshot"></param>
        /// <returns>List&lt;RalvoBexInterventionStudy&gt;</returns>
        List<RalvoBexInterventionStudy> GetInterventionStudies (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string interventionStudyIdentificationCode = null, long? educationOrganizationId = null, long? interventionPrescriptionEducationOrganizationId = null, string interventionPrescriptionIdentificationCode = null, string deliveryMethodDescriptor = null, string interventionClassDescriptor = null, string id = null, int? participants = null, bool? useSnapshot = null);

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
        /// <param name="interventionStudyIdentificationCode">A unique number or alphanumeric code assigned to an instance of Intervention Study.</param>
        /// <param name="educationOrganizationId">The identifier assigned to an education organization.</param>
        /// <param name="interventionPrescriptionEducationOrganizationId">The identifier assigned to the education organization associated with the intervention prescription.</param>
        /// <param name="interventionPrescriptionIdentificationCode">A unique number or alphanumeric code assigned to an instance of Intervention Prescription.</param>
        /// <param name="deliveryMethodDescriptor">(Entity) InterventionPrescriptionDeliveryMethodDescriptor</param>
        /// <param name="interventionClassDescriptor">(Entity) InterventionClassDescriptor</param>
        /// <param name="id"> (optional)</param>
        /// <param name="participants">Number of participants assigned to the intervention.</param>
        /// <param name="useSnapshot"></param>
        /// <returns>ApiResponse of List&lt;RalvoBexInterventionStudy&gt;</returns>
        ApiResponse<List<RalvoBexInterventionStudy>> GetInterventionStudiesWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string interventionStudyIdentificationCode = null, long? educationOrganizationId = null, long? interventionPrescriptionEducationOrganizationId = null, string interventionPrescriptionIdentificationCode = null, string deliveryMethodDescriptor = null, string interventionClassDescriptor = null, string id = null, int? participants = null, bool? useSnapshot = null);
        /// <summary>
        /// Retrieves a specific resource using the resource&#x27;s identifier (using the \&quot;Get\&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent unnecessary data transfer when the client already has the correct representation. </param>
        /// <param name="useSnapshot"></param>
        /// <returns>RalvoBexInterventionStudy</returns>
        RalvoBexInterventionStudy GetInterventionStudiesById (string id, string ifNoneMatch = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves a specific resource using the resource&#x27;s identifier (using the \&quot;Get\&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent unnecessary data transfer when the client already has the correct representation. </param>
        /// <param name="useSnapshot"></param>
        /// <returns>ApiResponse of RalvoBexInterventionStudy</returns>
        ApiResponse<RalvoBexInterventionStudy> GetInterventionStudiesByIdWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Gets the unique study combinations within the period provided as minChangeVersion and maxChangeVersion.  If insufficient dates are provided, then the unique study combinations for everything available will be returned.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number"> (optional, default to 0)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding version. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding version. (optional)</param>
        /// <param name="interventionStudyIdentificationCode">A unique number or alphanumeric code assigned to an instance of Intervention Study.</param>
        /// <param name="educationOrganizationId">The identifier assigned to an education organization.</param>
        /// <param name="interventionPrescriptionEducationOrganizationId">The identifier assigned to the education organization associated with the intervention prescription.</param>
        /// <param name="interventionPrescriptionIdentificationCode">A unique number or alphanumeric code assigned to an instance of Intervention Prescription.</param>
        /// <param name="deliveryMethodDescriptor">(Entity) InterventionPrescriptionDeliveryMethodDescriptor</param>
        /// <param name="interventionClassDescriptor">(Entity) InterventionClassDescriptor</param>
        /// <param name="id"> (optional)</param>
        /// <param name="participants">Number of participants assigned to the intervention.</param>
        /// <param name="useSnapshot"></param>
        /// <returns>InlineResponse200</returns>
        InlineResponse200 GetInterventionStudiesPartitions (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string interventionStudyIdentificationCode = null, long? educationOrganizationId = null, long? interventionPrescriptionEducationOrganizationId = null, string interventionPrescriptionIdentificationCode = null, string deliveryMethodDescriptor = null, string interventionClassDescriptor = null, string id = null, int? participants = null, bool? useSnapshot = null);

        /// <summary>
        /// Gets the unique study combinations within the period provided as minChangeVersion and maxChangeVersion.  If insufficient dates are provided, then the unique study combinations for everything available will be returned.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number"> (optional, default to 0)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding version. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding version. (optional)</param>
        /// <param name="interventionStudyIdentificationCode">A unique number or alphanumeric code assigned to an instance of Intervention Study.</param>
        /// <param name="educationOrganizationId">The identifier assigned to an education organization.</param>
        /// <param name="interventionPrescriptionEducationOrganizationId">The identifier assigned to the education organization associated with the intervention prescription.</param>
        /// <param name="interventionPrescriptionIdentificationCode">A unique number or alphanumeric code assigned to an instance of Intervention Prescription.</param>
        /// <param name="deliveryMethodDescriptor">(Entity) InterventionPrescriptionDeliveryMethodDescriptor</param>
        /// <param name="interventionClassDescriptor">(Entity) InterventionClassDescriptor</param>
        /// <param name="id"> (optional)</param>
        /// <param name="participants">Number of participants assigned to the intervention.</param>
        /// <param name="useSnapshot"></param>
        /// <returns>ApiResponse of InlineResponse200</returns>
        ApiResponse<InlineResponse200> GetInterventionStudiesPartitionsWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string interventionStudyIdentificationCode = null, long? educationOrganizationId = null, long? interventionPrescriptionEducationOrganizationId = null, string interventionPrescriptionIdentificationCode = null, string deliveryMethodDescriptor = null, string interventionClassDescriptor = null, string id = null, int? participants = null, bool? useSnapshot = null);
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
        /// <returns>List&lt;TrackedChangesRalvoBexInterventionStudyKeyChange&gt;</returns>
        List<TrackedChangesRalvoBexInterventionStudyKeyChange> KeyChangesInterventionStudies (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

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
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexInterventionStudyKeyChange&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexInterventionStudyKeyChange>> KeyChangesInterventionStudiesWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="interventionStudy">The JSON representation of the \&quot;interventionStudy\&quot; resource to be created or updated.</param>
        /// <returns></returns>
        void PostInterventionStudy (RalvoBexInterventionStudy interventionStudy);

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="interventionStudy">The JSON representation of the \&quot;interventionStudy\&quot; resource to be created or updated.</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PostInterventionStudyWithHttpInfo (RalvoBexInterventionStudy interventionStudy);
        /// <summary>
        /// Updates/replaces an existing resource identified by the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="interventionStudy">The JSON representation of the \&quot;interventionStudy\&quot; resource to be created or updated.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns></returns>
        void PutInterventionStudy (string id, RalvoBexInterventionStudy interventionStudy, string ifMatch = null);

        /// <summary>
        /// Updates/replaces an existing resource identified by the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="interventionStudy">The JSON representation of the \&quot;interventionStudy\&quot; resource to be created or updated.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PutInterventionStudyWithHttpInfo (string id, RalvoBexInterventionStudy interventionStudy, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task DeleteInterventionStudyByIdAsync (string id, string ifMatch = null);

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteInterventionStudyByIdAsyncWithHttpInfo (string id, string ifMatch = null);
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
        /// <returns>Task of List&lt;TrackedChangesRalvoBexInterventionStudyDelete&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexInterventionStudyDelete>> DeletesInterventionStudiesAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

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
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexInterventionStudyDelete&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexInterventionStudyDelete>>> DeletesInterventionStudiesAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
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
        /// <param name="interventionStudyIdentificationCode">A unique number or alphanumeric code assigned to an instance of Intervention Study.</param>
        /// <param name="educationOrganizationId">The identifier assigned to an education organization.</param>
        /// <param name="interventionPrescriptionEducationOrganizationId">The identifier assigned to the education organization associated with the intervention prescription.</param>
        /// <param name="interventionPrescriptionIdentificationCode">A unique number or alphanumeric code assigned to an instance of Intervention Prescription.</param>
        /// <param name="deliveryMethodDescriptor">(Entity) InterventionPrescriptionDeliveryMethodDescriptor</param>
        /// <param name="interventionClassDescriptor">(Entity) InterventionClassDescriptor</param>
        /// <param name="id"> (optional)</param>
        /// <param name="participants">Number of participants assigned to the intervention.</param>
        /// <param name="useSnapshot"></param>
        /// <returns>Task of List&lt;RalvoBexInterventionStudy&gt;</returns>
        System.Threading.Tasks.Task<List<RalvoBexInterventionStudy>> GetInterventionStudiesAsync (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string interventionStudyIdentificationCode = null, long? educationOrganizationId = null, long? interventionPrescriptionEducationOrganizationId = null, string interventionPrescriptionIdentificationCode = null, string deliveryMethodDescriptor = null, string interventionClassDescriptor = null, string id = null, int? participants = null, bool? useSnapshot = null);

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
        /// <param name="interventionStudyIdentificationCode">A unique number or alphanumeric code assigned to an instance of Intervention Study.</param>
        /// <param name="educationOrganizationId">The identifier assigned to an education organization.</param>
        /// <param name="interventionPrescriptionEducationOrganizationId">The identifier assigned to the education organization associated with the intervention prescription.</param>
        /// <param name="interventionPrescriptionIdentificationCode">A unique number or alphanumeric code assigned to an instance of Intervention Prescription.</param>
        /// <param name="deliveryMethodDescriptor">(Entity) InterventionPrescriptionDeliveryMethodDescriptor</param>
        /// <param name="interventionClassDescriptor">(Entity) InterventionClassDescriptor</param>
        /// <param name="id"> (optional)</param>
        /// <param name="participants">Number of participants assigned to the intervention.</param>
        /// <param name="useSnapshot"></param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexInterventionStudy&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexInterventionStudy>>> GetInterventionStudiesAsyncWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string interventionStudyIdentificationCode = null, long? educationOrganizationId = null, long? interventionPrescriptionEducationOrganizationId = null, string interventionPrescriptionIdentificationCode = null, string deliveryMethodDescriptor = null, string interventionClassDescriptor = null, string id = null, int? participants = null, bool? useSnapshot = null);
        /// <summary>
        /// Retrieves a specific resource using the resource&#x27;s identifier (using the \&quot;Get\&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent unnecessary data transfer when the client already has the correct representation. </param>
        /// <param name="useSnapshot"></param>
        /// <returns>Task of RalvoBexInterventionStudy</returns>
        System.Threading.Tasks.Task<RalvoBexInterventionStudy> GetInterventionStudiesByIdAsync (string id, string ifNoneMatch = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves a specific resource using the resource&#x27;s identifier (using the \&quot;Get\&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent unnecessary data transfer when the client already has the correct representation. </param>
        /// <param name="useSnapshot"></param>
        /// <returns>Task of ApiResponse (RalvoBexInterventionStudy)</returns>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexInterventionStudy>> GetInterventionStudiesByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Gets the unique study combinations within the period provided as minChangeVersion and maxChangeVersion.  If insufficient dates are provided, then the unique study combinations for everything available will be returned.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number"> (optional, default to 0)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding version. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding version. (optional)</param>
        /// <param name="interventionStudyIdentificationCode">A unique number or alphanumeric code assigned to an instance of Intervention Study.</param>
        /// <param name="educationOrganizationId">The identifier assigned to an education organization.</param>
        /// <param name="interventionPrescriptionEducationOrganizationId">The identifier assigned to the education organization associated with the intervention prescription.</param>
        /// <param name="interventionPrescriptionIdentificationCode">A unique number or alphanumeric code assigned to an instance of Intervention Prescription.</param>
        /// <param name="deliveryMethodDescriptor">(Entity) InterventionPrescriptionDeliveryMethodDescriptor</param>
        /// <param name="interventionClassDescriptor">(Entity) InterventionClassDescriptor</param>
        /// <param name="id"> (optional)</param>
        /// <param name="participants">Number of participants assigned to the intervention.</param>
        /// <param name="useSnapshot"></param>
        /// <returns>Task of InlineResponse200</returns>
        System.Threading.Tasks.Task<InlineResponse200> GetInterventionStudiesPartitionsAsync (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string interventionStudyIdentificationCode = null, long? educationOrganizationId = null, long? interventionPrescriptionEducationOrganizationId = null, string interventionPrescriptionIdentificationCode = null, string deliveryMethodDescriptor = null, string interventionClassDescriptor = null, string id = null, int? participants = null, bool? useSnapshot = null);

        /// <summary>
        /// Gets the unique study combinations within the period provided as minChangeVersion and maxChangeVersion.  If insufficient dates are provided, then the unique study combinations for everything available will be returned.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number"> (optional, default to 0)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding version. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding version. (optional)</param>
        /// <param name="interventionStudyIdentificationCode">A unique number or alphanumeric code assigned to an instance of Intervention Study.</param>
        /// <param name="educationOrganizationId">The identifier assigned to an education organization.</param>
        /// <param name="interventionPrescriptionEducationOrganizationId">The identifier assigned to the education organization associated with the intervention prescription.</param>
        /// <param name="interventionPrescriptionIdentificationCode">A unique number or alphanumeric code assigned to an instance of Intervention Prescription.</param>
        /// <param name="deliveryMethodDescriptor">(Entity) InterventionPrescriptionDeliveryMethodDescriptor</param>
        /// <param name="interventionClassDescriptor">(Entity) InterventionClassDescriptor</param>
        /// <param name="id"> (optional)</param>
        /// <param name="participants">Number of participants assigned to the intervention.</param>
        /// <param name="useSnapshot"></param>
        /// <returns>Task of ApiResponse (InlineResponse200)</returns>
        System.Threading.Tasks.Task<ApiResponse<InlineResponse200>> GetInterventionStudiesPartitionsAsyncWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string interventionStudyIdentificationCode = null, long? educationOrganizationId = null, long? interventionPrescriptionEducationOrganizationId = null, string interventionPrescriptionIdentificationCode = null, string deliveryMethodDescriptor = null, string interventionClassDescriptor = null, string id = null, int? participants = null, bool? useSnapshot = null);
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
        /// <returns>Task of List&lt;TrackedChangesRalvoBexInterventionStudyKeyChange&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexInterventionStudyKeyChange>> KeyChangesInterventionStudiesAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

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
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexInterventionStudyKeyChange&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexInterventionStudyKeyChange>>> KeyChangesInterventionStudiesAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="interventionStudy">The JSON representation of the \&quot;interventionStudy\&quot; resource to be created or updated.</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PostInterventionStudyAsync (RalvoBexInterventionStudy interventionStudy);

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="interventionStudy">The JSON representation of the \&quot;interventionStudy\&quot; resource to be created or updated.</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PostInterventionStudyAsyncWithHttpInfo (RalvoBexInterventionStudy interventionStudy);
        /// <summary>
        /// Updates/replaces an existing resource identified by the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="interventionStudy">The JSON representation of the \&quot;interventionStudy\&quot; resource to be created or updated.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PutInterventionStudyAsync (string id, RalvoBexInterventionStudy interventionStudy, string ifMatch = null);

        /// <summary>
        /// Updates/replaces an existing resource identified by the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="interventionStudy">The JSON representation of the \&quot;interventionStudy\&quot; resource to be created or updated.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutInterventionStudyAsyncWithHttpInfo (string id, RalvoBexInterventionStudy interventionStudy, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
