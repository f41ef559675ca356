using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Descriptors;

namespace MelbeLix.Sdk.Api.Descriptors
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IEligibilityDelayReasonDescriptorsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version changes (optional)</param>
        /// <returns></returns>
        void DeleteEligibilityDelayReasonDescriptorById (string id, string ifMatch = null);

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version changes (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> DeleteEligibilityDelayReasonDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Retrieves deleted resources based on change version.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">(optional)</param>
        /// <param name="limit">(optional)</param>
        /// <param name="minChangeVersion">Indicates the minimum change version. (optional)</param>
        /// <param name="maxChangeVersion">Indicates the maximum change version. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response. If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional, default to false)</param>
        /// <param name="useSnapshot">Indicates if the resources in the snapshot should be retrieved. If set to true, this has precedence over &#x27;snapshot-identifier&#x27; header volume option. (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexEligibilityDelayReasonDescriptorDelete&gt;</returns>
        List<TrackedChangesRalvoBexEligibilityDelayReasonDescriptorDelete> DeletesEligibilityDelayReasonDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves deleted resources based on change version.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">(optional)</param>
        /// <param name="limit">(optional)</param>
        /// <param name="minChangeVersion">Indicates the minimum change version. (optional)</param>
        /// <param name="maxChangeVersion">Indicates the maximum change version. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response. If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional, default to false)</param>
        /// <param name="useSnapshot">Indicates if the resources in the snapshot should be retrieved. If set to true, this has precedence over &#x27;snapshot-identifier&#x27; header volume option. (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexEligibilityDelayReasonDescriptorDelete&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexEligibilityDelayReasonDescriptorDelete>> DeletesEligibilityDelayReasonDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Retrieves specific resources using the resource&#x27;s property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="pageToken">Indicates how the record offset and count should be indicated. (optional)</param>
        /// <param name="pageSize">Indicates the number of records to be retrieved in each batch. (optional, default to 500)</param>
        /// <param name="minChangeVersion">Indicates the minimum change version. (optional)</param>
        /// <param name="maxChangeVersion">Indicates the maximum change version. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response. If set to false, &#x27;Total-Count&#x27; header will not be provided. Using this parameter may cause a significant reduction in the performance of the API.  This should only be used if there is a UI requirement to display the total number of pages.  (optional, default to false)</param>
        /// <param name="codeValue">The code values used by LEAs/schools for the eligibility delay reason. (optional)</param>
        /// <param name="description">The description of the eligibility delay reason. (optional)</param>
        /// <param name="effectiveBeginDate">The month, day, and year on which the descriptor becomes effective. (optional)</param>
        /// <param name="effectiveEndDate">The last day of the period for which the descriptor is effective (for example, the last day of the school term or academic year). (optional)</param>
        /// <param name="id">Universally Unique Resource Id (optional)</param>
        /// <param name="_namespace">A code or abbreviation that identifies the registry, authority or organization that defines the descriptor value. (optional)</param>
        /// <param name="shortDescription">A shortened description (optional)</param>
        /// <param name="useSnapshot">Indicates if the resources in the snapshot should be retrieved. If set to true, this has precedence over &#x27;snapshot-identifier&#x27; header volume option. (optional)</param>
        /// <returns>List&lt;RalvoBexEligibilityDelayReasonDescriptor&gt;</returns>
        List<RalvoBexEligibilityDelayReasonDescriptor> GetEligibilityDelayReasonDescriptors (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves specific resources using the resource&#x27;s property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="pageToken">Indicates how the record offset and count should be indicated. (optional)</param>
        /// <param name="pageSize">Indicates the number of records to be retrieved in each batch. (optional, default to 500)</param>
        /// <param name="minChangeVersion">Indicates the minimum change version. (optional)</param>
        /// <param name="maxChangeVersion">Indicates the maximum change version. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response. If set to false, &#x27;Total-Count&#x27; header will not be provided. Using this parameter may cause a significant reduction in the performance of the API.  This should only be used if there is a UI requirement to display the total number of pages.  (optional, default to false)</param>
        /// <param name="codeValue">The code values used by LEAs/schools for the eligibility delay reason. (optional)</param>
        /// <param name="description">The description of the eligibility delay reason. (optional)</param>
        /// <param name="effectiveBeginDate">The month, day, and year on which the descriptor becomes effective. (optional)</param>
        /// <param name="effectiveEndDate">The last day of the period for which the descriptor is effective (for example, the last day of the school term or academic year). (optional)</param>
        /// <param name="id">Universally Unique Resource Id (optional)</param>
        /// <param name="_namespace">A code or abbreviation that identifies the registry, authority or organization that defines the descriptor value. (optional)</param>
        /// <param name="shortDescription">A shortened description (optional)</param>
        /// <param name="useSnapshot">Indicates if the resources in the snapshot should be retrieved. If set to true, this has precedence over &#x27;snapshot-identifier&#x27; header volume option. (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexEligibilityDelayReasonDescriptor&gt;</returns>
        ApiResponse<List<RalvoBexEligibilityDelayReasonDescriptor>> GetEligibilityDelayReasonDescriptorsWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// Retrieves a specific resource using the resource&#x27;s identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="useSnapshot">Indicates if the resources in the snapshot should be retrieved. If set to true, this has precedence over &#x27;snapshot-identifier&#x27; header volume option. (optional)</param>
        /// <returns>RalvoBexEligibilityDelayReasonDescriptor</returns>
        RalvoBexEligibilityDelayReasonDescriptor GetEligibilityDelayReasonDescriptorsById (string id, string ifNoneMatch = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves a specific resource using the resource&#x27;s identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="useSnapshot">Indicates if the resources in the snapshot should be retrieved. If set to true, this has precedence over &#x27;snapshot-identifier&#x27; header volume option. (optional)</param>
        /// <returns>ApiResponse of RalvoBexEligibilityDelayReasonDescriptor</returns>
        ApiResponse<RalvoBexEligibilityDelayReasonDescriptor> GetEligibilityDelayReasonDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Provides partition information for the resource
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">Indicates what the desired number of partitions should be.  If a count is already in use, that value will be returned. (optional)</param>
        /// <param name="minChangeVersion">Indicates the minimum change version. (optional)</param>
        /// <param name="maxChangeVersion">Indicates the maximum change version. (optional)</param>
        /// <param name="codeValue">The code values used by LEAs/schools for the eligibility delay reason. (optional)</param>
        /// <param name="description">The description of the eligibility delay reason. (optional)</param>
        /// <param name="effectiveBeginDate">The month, day, and year on which the descriptor becomes effective. (optional)</param>
        /// <param name="effectiveEndDate">The last day of the period for which the descriptor is effective (for example, the last day of the school term or academic year). (optional)</param>
        /// <param name="id">Universally Unique Resource Id (optional)</param>
        /// <param name="_namespace">A code or abbreviation that identifies the registry, authority or organization that defines the descriptor value. (optional)</param>
        /// <param name="shortDescription">A shortened description (optional)</param>
        /// <param name="useSnapshot">Indicates if the resources in the snapshot should be retrieved. If set to true, this has precedence over &#x27;snapshot-identifier&#x27; header volume option. (optional)</param>
        /// <returns>InlineResponse200</returns>
        InlineResponse200 GetEligibilityDelayReasonDescriptorsPartitions (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        /// <summary>
        /// Provides partition information for the resource
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">Indicates what the desired number of partitions should be.  If a count is already in use, that value will be returned. (optional)</param>
        /// <param name="minChangeVersion">Indicates the minimum change version. (optional)</param>
        /// <param name="maxChangeVersion">Indicates the maximum change version. (optional)</param>
        /// <param name="codeValue">The code values used by LEAs/schools for the eligibility delay reason. (optional)</param>
        /// <param name="description">The description of the eligibility delay reason. (optional)</param>
        /// <param name="effectiveBeginDate">The month, day, and year on which the descriptor becomes effective. (optional)</param>
        /// <param name="effectiveEndDate">The last day of the period for which the descriptor is effective (for example, the last day of the school term or academic year). (optional)</param>
        /// <param name="id">Universally Unique Resource Id (optional)</param>
        /// <param name="_namespace">A code or abbreviation that identifies the registry, authority or organization that defines the descriptor value. (optional)</param>
        /// <param name="shortDescription">A shortened description (optional)</param>
        /// <param name="useSnapshot">Indicates if the resources in the snapshot should be retrieved. If set to true, this has precedence over &#x27;snapshot-identifier&#x27; header volume option. (optional)</param>
        /// <returns>ApiResponse of InlineResponse200</returns>
        ApiResponse<InlineResponse200> GetEligibilityDelayReasonDescriptorsPartitionsWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// Retrieves information on changed (updated) keys.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">(optional)</param>
        /// <param name="limit">(optional)</param>
        /// <param name="minChangeVersion">Indicates the minimum change version. (optional)</param>
        /// <param name="maxChangeVersion">Indicates the maximum change version. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response. If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional, default to false)</param>
        /// <param name="useSnapshot">Indicates if the resources in the snapshot should be retrieved. If set to true, this has precedence over &#x27;snapshot-identifier&#x27; header volume option. (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexEligibilityDelayReasonDescriptorKeyChange&gt;</returns>
        List<TrackedChangesRalvoBexEligibilityDelayReasonDescriptorKeyChange> KeyChangesEligibilityDelayReasonDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves information on changed (updated) keys.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">(optional)</param>
        /// <param name="limit">(optional)</param>
        /// <param name="minChangeVersion">Indicates the minimum change version. (optional)</param>
        /// <param name="maxChangeVersion">Indicates the maximum change version. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response. If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional, default to false)</param>
        /// <param name="useSnapshot">Indicates if the resources in the snapshot should be retrieved. If set to true, this has precedence over &#x27;snapshot-identifier&#x27; header volume option. (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexEligibilityDelayReasonDescriptorKeyChange&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexEligibilityDelayReasonDescriptorKeyChange>> KeyChangesEligibilityDelayReasonDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="eligibilityDelayReasonDescriptor">The JSON representation of the \&quot;eligibilityDelayReasonDescriptor\&quot; resource to be created or updated.</param>
        /// <returns></returns>
        void PostEligibilityDelayReasonDescriptor (RalvoBexEligibilityDelayReasonDescriptor eligibilityDelayReasonDescriptor);

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="eligibilityDelayReasonDescriptor">The JSON representation of the \&quot;eligibilityDelayReasonDescriptor\&quot; resource to be created or updated.</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PostEligibilityDelayReasonDescriptorWithHttpInfo (RalvoBexEligibilityDelayReasonDescriptor eligibilityDelayReasonDescriptor);
        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="eligibilityDelayReasonDescriptor">The JSON representation of the \&quot;eligibilityDelayReasonDescriptor\&quot; resource to be updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version changes (optional)</param>
        /// <returns></returns>
        void PutEligibilityDelayReasonDescriptor (string id, RalvoBexEligibilityDelayReasonDescriptor eligibilityDelayReasonDescriptor, string ifMatch = null);

        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="eligibilityDelayReasonDescriptor">The JSON representation of the \&quot;eligibilityDelayReasonDescriptor\&quot; resource to be updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version changes (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PutEligibilityDelayReasonDescriptorWithHttpInfo (string id, RalvoBexEligibilityDelayReasonDescriptor eligibilityDelayReasonDescriptor, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version changes (optional)</param>
        /// <returns>Task of void</returns>
        Task DeleteEligibilityDelayReasonDescriptorByIdAsync (string id, string ifMatch = null);

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version changes (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        Task<ApiResponse<Object>> DeleteEligibilityDelayReasonDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Retrieves deleted resources based on change version.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">(optional)</param>
        /// <param name="limit">(optional)</param>
        /// <param name="minChangeVersion">Indicates the minimum change version. (optional)</param>
        /// <param name="maxChangeVersion">Indicates the maximum change version. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response. If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional, default to false)</param>
        /// <param name="useSnapshot">Indicates if the resources in the snapshot should be retrieved. If set to true, this has precedence over &#x27;snapshot-identifier&#x27; header volume option. (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexEligibilityDelayReasonDescriptorDelete&gt;</returns>
        Task<List<TrackedChangesRalvoBexEligibilityDelayReasonDescriptorDelete>> DeletesEligibilityDelayReasonDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves deleted resources based on change version.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">(optional)</param>
        /// <param name="limit">(optional)</param>
        /// <param name="minChangeVersion">Indicates the minimum change version. (optional)</param>
        /// <param name="maxChangeVersion">Indicates the maximum change version. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response. If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional, default to false)</param>
        /// <param name="useSnapshot">Indicates if the resources in the snapshot should be retrieved. If set to true, this has precedence over &#x27;snapshot-identifier&#x27; header volume option. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexEligibilityDelayReasonDescriptorDelete&gt;)</returns>
        Task<ApiResponse<List<TrackedChangesRalvoBexEligibilityDelayReasonDescriptorDelete>>> DeletesEligibilityDelayReasonDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Retrieves specific resources using the resource&#x27;s property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="pageToken">Indicates how the record offset and count should be indicated. (optional)</param>
        /// <param name="pageSize">Indicates the number of records to be retrieved in each batch. (optional, default to 500)</param>
        /// <param name="minChangeVersion">Indicates the minimum change version. (optional)</param>
        /// <param name="maxChangeVersion">Indicates the maximum change version. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response. If set to false, &#x27;Total-Count&#x27; header will not be provided. Using this parameter may cause a significant reduction in the performance of the API.  This should only be used if there is a UI requirement to display the total number of pages.  (optional, default to false)</param>
        /// <param name="codeValue">The code values used by LEAs/schools for the eligibility delay reason. (optional)</param>
        /// <param name="description">The description of the eligibility delay reason. (optional)</param>
        /// <param name="effectiveBeginDate">The month, day, and year on which the descriptor becomes effective. (optional)</param>
        /// <param name="effectiveEndDate">The last day of the period for which the descriptor is effective (for example, the last day of the school term or academic year). (optional)</param>
        /// <param name="id">Universally Unique Resource Id (optional)</param>
        /// <param name="_namespace">A code or abbreviation that identifies the registry, authority or organization that defines the descriptor value. (optional)</param>
        /// <param name="shortDescription">A shortened description (optional)</param>
        /// <param name="useSnapshot">Indicates if the resources in the snapshot should be retrieved. If set to true, this has precedence over &#x27;snapshot-identifier&#x27; header volume option. (optional)</param>
        /// <returns>Task of List&lt;RalvoBexEligibilityDelayReasonDescriptor&gt;</returns>
        Task<List<RalvoBexEligibilityDelayReasonDescriptor>> GetEligibilityDelayReasonDescriptorsAsync (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves specific resources using the resource&#x27;s property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="pageToken">Indicates how the record offset and count should be indicated. (optional)</param>
        /// <param name="pageSize">Indicates the number of records to be retrieved in each batch. (optional, default to 500)</param>
        /// <param name="minChangeVersion">Indicates the minimum change version. (optional)</param>
        /// <param name="maxChangeVersion">Indicates the maximum change version. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response. If set to false, &#x27;Total-Count&#x27; header will not be provided. Using this parameter may cause a significant reduction in the performance of the API.  This should only be used if there is a UI requirement to display the total number of pages.  (optional, default to false)</param>
        /// <param name="codeValue">The code values used by LEAs/schools for the eligibility delay reason. (optional)</param>
        /// <param name="description">The description of the eligibility delay reason. (optional)</param>
        /// <param name="effectiveBeginDate">The month, day, and year on which the descriptor becomes effective. (optional)</param>
        /// <param name="effectiveEndDate">The last day of the period for which the descriptor is effective (for example, the last day of the school term or academic year). (optional)</param>
        /// <param name="id">Universally Unique Resource Id (optional)</param>
        /// <param name="_namespace">A code or abbreviation that identifies the registry, authority or organization that defines the descriptor value. (optional)</param>
        /// <param name="shortDescription">A shortened description (optional)</param>
        /// <param name="useSnapshot">Indicates if the resources in the snapshot should be retrieved. If set to true, this has precedence over &#x27;snapshot-identifier&#x27; header volume option. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexEligibilityDelayReasonDescriptor&gt;)</returns>
        Task<ApiResponse<List<RalvoBexEligibilityDelayReasonDescriptor>>> GetEligibilityDelayReasonDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// Retrieves a specific resource using the resource&#x27;s identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="useSnapshot">Indicates if the resources in the snapshot should be retrieved. If set to true, this has precedence over &#x27;snapshot-identifier&#x27; header volume option. (optional)</param>
        /// <returns>Task of RalvoBexEligibilityDelayReasonDescriptor</returns>
        Task<RalvoBexEligibilityDelayReasonDescriptor> GetEligibilityDelayReasonDescriptorsByIdAsync (string id, string ifNoneMatch = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves a specific resource using the resource&#x27;s identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="useSnapshot">Indicates if the resources in the snapshot should be retrieved. If set to true, this has precedence over &#x27;snapshot-identifier&#x27; header volume option. (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexEligibilityDelayReasonDescriptor)</returns>
        Task<ApiResponse<RalvoBexEligibilityDelayReasonDescriptor>> GetEligibilityDelayReasonDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Provides partition information for the resource
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">Indicates what the desired number of partitions should be.  If a count is already in use, that value will be returned. (optional)</param>
        /// <param name="minChangeVersion">Indicates the minimum change version. (optional)</param>
        /// <param name="maxChangeVersion">Indicates the maximum change version. (optional)</param>
        /// <param name="codeValue">The code values used by LEAs/schools for the eligibility delay reason. (optional)</param>
        /// <param name="description">The description of the eligibility delay reason. (optional)</param>
        /// <param name="effectiveBeginDate">The month, day, and year on which the descriptor becomes effective. (optional)</param>
        /// <param name="effectiveEndDate">The last day of the period for which the descriptor is effective (for example, the last day of the school term or academic year). (optional)</param>
        /// <param name="id">Universally Unique Resource Id (optional)</param>
        /// <param name="_namespace">A code or abbreviation that identifies the registry, authority or organization that defines the descriptor value. (optional)</param>
        /// <param name="shortDescription">A shortened description (optional)</param>
        /// <param name="useSnapshot">Indicates if the resources in the snapshot should be retrieved. If set to true, this has precedence over &#x27;snapshot-identifier&#x27; header volume option. (optional)</param>
        /// <returns>Task of InlineResponse200</returns>
        Task<InlineResponse200> GetEligibilityDelayReasonDescriptorsPartitionsAsync (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        /// <summary>
        /// Provides partition information for the resource
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">Indicates what the desired number of partitions should be.  If a count is already in use, that value will be returned. (optional)</param>
        /// <param name="minChangeVersion">Indicates the minimum change version. (optional)</param>
        /// <param name="maxChangeVersion">Indicates the maximum change version. (optional)</param>
        /// <param name="codeValue">The code values used by LEAs/schools for the eligibility delay reason. (optional)</param>
        /// <param name="description">The description of the eligibility delay reason. (optional)</param>
        /// <param name="effectiveBeginDate">The month, day, and year on which the descriptor becomes effective. (optional)</param>
        /// <param name="effectiveEndDate">The last day of the period for which the descriptor is effective (for example, the last day of the school term or academic year). (optional)</param>
        /// <param name="id">Universally Unique Resource Id (optional)</param>
        /// <param name="_namespace">A code or abbreviation that identifies the registry, authority or organization that defines the descriptor value. (optional)</param>
        /// <param name="shortDescription">A shortened description (optional)</param>
        /// <param name="useSnapshot">Indicates if the resources in the snapshot should be retrieved. If set to true, this has precedence over &#x27;snapshot-identifier&#x27; header volume option. (optional)</param>
        /// <returns>Task of ApiResponse (InlineResponse200)</returns>
        Task<ApiResponse<InlineResponse200>> GetEligibilityDelayReasonDescriptorsPartitionsAsyncWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// Retrieves information on changed (updated) keys.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">(optional)</param>
        /// <param name="limit">(optional)</param>
        /// <param name="minChangeVersion">Indicates the minimum change version. (optional)</param>
        /// <param name="maxChangeVersion">Indicates the maximum change version. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response. If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional, default to false)</param>
        /// <param name="useSnapshot">Indicates if the resources in the snapshot should be retrieved. If set to true, this has precedence over &#x27;snapshot-identifier&#x27; header volume option. (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexEligibilityDelayReasonDescriptorKeyChange&gt;</returns>
        Task<List<TrackedChangesRalvoBexEligibilityDelayReasonDescriptorKeyChange>> KeyChangesEligibilityDelayReasonDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves information on changed (updated) keys.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">(optional)</param>
        /// <param name="limit">(optional)</param>
        /// <param name="minChangeVersion">Indicates the minimum change version. (optional)</param>
        /// <param name="maxChangeVersion">Indicates the maximum change version. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response. If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional, default to false)</param>
        /// <param name="useSnapshot">Indicates if the resources in the snapshot should be retrieved. If set to true, this has precedence over &#x27;snapshot-identifier&#x27; header volume option. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexEligibilityDelayReasonDescriptorKeyChange&gt;)</returns>
        Task<ApiResponse<List<TrackedChangesRalvoBexEligibilityDelayReasonDescriptorKeyChange>>> KeyChangesEligibilityDelayReasonDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="eligibilityDelayReasonDescriptor">The JSON representation of the \&quot;eligibilityDelayReasonDescriptor\&quot; resource to be created or updated.</param>
        /// <returns>Task of void</returns>
        Task PostEligibilityDelayReasonDescriptorAsync (RalvoBexEligibilityDelayReasonDescriptor eligibilityDelayReasonDescriptor);

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="eligibilityDelayReasonDescriptor">The JSON representation of the \&quot;eligibilityDelayReasonDescriptor\&quot; resource to be created or updated.</param>
        /// <returns>Task of ApiResponse</returns>
        Task<ApiResponse<Object>> PostEligibilityDelayReasonDescriptorAsyncWithHttpInfo (RalvoBexEligibilityDelayReasonDescriptor eligibilityDelayReasonDescriptor);
        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="eligibilityDelayReasonDescriptor">The JSON representation of the \&quot;eligibilityDelayReasonDescriptor\&quot; resource to be updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version changes (optional)</param>
        /// <returns>Task of void</returns>
        Task PutEligibilityDelayReasonDescriptorAsync (string id, RalvoBexEligibilityDelayReasonDescriptor eligibilityDelayReasonDescriptor, string ifMatch = null);

        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="eligibilityDelayReasonDescriptor">The JSON representation of the \&quot;eligibilityDelayReasonDescriptor\&quot; resource to be updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version changes (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        Task<ApiResponse<Object>> PutEligibilityDelayReasonDescriptorAsyncWithHttpInfo (string id, RalvoBexEligibilityDelayReasonDescriptor eligibilityDelayReasonDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
