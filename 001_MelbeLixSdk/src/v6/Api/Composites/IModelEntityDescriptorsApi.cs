using System;
using System.Collections.Generic;
using System.Linq;
using MelbeLix.Sdk.Client;
using System.Threading.Tasks;
using MelbeLix.Sdk.v6.Models.Composites;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    public interface IModelEntityDescriptorsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <remarks>
        /// The DELETE operation is used to delete an existing resource by identifier.  If the resource doesn't exist, an error will result (the resource will remain deleted).
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A unique identifier for a Descriptor.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the PUT from updating when the resource doesn't match.  (optional)</param>
        /// <returns></returns>
        void DeleteModelEntityDescriptorById (string id, string ifMatch = null);

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <remarks>
        /// The DELETE operation is used to delete an existing resource by identifier.  If the resource doesn&#39;t exist, an error will result (the resource will remain deleted).
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A unique identifier for a Descriptor.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the PUT from updating when the resource doesn&#39;t match.  (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> DeleteModelEntityDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Retrieves deleted resources based on change version.
        /// </summary>
        /// <remarks>
        /// The DELETES operation is used to retrieve deleted resources.
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Indicates the ChangeVersion value from which you would like records. The ChangeVersion value is a database generated value used internally within the RalvoBex ODS to track changes to a resource. Please notify your Partner Relationship Manager at RalvoBex.org if you have a need to use this parameter. (optional)</param>
        /// <param name="maxChangeVersion">Indicates the highest ChangeVersion value that records should be returned. The ChangeVersion value is a database generated value used internally within the RalvoBex ODS to track changes to a resource. Please notify your Partner Relationship Manager at RalvoBex.org if you have a need to use this parameter. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response. If this parameter is not set, the API will default to returning the total number of records. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates data matching the provided snapshot identifer should be returned.  By default all data will be returned.  (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexModelEntityDescriptorDelete&gt;</returns>
        List<TrackedChangesRalvoBexModelEntityDescriptorDelete> DeletesModelEntityDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves deleted resources based on change version.
        /// </summary>
        /// <remarks>
        /// The DELETES operation is used to retrieve deleted resources.
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Indicates the ChangeVersion value from which you would like records. The ChangeVersion value is a database generated value used internally within the RalvoBex ODS to track changes to a resource. Please notify your Partner Relationship Manager at RalvoBex.org if you have a need to use this parameter. (optional)</param>
        /// <param name="maxChangeVersion">Indicates the highest ChangeVersion value that records should be returned. The ChangeVersion value is a database generated value used internally within the RalvoBex ODS to track changes to a resource. Please notify your Partner Relationship Manager at RalvoBex.org if you have a need to use this parameter. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response. If this parameter is not set, the API will default to returning the total number of records. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates data matching the provided snapshot identifer should be returned.  By default all data will be returned.  (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexModelEntityDescriptorDelete&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexModelEntityDescriptorDelete>> DeletesModelEntityDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves specific resources using the resource&#x27;s property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        /// <remarks>
        /// This GET operation provides access to resources using the \&quot;Get\&quot; search pattern.  The values of any properties of the resource that are specified will be used to return all matching results (if it exists).
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Indicates the ChangeVersion value from which you would like records. The ChangeVersion value is a database generated value used internally within the RalvoBex ODS to track changes to a resource. Please notify your Partner Relationship Manager at RalvoBex.org if you have a need to use this parameter. (optional)</param>
        /// <param name="maxChangeVersion">Indicates the highest ChangeVersion value that records should be returned. The ChangeVersion value is a database generated value used internally within the RalvoBex ODS to track changes to a resource. Please notify your Partner Relationship Manager at RalvoBex.org if you have a need to use this parameter. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response. If this parameter is not set, the API will default to returning the total number of records. (optional)</param>
        /// <param name="modelEntityDescriptorId">A surrogate key used to identify the ModelEntityDescriptor. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates data matching the provided snapshot identifer should be returned.  By default all data will be returned.  (optional)</param>
        /// <returns>List&lt;RalvoBexModelEntityDescriptor&gt;</returns>
        List<RalvoBexModelEntityDescriptor> GetModelEntityDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? modelEntityDescriptorId = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves specific resources using the resource&#x27;s property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        /// <remarks>
        /// This GET operation provides access to resources using the \&quot;Get\&quot; search pattern.  The values of any properties of the resource that are specified will be used to return all matching results (if it exists).
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Indicates the ChangeVersion value from which you would like records. The ChangeVersion value is a database generated value used internally within the RalvoBex ODS to track changes to a resource. Please notify your Partner Relationship Manager at RalvoBex.org if you have a need to use this parameter. (optional)</param>
        /// <param name="maxChangeVersion">Indicates the highest ChangeVersion value that records should be returned. The ChangeVersion value is a database generated value used internally within the RalvoBex ODS to track changes to a resource. Please notify your Partner Relationship Manager at RalvoBex.org if you have a need to use this parameter. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response. If this parameter is not set, the API will default to returning the total number of records. (optional)</param>
        /// <param name="modelEntityDescriptorId">A surrogate key used to identify the ModelEntityDescriptor. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates data matching the provided snapshot identifer should be returned.  By default all data will be returned.  (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexModelEntityDescriptor&gt;</returns>
        ApiResponse<List<RalvoBexModelEntityDescriptor>> GetModelEntityDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? modelEntityDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves a specific resource using the resource&#x27;s identifier.
        /// </summary>
        /// <remarks>
        /// The GET operation is used to get a resource by identifier.  If the identifier does not exist, this will result in a 404 NOT FOUND status.
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">Identifier to identify the ModelEntityDescriptor resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource.  (optional)</param>
        /// <param name="snapshotIdentifier">Indicates data matching the provided snapshot identifer should be returned.  By default all data will be returned.  (optional)</param>
        /// <returns>RalvoBexModelEntityDescriptor</returns>
        RalvoBexModelEntityDescriptor GetModelEntityDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves a specific resource using the resource&#x27;s identifier.
        /// </summary>
        /// <remarks>
        /// The GET operation is used to get a resource by identifier.  If the identifier does not exist, this will result in a 404 NOT FOUND status.
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">Identifier to identify the ModelEntityDescriptor resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource.  (optional)</param>
        /// <param name="snapshotIdentifier">Indicates data matching the provided snapshot identifer should be returned.  By default all data will be returned.  (optional)</param>
        /// <returns>ApiResponse of RalvoBexModelEntityDescriptor</returns>
        ApiResponse<RalvoBexModelEntityDescriptor> GetModelEntityDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves change events for updates cascaded as a result of key changes.
        /// </summary>
        /// <remarks>
        /// This optional service returns all key changes tracked internally by the system. A key change will be tracked if any integrity constraints are defined that support cascaded updates to a particular foreign key.  Only include elements in snapshotList that the client cares about. Unless specifically asked for, snapshot information will not be returned.
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Indicates the ChangeVersion value from which you would like records. The ChangeVersion value is a database generated value used internally within the RalvoBex ODS to track changes to a resource. Please notify your Partner Relationship Manager at RalvoBex.org if you have a need to use this parameter. (optional)</param>
        /// <param name="maxChangeVersion">Indicates the highest ChangeVersion value that records should be returned. The ChangeVersion value is a database generated value used internally within the RalvoBex ODS to track changes to a resource. Please notify your Partner Relationship Manager at RalvoBex.org if you have a need to use this parameter. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response. If this parameter is not set, the API will default to returning the total number of records. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates data matching the provided snapshot identifer should be returned.  By default all data will be returned.  (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexModelEntityDescriptorKeyChange&gt;</returns>
        List<TrackedChangesRalvoBexModelEntityDescriptorKeyChange> KeyChangesModelEntityDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves change events for updates cascaded as a result of key changes.
        /// </summary>
        /// <remarks>
        /// This optional service returns all key changes tracked internally by the system. A key change will be tracked if any integrity constraints are defined that support cascaded updates to a particular foreign key.  Only include elements in snapshotList that the client cares about. Unless specifically asked for, snapshot information will not be returned.
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Indicates the ChangeVersion value from which you would like records. The ChangeVersion value is a database generated value used internally within the RalvoBex ODS to track changes to a resource. Please notify your Partner Relationship Manager at RalvoBex.org if you have a need to use this parameter. (optional)</param>
        /// <param name="maxChangeVersion">Indicates the highest ChangeVersion value that records should be returned. The ChangeVersion value is a database generated value used internally within the RalvoBex ODS to track changes to a resource. Please notify your Partner Relationship Manager at RalvoBex.org if you have a need to use this parameter. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response. If this parameter is not set, the API will default to returning the total number of records. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates data matching the provided snapshot identifer should be returned.  By default all data will be returned.  (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexModelEntityDescriptorKeyChange&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexModelEntityDescriptorKeyChange>> KeyChangesModelEntityDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <remarks>
        /// The POST operation can be used to create or update resources. In database terms, this is often referred to as an \&quot;upsert\&quot; operation (insert + update). Clients should NOT include the resource \&quot;id\&quot; in the JSON body because it will result in an error (you must use a PUT operation to update a resource by \&quot;id\&quot;). The web service will identify whether the resource already exists based on the natural key values provided, and update or create the resource appropriately.
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="modelEntityDescriptor">The JSON representation of the \&quot;modelEntityDescriptor\&quot; resource to be created or updated.</param>
        /// <returns></returns>
        void PostModelEntityDescriptor (RalvoBexModelEntityDescriptor modelEntityDescriptor);

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <remarks>
        /// The POST operation can be used to create or update resources. In database terms, this is often referred to as an \&quot;upsert\&quot; operation (insert + update). Clients should NOT include the resource \&quot;id\&quot; in the JSON body because it will result in an error (you must use a PUT operation to update a resource by \&quot;id\&quot;). The web service will identify whether the resource already exists based on the natural key values provided, and update or create the resource appropriately.
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="modelEntityDescriptor">The JSON representation of the \&quot;modelEntityDescriptor\&quot; resource to be created or updated.</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PostModelEntityDescriptorWithHttpInfo (RalvoBexModelEntityDescriptor modelEntityDescriptor);
        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <remarks>
        /// The PUT operation is used to update a resource by identifier. If the resource identifier (\&quot;id\&quot;) is provided in the JSON body, it will be ignored. Additionally, include \&quot;id\&quot; as a property within the resource JSON body.
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A unique identifier for a Descriptor.</param>
        /// <param name="modelEntityDescriptor">The JSON representation of the \&quot;modelEntityDescriptor\&quot; resource to be updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the PUT from updating when the resource doesn&#x27;t match.  (optional)</param>
        /// <returns></returns>
        void PutModelEntityDescriptor (string id, RalvoBexModelEntityDescriptor modelEntityDescriptor, string ifMatch = null);

        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <remarks>
        /// The PUT operation is used to update a resource by identifier. If the resource identifier (\&quot;id\&quot;) is provided in the JSON body, it will be ignored. Additionally, include \&quot;id\&quot; as a property within the resource JSON body.
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A unique identifier for a Descriptor.</param>
        /// <param name="modelEntityDescriptor">The JSON representation of the \&quot;modelEntityDescriptor\&quot; resource to be updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the PUT from updating when the resource doesn&#x27;t match.  (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PutModelEntityDescriptorWithHttpInfo (string id, RalvoBexModelEntityDescriptor modelEntityDescriptor, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <remarks>
        /// The DELETE operation is used to delete an existing resource by identifier.  If the resource doesn&#x27;t exist, an error will result (the resource will remain deleted).
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A unique identifier for a Descriptor.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the PUT from updating when the resource doesn&#x27;t match.  (optional)</param>
        /// <returns>Task of void</returns>
        Task DeleteModelEntityDescriptorByIdAsync (string id, string ifMatch = null);

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <remarks>
        /// The DELETE operation is used to delete an existing resource by identifier.  If the resource doesn&#x27;t exist, an error will result (the resource will remain deleted).
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A unique identifier for a Descriptor.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the PUT from updating when the resource doesn&#x27;t match.  (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        Task<ApiResponse<Object>> DeleteModelEntityDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Retrieves deleted resources based on change version.
        /// </summary>
        /// <remarks>
        /// The DELETES operation is used to retrieve deleted resources.
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Indicates the ChangeVersion value from which you would like records. The ChangeVersion value is a database generated value used internally within the RalvoBex ODS to track changes to a resource. Please notify your Partner Relationship Manager at RalvoBex.org if you have a need to use this parameter. (optional)</param>
        /// <param name="maxChangeVersion">Indicates the highest ChangeVersion value that records should be returned. The ChangeVersion value is a database generated value used internally within the RalvoBex ODS to track changes to a resource. Please notify your Partner Relationship Manager at RalvoBex.org if you have a need to use this parameter. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response. If this parameter is not set, the API will default to returning the total number of records. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates data matching the provided snapshot identifer should be returned.  By default all data will be returned.  (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexModelEntityDescriptorDelete&gt;</returns>
        Task<List<TrackedChangesRalvoBexModelEntityDescriptorDelete>> DeletesModelEntityDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves deleted resources based on change version.
        /// </summary>
        /// <remarks>
        /// The DELETES operation is used to retrieve deleted resources.
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Indicates the ChangeVersion value from which you would like records. The ChangeVersion value is a database generated value used internally within the RalvoBex ODS to track changes to a resource. Please notify your Partner Relationship Manager at RalvoBex.org if you have a need to use this parameter. (optional)</param>
        /// <param name="maxChangeVersion">Indicates the highest ChangeVersion value that records should be returned. The ChangeVersion value is a database generated value used internally within the RalvoBex ODS to track changes to a resource. Please notify your Partner Relationship Manager at RalvoBex.org if you have a need to use this parameter. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response. If this parameter is not set, the API will default to returning the total number of records. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates data matching the provided snapshot identifer should be returned.  By default all data will be returned.  (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexModelEntityDescriptorDelete&gt;)</returns>
        Task<ApiResponse<List<TrackedChangesRalvoBexModelEntityDescriptorDelete>>> DeletesModelEntityDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves specific resources using the resource&#x27;s property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        /// <remarks>
        /// This GET operation provides access to resources using the \&quot;Get\&quot; search pattern.  The values of any properties of the resource that are specified will be used to return all matching results (if it exists).
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Indicates the ChangeVersion value from which you would like records. The ChangeVersion value is a database generated value used internally within the RalvoBex ODS to track changes to a resource. Please notify your Partner Relationship Manager at RalvoBex.org if you have a need to use this parameter. (optional)</param>
        /// <param name="maxChangeVersion">Indicates the highest ChangeVersion value that records should be returned. The ChangeVersion value is a database generated value used internally within the RalvoBex ODS to track changes to a resource. Please notify your Partner Relationship Manager at RalvoBex.org if you have a need to use this parameter. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response. If this parameter is not set, the API will default to returning the total number of records. (optional)</param>
        /// <param name="modelEntityDescriptorId">A surrogate key used to identify the ModelEntityDescriptor. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates data matching the provided snapshot identifer should be returned.  By default all data will be returned.  (optional)</param>
        /// <returns>Task of List&lt;RalvoBexModelEntityDescriptor&gt;</returns>
        Task<List<RalvoBexModelEntityDescriptor>> GetModelEntityDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? modelEntityDescriptorId = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves specific resources using the resource&#x27;s property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        /// <remarks>
        /// This GET operation provides access to resources using the \&quot;Get\&quot; search pattern.  The values of any properties of the resource that are specified will be used to return all matching results (if it exists).
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Indicates the ChangeVersion value from which you would like records. The ChangeVersion value is a database generated value used internally within the RalvoBex ODS to track changes to a resource. Please notify your Partner Relationship Manager at RalvoBex.org if you have a need to use this parameter. (optional)</param>
        /// <param name="maxChangeVersion">Indicates the highest ChangeVersion value that records should be returned. The ChangeVersion value is a database generated value used internally within the RalvoBex ODS to track changes to a resource. Please notify your Partner Relationship Manager at RalvoBex.org if you have a need to use this parameter. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response. If this parameter is not set, the API will default to returning the total number of records. (optional)</param>
        /// <param name="modelEntityDescriptorId">A surrogate key used to identify the ModelEntityDescriptor. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates data matching the provided snapshot identifer should be returned.  By default all data will be returned.  (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexModelEntityDescriptor&gt;)</returns>
        Task<ApiResponse<List<RalvoBexModelEntityDescriptor>>> GetModelEntityDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? modelEntityDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves a specific resource using the resource&#x27;s identifier.
        /// </summary>
        /// <remarks>
        /// The GET operation is used to get a resource by identifier.  If the identifier does not exist, this will result in a 404 NOT FOUND status.
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">Identifier to identify the ModelEntityDescriptor resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource.  (optional)</param>
        /// <param name="snapshotIdentifier">Indicates data matching the provided snapshot identifer should be returned.  By default all data will be returned.  (optional)</param>
        /// <returns>Task of RalvoBexModelEntityDescriptor</returns>
        Task<RalvoBexModelEntityDescriptor> GetModelEntityDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves a specific resource using the resource&#x27;s identifier.
        /// </summary>
        /// <remarks>
        /// The GET operation is used to get a resource by identifier.  If the identifier does not exist, this will result in a 404 NOT FOUND status.
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">Identifier to identify the ModelEntityDescriptor resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource.  (optional)</param>
        /// <param name="snapshotIdentifier">Indicates data matching the provided snapshot identifer should be returned.  By default all data will be returned.  (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexModelEntityDescriptor)</returns>
        Task<ApiResponse<RalvoBexModelEntityDescriptor>> GetModelEntityDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves change events for updates cascaded as a result of key changes.
        /// </summary>
        /// <remarks>
        /// This optional service returns all key changes tracked internally by the system. A key change will be tracked if any integrity constraints are defined that support cascaded updates to a particular foreign key.  Only include elements in snapshotList that the client cares about. Unless specifically asked for, snapshot information will not be returned.
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Indicates the ChangeVersion value from which you would like records. The ChangeVersion value is a database generated value used internally within the RalvoBex ODS to track changes to a resource. Please notify your Partner Relationship Manager at RalvoBex.org if you have a need to use this parameter. (optional)</param>
        /// <param name="maxChangeVersion">Indicates the highest ChangeVersion value that records should be returned. The ChangeVersion value is a database generated value used internally within the RalvoBex ODS to track changes to a resource. Please notify your Partner Relationship Manager at RalvoBex.org if you have a need to use this parameter. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response. If this parameter is not set, the API will default to returning the total number of records. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates data matching the provided snapshot identifer should be returned.  By default all data will be returned.  (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexModelEntityDescriptorKeyChange&gt;</returns>
        Task<List<TrackedChangesRalvoBexModelEntityDescriptorKeyChange>> KeyChangesModelEntityDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves change events for updates cascaded as a result of key changes.
        /// </summary>
        /// <remarks>
        /// This optional service returns all key changes tracked internally by the system. A key change will be tracked if any integrity constraints are defined that support cascaded updates to a particular foreign key.  Only include elements in snapshotList that the client cares about. Unless specifically asked for, snapshot information will not be returned.
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Indicates the ChangeVersion value from which you would like records. The ChangeVersion value is a database generated value used internally within the RalvoBex ODS to track changes to a resource. Please notify your Partner Relationship Manager at RalvoBex.org if you have a need to use this parameter. (optional)</param>
        /// <param name="maxChangeVersion">Indicates the highest ChangeVersion value that records should be returned. The ChangeVersion value is a database generated value used internally within the RalvoBex ODS to track changes to a resource. Please notify your Partner Relationship Manager at RalvoBex.org if you have a need to use this parameter. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response. If this parameter is not set, the API will default to returning the total number of records. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates data matching the provided snapshot identifer should be returned.  By default all data will be returned.  (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexModelEntityDescriptorKeyChange&gt;)</returns>
        Task<ApiResponse<List<TrackedChangesRalvoBexModelEntityDescriptorKeyChange>>> KeyChangesModelEntityDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <remarks>
        /// The POST operation can be used to create or update resources. In database terms, this is often referred to as an \&quot;upsert\&quot; operation (insert + update). Clients should NOT include the resource \&quot;id\&quot; in the JSON body because it will result in an error (you must use a PUT operation to update a resource by \&quot;id\&quot;). The web service will identify whether the resource already exists based on the natural key values provided, and update or create the resource appropriately.
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="modelEntityDescriptor">The JSON representation of the \&quot;modelEntityDescriptor\&quot; resource to be created or updated.</param>
        /// <returns>Task of void</returns>
        Task PostModelEntityDescriptorAsync (RalvoBexModelEntityDescriptor modelEntityDescriptor);

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <remarks>
        /// The POST operation can be used to create or update resources. In database terms, this is often referred to as an \&quot;upsert\&quot; operation (insert + update). Clients should NOT include the resource \&quot;id\&quot; in the JSON body because it will result in an error (you must use a PUT operation to update a resource by \&quot;id\&quot;). The web service will identify whether the resource already exists based on the natural key values provided, and update or create the resource appropriately.
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="modelEntityDescriptor">The JSON representation of the \&quot;modelEntityDescriptor\&quot; resource to be created or updated.</param>
        /// <returns>Task of ApiResponse</returns>
        Task<ApiResponse<Object>> PostModelEntityDescriptorAsyncWithHttpInfo (RalvoBexModelEntityDescriptor modelEntityDescriptor);
        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <remarks>
        /// The PUT operation is used to update a resource by identifier. If the resource identifier (\&quot;id\&quot;) is provided in the JSON body, it will be ignored. Additionally, include \&quot;id\&quot; as a property within the resource JSON body.
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A unique identifier for a Descriptor.</param>
        /// <param name="modelEntityDescriptor">The JSON representation of the \&quot;modelEntityDescriptor\&quot; resource to be updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the PUT from updating when the resource doesn&#x27;t match.  (optional)</param>
        /// <returns>Task of void</returns>
        Task PutModelEntityDescriptorAsync (string id, RalvoBexModelEntityDescriptor modelEntityDescriptor, string ifMatch = null);

        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <remarks>
        /// The PUT operation is used to update a resource by identifier. If the resource identifier (\&quot;id\&quot;) is provided in the JSON body, it will be ignored. Additionally, include \&quot;id\&quot; as a property within the resource JSON body.
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A unique identifier for a Descriptor.</param>
        /// <param name="modelEntityDescriptor">The JSON representation of the \&quot;modelEntityDescriptor\&quot; resource to be updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the PUT from updating when the resource doesn&#x27;t match.  (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        Task<ApiResponse<Object>> PutModelEntityDescriptorAsyncWithHttpInfo (string id, RalvoBexModelEntityDescriptor modelEntityDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
