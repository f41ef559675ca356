using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Resources;

namespace MelbeLix.Sdk.Api.Resources
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface ILocalPayrollsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Deletes an existing resource using the resource identifier. The Descriptor values used in the DELETE URI must be mapped to their Descriptor ids when constructing the URI. For integer fields, use key value 1 for interoperability. For more information, see &#x60;Descriptors and Key Value Usage&#x60; in the &#x60;API Client QuickStart&#x60; guide.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the DELETE from removing a resource that does not have a matching ETag value. (optional)</param>
        /// <returns></returns>
        void DeleteLocalPayrollById (string id, string ifMatch = null);

        /// <summary>
        /// Deletes an existing resource using the resource identifier. The Descriptor values used in the DELETE URI must be mapped to their Descriptor ids when constructing the URI. For integer fields, use key value 1 for interoperability. For more information, see &#x60;Descriptors and Key Value Usage&#x60; in the &#x60;API Client QuickStart&#x60; guide.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the DELETE from removing a resource that does not have a matching ETag value. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> DeleteLocalPayrollByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Retrieves deleted resources based on change version. The Deletes API is used to retrieve deleted resources. Use the &#x60;total count&#x60;, &#x60;min change version&#x60;, and &#x60;max change version&#x60; to ensure that all deleted resources are received. For relationship-based resources, use the &#x60;id&#x60; from this API to match with the composite key fields of the &#x60;id&#x60; values. For more information, see &#x60;Change Queries&#x60;, &#x60;Change Version Stepping&#x60;, &#x60;Collection Totals&#x60;, and &#x60;Best Practices for Tracking Changes&#x60; in the &#x60;API Client QuickStart&#x60; guide.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value (exclusive). (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value (inclusive). (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional)</param>
        /// <param name="useSnapshot">If there is a new snapshot, this parameter will include it in the response headers. (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexLocalPayrollDelete&gt;</returns>
        List<TrackedChangesRalvoBexLocalPayrollDelete> DeletesLocalPayrolls (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves deleted resources based on change version. The Deletes API is used to retrieve deleted resources. Use the &#x60;total count&#x60;, &#x60;min change version&#x60;, and &#x60;max change version&#x60; to ensure that all deleted resources are received. For relationship-based resources, use the &#x60;id&#x60; from this API to match with the composite key fields of the &#x60;id&#x60; values. For more information, see &#x60;Change Queries&#x60;, &#x60;Change Version Stepping&#x60;, &#x60;Collection Totals&#x60;, and &#x60;Best Practices for Tracking Changes&#x60; in the &#x60;API Client QuickStart&#x60; guide.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value (exclusive). (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value (inclusive). (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional)</param>
        /// <param name="useSnapshot">If there is a new snapshot, this parameter will include it in the response headers. (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexLocalPayrollDelete&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexLocalPayrollDelete>> DeletesLocalPayrollsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern). This GET operation provides access to resources using the \&quot;Get\&quot; search pattern. The values of any properties of the resource that are specified will be used to return all matching results (if it exists). The Descriptor values used in the GET URI must be mapped to their Descriptor ids when constructing the URI. For integer fields, use key value 1 for interoperability. For more information, see &#x60;Descriptors and Key Value Usage&#x60; in the &#x60;API Client QuickStart&#x60; guide.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="pageToken">The unique identifier of the last encountered resource item from a previous get all call. If specified, page size pagination information will be stripped off and ignored from the request. (optional)</param>
        /// <param name="pageSize">The client can control the amount (page size) of resources starting from the page token. A value greater than the system maximum page size or an invalid value will generate a 400 error. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value (exclusive). (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value (inclusive). (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional)</param>
        /// <param name="asOfDate"> (optional)</param>
        /// <param name="accountIdentifier"> (optional)</param>
        /// <param name="educationOrganizationId"> (optional)</param>
        /// <param name="fiscalYear"> (optional)</param>
        /// <param name="staffUniqueId"> (optional)</param>
        /// <param name="financialCollectionDescriptor"> (optional)</param>
        /// <param name="amount"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="useSnapshot">If there is a new snapshot, this parameter will include it in the response headers. (optional)</param>
        /// <returns>List&lt;RalvoBexLocalPayroll&gt;</returns>
        List<RalvoBexLocalPayroll> GetLocalPayrolls (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, System.DateTime ? asOfDate = null, string accountIdentifier = null, long? educationOrganizationId = null, int? fiscalYear = null, string staffUniqueId = null, string financialCollectionDescriptor = null, double? amount = null, string id = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern). This GET operation provides access to resources using the \&quot;Get\&quot; search pattern. The values of any properties of the resource that are specified will be used to return all matching results (if it exists). The Descriptor values used in the GET URI must be mapped to their Descriptor ids when constructing the URI. For integer fields, use key value 1 for interoperability. For more information, see &#x60;Descriptors and Key Value Usage&#x60; in the &#x60;API Client QuickStart&#x60; guide.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="pageToken">The unique identifier of the last encountered resource item from a previous get all call. If specified, page size pagination information will be stripped off and ignored from the request. (optional)</param>
        /// <param name="pageSize">The client can control the amount (page size) of resources starting from the page token. A value greater than the system maximum page size or an invalid value will generate a 400 error. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value (exclusive). (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value (inclusive). (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional)</param>
        /// <param name="asOfDate"> (optional)</param>
        /// <param name="accountIdentifier"> (optional)</param>
        /// <param name="educationOrganizationId"> (optional)</param>
        /// <param name="fiscalYear"> (optional)</param>
        /// <param name="staffUniqueId"> (optional)</param>
        /// <param name="financialCollectionDescriptor"> (optional)</param>
        /// <param name="amount"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="useSnapshot">If there is a new snapshot, this parameter will include it in the response headers. (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexLocalPayroll&gt;</returns>
        ApiResponse<List<RalvoBexLocalPayroll>> GetLocalPayrollsWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, System.DateTime ? asOfDate = null, string accountIdentifier = null, long? educationOrganizationId = null, int? fiscalYear = null, string staffUniqueId = null, string financialCollectionDescriptor = null, double? amount = null, string id = null, bool? useSnapshot = null);
        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier. Use the &#x60;GET By Id&#x60; operation to retrieve a single, unique resource (as identified by the resource’s &#x60;id&#x60; value). The Descriptor values used in the GET URI must be mapped to their Descriptor ids when constructing the URI. For integer fields, use key value 1 for interoperability. For more information, see &#x60;Descriptors and Key Value Usage&#x60; in the &#x60;API Client QuickStart&#x60; guide.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="useSnapshot">If there is a new snapshot, this parameter will include it in the response headers. (optional)</param>
        /// <returns>RalvoBexLocalPayroll</returns>
        RalvoBexLocalPayroll GetLocalPayrollsById (string id, string ifNoneMatch = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier. Use the &#x60;GET By Id&#x60; operation to retrieve a single, unique resource (as identified by the resource’s &#x60;id&#x60; value). The Descriptor values used in the GET URI must be mapped to their Descriptor ids when constructing the URI. For integer fields, use key value 1 for interoperability. For more information, see &#x60;Descriptors and Key Value Usage&#x60; in the &#x60;API Client QuickStart&#x60; guide.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="useSnapshot">If there is a new snapshot, this parameter will include it in the response headers. (optional)</param>
        /// <returns>ApiResponse of RalvoBexLocalPayroll</returns>
        ApiResponse<RalvoBexLocalPayroll> GetLocalPayrollsByIdWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Retrieves partition information for the resource collection, which can be used to split retrieval of the matching resources into separate requests.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">Show a specific partition. Count begins at 0. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value (exclusive). (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value (inclusive). (optional)</param>
        /// <param name="asOfDate"> (optional)</param>
        /// <param name="accountIdentifier"> (optional)</param>
        /// <param name="educationOrganizationId"> (optional)</param>
        /// <param name="fiscalYear"> (optional)</param>
        /// <param name="staffUniqueId"> (optional)</param>
        /// <param name="financialCollectionDescriptor"> (optional)</param>
        /// <param name="amount"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="useSnapshot">If there is a new snapshot, this parameter will include it in the response headers. (optional)</param>
        /// <returns>InlineResponse200</returns>
        InlineResponse200 GetLocalPayrollsPartitions (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, System.DateTime ? asOfDate = null, string accountIdentifier = null, long? educationOrganizationId = null, int? fiscalYear = null, string staffUniqueId = null, string financialCollectionDescriptor = null, double? amount = null, string id = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves partition information for the resource collection, which can be used to split retrieval of the matching resources into separate requests.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">Show a specific partition. Count begins at 0. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value (exclusive). (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value (inclusive). (optional)</param>
        /// <param name="asOfDate"> (optional)</param>
        /// <param name="accountIdentifier"> (optional)</param>
        /// <param name="educationOrganizationId"> (optional)</param>
        /// <param name="fiscalYear"> (optional)</param>
        /// <param name="staffUniqueId"> (optional)</param>
        /// <param name="financialCollectionDescriptor"> (optional)</param>
        /// <param name="amount"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="useSnapshot">If there is a new snapshot, this parameter will include it in the response headers. (optional)</param>
        /// <returns>ApiResponse of InlineResponse200</returns>
        ApiResponse<InlineResponse200> GetLocalPayrollsPartitionsWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, System.DateTime ? asOfDate = null, string accountIdentifier = null, long? educationOrganizationId = null, int? fiscalYear = null, string staffUniqueId = null, string financialCollectionDescriptor = null, double? amount = null, string id = null, bool? useSnapshot = null);
        /// <summary>
        /// Retrieves historic key-change events related to resources. The key-changes API is used to retrieve key-change events that effectively occur when the value of any element that has been modified is defined as part of the resource’s unique identity. Each key-change event will contain both the previous and new values for the given modification. For more information, see &#x60;Change Queries&#x60; in the &#x60;API Client QuickStart&#x60; guide.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value (exclusive). (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value (inclusive). (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional)</param>
        /// <param name="useSnapshot">If there is a new snapshot, this parameter will include it in the response headers. (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexLocalPayrollKeyChange&gt;</returns>
        List<TrackedChangesRalvoBexLocalPayrollKeyChange> KeyChangesLocalPayrolls (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves historic key-change events related to resources. The key-changes API is used to retrieve key-change events that effectively occur when the value of any element that has been modified is defined as part of the resource’s unique identity. Each key-change event will contain both the previous and new values for the given modification. For more information, see &#x60;Change Queries&#x60; in the &#x60;API Client QuickStart&#x60; guide.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value (exclusive). (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value (inclusive). (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional)</param>
        /// <param name="useSnapshot">If there is a new snapshot, this parameter will include it in the response headers. (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexLocalPayrollKeyChange&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexLocalPayrollKeyChange>> KeyChangesLocalPayrollsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource. The resource supplied in the POST body can be accompanied by an \&quot;id\&quot; element identical to that included on PUT (in ‘update’ scenarios). The DescriptorType values used in the POST body must be mapped to their Descriptor ids when constructing the message. For integer fields, use key value 1 for interoperability. For more information, see &#x60;Descriptors and Key Value Usage&#x60; in the &#x60;API Client QuickStart&#x60; guide.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="localPayroll">The JSON representation of the \&quot;localPayroll\&quot; resource to be created or updated.</param>
        /// <returns></returns>
        void PostLocalPayroll (RalvoBexLocalPayroll localPayroll);

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource. The resource supplied in the POST body can be accompanied by an \&quot;id\&quot; element identical to that included on PUT (in ‘update’ scenarios). The DescriptorType values used in the POST body must be mapped to their Descriptor ids when constructing the message. For integer fields, use key value 1 for interoperability. For more information, see &#x60;Descriptors and Key Value Usage&#x60; in the &#x60;API Client QuickStart&#x60; guide.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="localPayroll">The JSON representation of the \&quot;localPayroll\&quot; resource to be created or updated.</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> PostLocalPayrollWithHttpInfo (RalvoBexLocalPayroll localPayroll);
        /// <summary>
        /// Updates a resource based on the resource identifier. The DescriptorType values used in the PUT body must be mapped to their Descriptor ids when constructing the message. For integer fields, use key value 1 for interoperability. For more information, see &#x60;Descriptors and Key Value Usage&#x60; in the &#x60;API Client QuickStart&#x60; guide.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="localPayroll">The JSON representation of the \&quot;localPayroll\&quot; resource to be updated or created.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the PUT from updating a resource that does not have a matching ETag value. (optional)</param>
        /// <returns></returns>
        void PutLocalPayroll (string id, RalvoBexLocalPayroll localPayroll, string ifMatch = null);

        /// <summary>
        /// Updates a resource based on the resource identifier. The DescriptorType values used in the PUT body must be mapped to their Descriptor ids when constructing the message. For integer fields, use key value 1 for interoperability. For more information, see &#x60;Descriptors and Key Value Usage&#x60; in the &#x60;API Client QuickStart&#x60; guide.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="localPayroll">The JSON representation of the \&quot;localPayroll\&quot; resource to be updated or created.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the PUT from updating a resource that does not have a matching ETag value. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> PutLocalPayrollWithHttpInfo (string id, RalvoBexLocalPayroll localPayroll, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// Deletes an existing resource using the resource identifier, asynchronously.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the DELETE from removing a resource that does not have a matching ETag value. (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task DeleteLocalPayrollByIdAsync (string id, string ifMatch = null);

        /// <summary>
        /// Deletes an existing resource using the resource identifier, asynchronously.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the DELETE from removing a resource that does not have a matching ETag value. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteLocalPayrollByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Retrieves deleted resources based on change version, asynchronously.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value (exclusive). (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value (inclusive). (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. (optional)</param>
        /// <param name="useSnapshot">If there is a new snapshot, this parameter will include it in the response headers. (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexLocalPayrollDelete&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexLocalPayrollDelete>> DeletesLocalPayrollsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves deleted resources based on change version, asynchronously.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value (exclusive). (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value (inclusive). (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. (optional)</param>
        /// <param name="useSnapshot">If there is a new snapshot, this parameter will include it in the response headers. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexLocalPayrollDelete&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexLocalPayrollDelete>>> DeletesLocalPayrollsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values, asynchronously.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="pageToken">The unique identifier of the last encountered resource item from a previous get all call. (optional)</param>
        /// <param name="pageSize">The amount of resources to return starting from the page token. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value (exclusive). (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value (inclusive). (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. (optional)</param>
        /// <param name="asOfDate"> (optional)</param>
        /// <param name="accountIdentifier"> (optional)</param>
        /// <param name="educationOrganizationId"> (optional)</param>
        /// <param name="fiscalYear"> (optional)</param>
        /// <param name="staffUniqueId"> (optional)</param>
        /// <param name="financialCollectionDescriptor"> (optional)</param>
        /// <param name="amount"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="useSnapshot">If there is a new snapshot, this parameter will include it in the response headers. (optional)</param>
        /// <returns>Task of List&lt;RalvoBexLocalPayroll&gt;</returns>
        System.Threading.Tasks.Task<List<RalvoBexLocalPayroll>> GetLocalPayrollsAsync (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, System.DateTime ? asOfDate = null, string accountIdentifier = null, long? educationOrganizationId = null, int? fiscalYear = null, string staffUniqueId = null, string financialCollectionDescriptor = null, double? amount = null, string id = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values, asynchronously.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="pageToken">The unique identifier of the last encountered resource item from a previous get all call. (optional)</param>
        /// <param name="pageSize">The amount of resources to return starting from the page token. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value (exclusive). (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value (inclusive). (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. (optional)</param>
        /// <param name="asOfDate"> (optional)</param>
        /// <param name="accountIdentifier"> (optional)</param>
        /// <param name="educationOrganizationId"> (optional)</param>
        /// <param name="fiscalYear"> (optional)</param>
        /// <param name="staffUniqueId"> (optional)</param>
        /// <param name="financialCollectionDescriptor"> (optional)</param>
        /// <param name="amount"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="useSnapshot">If there is a new snapshot, this parameter will include it in the response headers. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexLocalPayroll&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexLocalPayroll>>> GetLocalPayrollsAsyncWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, System.DateTime ? asOfDate = null, string accountIdentifier = null, long? educationOrganizationId = null, int? fiscalYear = null, string staffUniqueId = null, string financialCollectionDescriptor = null, double? amount = null, string id = null, bool? useSnapshot = null);
        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier, asynchronously.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="useSnapshot">If there is a new snapshot, this parameter will include it in the response headers. (optional)</param>
        /// <returns>Task of RalvoBexLocalPayroll</returns>
        System.Threading.Tasks.Task<RalvoBexLocalPayroll> GetLocalPayrollsByIdAsync (string id, string ifNoneMatch = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier, asynchronously.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="useSnapshot">If there is a new snapshot, this parameter will include it in the response headers. (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexLocalPayroll)</returns>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexLocalPayroll>> GetLocalPayrollsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Retrieves partition information for the resource collection, asynchronously.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">Show a specific partition. Count begins at 0. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value (exclusive). (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value (inclusive). (optional)</param>
        /// <param name="asOfDate"> (optional)</param>
        /// <param name="accountIdentifier"> (optional)</param>
        /// <param name="educationOrganizationId"> (optional)</param>
        /// <param name="fiscalYear"> (optional)</param>
        /// <param name="staffUniqueId"> (optional)</param>
        /// <param name="financialCollectionDescriptor"> (optional)</param>
        /// <param name="amount"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="useSnapshot">If there is a new snapshot, this parameter will include it in the response headers. (optional)</param>
        /// <returns>Task of InlineResponse200</returns>
        System.Threading.Tasks.Task<InlineResponse200> GetLocalPayrollsPartitionsAsync (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, System.DateTime ? asOfDate = null, string accountIdentifier = null, long? educationOrganizationId = null, int? fiscalYear = null, string staffUniqueId = null, string financialCollectionDescriptor = null, double? amount = null, string id = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves partition information for the resource collection, asynchronously.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">Show a specific partition. Count begins at 0. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value (exclusive). (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value (inclusive). (optional)</param>
        /// <param name="asOfDate"> (optional)</param>
        /// <param name="accountIdentifier"> (optional)</param>
        /// <param name="educationOrganizationId"> (optional)</param>
        /// <param name="fiscalYear"> (optional)</param>
        /// <param name="staffUniqueId"> (optional)</param>
        /// <param name="financialCollectionDescriptor"> (optional)</param>
        /// <param name="amount"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="useSnapshot">If there is a new snapshot, this parameter will include it in the response headers. (optional)</param>
        /// <returns>Task of ApiResponse (InlineResponse200)</returns>
        System.Threading.Tasks.Task<ApiResponse<InlineResponse200>> GetLocalPayrollsPartitionsAsyncWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, System.DateTime ? asOfDate = null, string accountIdentifier = null, long? educationOrganizationId = null, int? fiscalYear = null, string staffUniqueId = null, string financialCollectionDescriptor = null, double? amount = null, string id = null, bool? useSnapshot = null);
        /// <summary>
        /// Retrieves historic key-change events related to resources, asynchronously.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value (exclusive). (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value (inclusive). (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. (optional)</param>
        /// <param name="useSnapshot">If there is a new snapshot, this parameter will include it in the response headers. (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexLocalPayrollKeyChange&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexLocalPayrollKeyChange>> KeyChangesLocalPayrollsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves historic key-change events related to resources, asynchronously.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value (exclusive). (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value (inclusive). (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. (optional)</param>
        /// <param name="useSnapshot">If there is a new snapshot, this parameter will include it in the response headers. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexLocalPayrollKeyChange&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexLocalPayrollKeyChange>>> KeyChangesLocalPayrollsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource, asynchronously.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="localPayroll">The JSON representation of the \&quot;localPayroll\&quot; resource to be created or updated.</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PostLocalPayrollAsync (RalvoBexLocalPayroll localPayroll);

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource, asynchronously.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="localPayroll">The JSON representation of the \&quot;localPayroll\&quot; resource to be created or updated.</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<object>> PostLocalPayrollAsyncWithHttpInfo (RalvoBexLocalPayroll localPayroll);
        /// <summary>
        /// Updates a resource based on the resource identifier, asynchronously.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="localPayroll">The JSON representation of the \&quot;localPayroll\&quot; resource to be updated or created.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the PUT from updating a resource that does not have a matching ETag value. (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PutLocalPayrollAsync (string id, RalvoBexLocalPayroll localPayroll, string ifMatch = null);

        /// <summary>
        /// Updates a resource based on the resource identifier, asynchronously.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="localPayroll">The JSON representation of the \&quot;localPayroll\&quot; resource to be updated or created.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the PUT from updating a resource that does not have a matching ETag value. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<object>> PutLocalPayrollAsyncWithHttpInfo (string id, RalvoBexLocalPayroll localPayroll, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
