using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v3.Models.Descriptors;

namespace DormeRel.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints describing administrativeFundingControlDescriptors
    /// </summary>
    public interface IAdministrativeFundingControlDescriptorsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Deletes an existing resource using the resource identifier.  (DEEP DELETE)
        /// </summary>
        /// <remarks>
        /// The DELETE operation is used to delete an existing resource by identifier. If the resource doesn't exist, an error will result (the resource will not be found).
        /// </remarks>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the DELETE from removing a resource modified by another consumer.</param>
        /// <returns></returns>
        void DeleteAdministrativeFundingControlDescriptorById(string id, string ifMatch = null);

        /// <summary>
        /// Deletes an existing resource using the resource identifier.  (DEEP DELETE)
        /// </summary>
        /// <remarks>
        /// The DELETE operation is used to delete an existing resource by identifier. If the resource doesn't exist, an error will result (the resource will not be found).
        /// </remarks>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the DELETE from removing a resource modified by another consumer.</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> DeleteAdministrativeFundingControlDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Retrieves deleted resources based on change version.
        /// </summary>
        /// <remarks>
        /// The DELETES operation is used to retrieve deleted resources.
        /// </remarks>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used to support synchronization as a way to specify the lowest change version value to be included in the change window. Must be equal to or greater than the minChangeVersion value specified in any request. Any data with a change version between this value and the current maximum change version of the database, inclusive, will be provided in the results. (optional)</param>
        /// <param name="maxChangeVersion">Used to support synchronization as a way to specify the highest change version value to be included in the change window. If not specified, this value will be set to the maximum change version value for the database. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the value of the unique per-request identifier that will be returned with the response header on subsequent GET requests. This value is used by the paging functionality to retrieve the results based on the identified data snapshot. (optional)</param>
        /// <returns>List&lt;DeletedResource&gt;</returns>
        List<DeletedResource> DeletesAdministrativeFundingControlDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves deleted resources based on change version.
        /// </summary>
        /// <remarks>
        /// The DELETES operation is used to retrieve deleted resources.
        /// </remarks>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used to support synchronization as a way to specify the lowest change version value to be included in the change window. Must be equal to or greater than the minChangeVersion value specified in any request. Any data with a change version between this value and the current maximum change version of the database, inclusive, will be provided in the results. (optional)</param>
        /// <param name="maxChangeVersion">Used to support synchronization as a way to specify the highest change version value to be included in the change window. If not specified, this value will be set to the maximum change version value for the database. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the value of the unique per-request identifier that will be returned with the response header on subsequent GET requests. This value is used by the paging functionality to retrieve the results based on the identified data snapshot. (optional)</param>
        /// <returns>ApiResponse of List&lt;DeletedResource&gt;</returns>
        ApiResponse<List<DeletedResource>> DeletesAdministrativeFundingControlDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        /// <remarks>
        /// This GET operation provides access to resources using the \&quot;Get\&quot; search pattern.  The values of any properties of the resource that are specified will be used to return all matching results (if it exists).  Please note that GET all by example is not supported for extension entities spanning namespaces (e.g. extension of TPDM by an ISV).
        /// </remarks>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used to support synchronization as a way to specify the lowest change version value to be included in the change window. Must be equal to or greater than the minChangeVersion value specified in any request. Any data with a change version between this value and the current maximum change version of the database, inclusive, will be provided in the results. (optional)</param>
        /// <param name="maxChangeVersion">Used to support synchronization as a way to specify the highest change version value to be included in the change window. If not specified, this value will be set to the maximum change version value for the database. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional)</param>
        /// <param name="administrativeFundingControlDescriptorId"> (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the value of the unique per-request identifier that will be returned with the response header on subsequent GET requests. This value is used by the paging functionality to retrieve the results based on the identified data snapshot. (optional)</param>
        /// <returns>List&lt;RalvoBexAdministrativeFundingControlDescriptor&gt;</returns>
        List<RalvoBexAdministrativeFundingControlDescriptor> GetAdministrativeFundingControlDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? administrativeFundingControlDescriptorId = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        /// <remarks>
        /// This GET operation provides access to resources using the \&quot;Get\&quot; search pattern.  The values of any properties of the resource that are specified will be used to return all matching results (if it exists).  Please note that GET all by example is not supported for extension entities spanning namespaces (e.g. extension of TPDM by an ISV).
        /// </remarks>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used to support synchronization as a way to specify the lowest change version value to be included in the change window. Must be equal to or greater than the minChangeVersion value specified in any request. Any data with a change version between this value and the current maximum change version of the database, inclusive, will be provided in the results. (optional)</param>
        /// <param name="maxChangeVersion">Used to support synchronization as a way to specify the highest change version value to be included in the change window. If not specified, this value will be set to the maximum change version value for the database. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional)</param>
        /// <param name="administrativeFundingControlDescriptorId"> (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the value of the unique per-request identifier that will be returned with the response header on subsequent GET requests. This value is used by the paging functionality to retrieve the results based on the identified data snapshot. (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexAdministrativeFundingControlDescriptor&gt;</returns>
        ApiResponse<List<RalvoBexAdministrativeFundingControlDescriptor>> GetAdministrativeFundingControlDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? administrativeFundingControlDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </summary>
        /// <remarks>
        /// This GET operation retrieves a resource by the specified resource identifier.
        /// </remarks>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent unnecessary data transfer when the resource has not changed.</param>
        /// <param name="snapshotIdentifier">Indicates the value of the unique per-request identifier that will be returned with the response header on subsequent GET requests. This value is used by the paging functionality to retrieve the results based on the identified data snapshot. (optional)</param>
        /// <returns>RalvoBexAdministrativeFundingControlDescriptor</returns>
        RalvoBexAdministrativeFundingControlDescriptor GetAdministrativeFundingControlDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </summary>
        /// <remarks>
        /// This GET operation retrieves a resource by the specified resource identifier.
        /// </remarks>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent unnecessary data transfer when the resource has not changed.</param>
        /// <param name="snapshotIdentifier">Indicates the value of the unique per-request identifier that will be returned with the response header on subsequent GET requests. This value is used by the paging functionality to retrieve the results based on the identified data snapshot. (optional)</param>
        /// <returns>ApiResponse of RalvoBexAdministrativeFundingControlDescriptor</returns>
        ApiResponse<RalvoBexAdministrativeFundingControlDescriptor> GetAdministrativeFundingControlDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <remarks>
        /// The POST operation can be used to create or update resources. In database terms, this is often referred to as an \&quot;upsert\&quot; operation (insert + update).  Clients should NOT include the resource \&quot;id\&quot; in the JSON body because it will result in an error (you must use a PUT operation to update a resource by \&quot;id\&quot;). The web service will identify whether the resource already exists based on the natural key values provided, and update or create the resource appropriately.
        /// </remarks>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="administrativeFundingControlDescriptor">The POST operation is used to create or update a resource by natural key.  If the resource doesn't exist, it will be created; if it exists already, it will be updated.</param>
        /// <returns></returns>
        void PostAdministrativeFundingControlDescriptor(RalvoBexAdministrativeFundingControlDescriptor administrativeFundingControlDescriptor);

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <remarks>
        /// The POST operation can be used to create or update resources. In database terms, this is often referred to as an \&quot;upsert\&quot; operation (insert + update).  Clients should NOT include the resource \&quot;id\&quot; in the JSON body because it will result in an error (you must use a PUT operation to update a resource by \&quot;id\&quot;). The web service will identify whether the resource already exists based on the natural key values provided, and update or create the resource appropriately.
        /// </remarks>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="administrativeFundingControlDescriptor">The POST operation is used to create or update a resource by natural key.  If the resource doesn't exist, it will be created; if it exists already, it will be updated.</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> PostAdministrativeFundingControlDescriptorWithHttpInfo(RalvoBexAdministrativeFundingControlDescriptor administrativeFundingControlDescriptor);
        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <remarks>
        /// The PUT operation is used to update a resource by identifier. If the resource identifier (\&quot;id\&quot;) is provided in the JSON body, it will be ignored. Additionally, if the natural key values are changed (resulting in a new identity), a new resource will be created. The resource which was targeted by the PUT will remain unchanged, and a new resource will be created.
        /// </remarks>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="administrativeFundingControlDescriptor">The PUT operation is used to update a resource by identifier. If the resource identifier (\&quot;id\&quot;) is provided in the JSON body, it will be ignored. Additionally, if the natural key values are changed (resulting in a new identity), a new resource will be created. The resource which was targeted by the PUT will become \&quot;deleted,\&quot; and will no longer be retrievable via the API.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the PUT from updating a resource modified by another consumer. (optional)</param>
        /// <returns></returns>
        void PutAdministrativeFundingControlDescriptor(string id, RalvoBexAdministrativeFundingControlDescriptor administrativeFundingControlDescriptor, string ifMatch = null);

        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <remarks>
        /// The PUT operation is used to update a resource by identifier. If the resource identifier (\&quot;id\&quot;) is provided in the JSON body, it will be ignored. Additionally, if the natural key values are changed (resulting in a new identity), a new resource will be created. The resource which was targeted by the PUT will remain unchanged, and a new resource will be created.
        /// </remarks>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="administrativeFundingControlDescriptor">The PUT operation is used to update a resource by identifier. If the resource identifier (\&quot;id\&quot;) is provided in the JSON body, it will be ignored. Additionally, if the natural key values are changed (resulting in a new identity), a new resource will be created. The resource which was targeted by the PUT will become \&quot;deleted,\&quot; and will no longer be retrievable via the API.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the PUT from updating a resource modified by another consumer. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> PutAdministrativeFundingControlDescriptorWithHttpInfo(string id, RalvoBexAdministrativeFundingControlDescriptor administrativeFundingControlDescriptor, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// Deletes an existing resource using the resource identifier.  (DEEP DELETE)
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the DELETE from removing a resource modified by another consumer.</param>
        /// <returns>Task of void</returns>
        Task DeleteAdministrativeFundingControlDescriptorByIdAsync(string id, string ifMatch = null);

        /// <summary>
        /// Deletes an existing resource using the resource identifier.  (DEEP DELETE)
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the DELETE from removing a resource modified by another consumer.</param>
        /// <returns>Task of ApiResponse</returns>
        Task<ApiResponse<object>> DeleteAdministrativeFundingControlDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Retrieves deleted resources based on change version.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">The lowest change version value to be included in the change window. (optional)</param>
        /// <param name="maxChangeVersion">The highest change version value to be included in the change window. (optional)</param>
        /// <param name="snapshotIdentifier">The unique per-request identifier of the data snapshot. (optional)</param>
        /// <returns>Task of List&lt;DeletedResource&gt;</returns>
        Task<List<DeletedResource>> DeletesAdministrativeFundingControlDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves deleted resources based on change version.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">The lowest change version value to be included in the change window. (optional)</param>
        /// <param name="maxChangeVersion">The highest change version value to be included in the change window. (optional)</param>
        /// <param name="snapshotIdentifier">The unique per-request identifier of the data snapshot. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;DeletedResource&gt;)</returns>
        Task<ApiResponse<List<DeletedResource>>> DeletesAdministrativeFundingControlDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">The lowest change version value to be included in the change window. (optional)</param>
        /// <param name="maxChangeVersion">The highest change version value to be included in the change window. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. (optional)</param>
        /// <param name="administrativeFundingControlDescriptorId"> (optional)</param>
        /// <param name="snapshotIdentifier">The unique per-request identifier of the data snapshot. (optional)</param>
        /// <returns>Task of List&lt;RalvoBexAdministrativeFundingControlDescriptor&gt;</returns>
        Task<List<RalvoBexAdministrativeFundingControlDescriptor>> GetAdministrativeFundingControlDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? administrativeFundingControlDescriptorId = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">The lowest change version value to be included in the change window. (optional)</param>
        /// <param name="maxChangeVersion">The highest change version value to be included in the change window. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. (optional)</param>
        /// <param name="administrativeFundingControlDescriptorId"> (optional)</param>
        /// <param name="snapshotIdentifier">The unique per-request identifier of the data snapshot. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexAdministrativeFundingControlDescriptor&gt;)</returns>
        Task<ApiResponse<List<RalvoBexAdministrativeFundingControlDescriptor>>> GetAdministrativeFundingControlDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? administrativeFundingControlDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent unnecessary data transfer when the resource has not changed.</param>
        /// <param name="snapshotIdentifier">The unique per-request identifier of the data snapshot. (optional)</param>
        /// <returns>Task of RalvoBexAdministrativeFundingControlDescriptor</returns>
        Task<RalvoBexAdministrativeFundingControlDescriptor> GetAdministrativeFundingControlDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent unnecessary data transfer when the resource has not changed.</param>
        /// <param name="snapshotIdentifier">The unique per-request identifier of the data snapshot. (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexAdministrativeFundingControlDescriptor)</returns>
        Task<ApiResponse<RalvoBexAdministrativeFundingControlDescriptor>> GetAdministrativeFundingControlDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="administrativeFundingControlDescriptor">The resource to create or update by natural key.</param>
        /// <returns>Task of void</returns>
        Task PostAdministrativeFundingControlDescriptorAsync(RalvoBexAdministrativeFundingControlDescriptor administrativeFundingControlDescriptor);

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="administrativeFundingControlDescriptor">The resource to create or update by natural key.</param>
        /// <returns>Task of ApiResponse</returns>
        Task<ApiResponse<object>> PostAdministrativeFundingControlDescriptorAsyncWithHttpInfo(RalvoBexAdministrativeFundingControlDescriptor administrativeFundingControlDescriptor);
        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="administrativeFundingControlDescriptor">The resource to update by identifier.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the PUT from updating a resource modified by another consumer. (optional)</param>
        /// <returns>Task of void</returns>
        Task PutAdministrativeFundingControlDescriptorAsync(string id, RalvoBexAdministrativeFundingControlDescriptor administrativeFundingControlDescriptor, string ifMatch = null);

        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="administrativeFundingControlDescriptor">The resource to update by identifier.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the PUT from updating a resource modified by another consumer. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        Task<ApiResponse<object>> PutAdministrativeFundingControlDescriptorAsyncWithHttpInfo(string id, RalvoBexAdministrativeFundingControlDescriptor administrativeFundingControlDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
