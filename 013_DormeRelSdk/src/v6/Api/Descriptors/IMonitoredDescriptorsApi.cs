using System.Collections.Generic;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v6.Models.Descriptors;

namespace DormeRel.Sdk.v6.Api.Descriptors
{
    public interface IMonitoredDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Deletes an existing resource using the resource identifier. Deletes are typically performed in dependency order to ensure referential integrity. Referential integrity issues will return a 409 status code.
        /// </summary>
        void DeleteMonitoredDescriptorById(string id, string ifMatch = null);

        /// <summary>
        /// Deletes an existing resource using the resource identifier. Deletes are typically performed in dependency order to ensure referential integrity. Referential integrity issues will return a 409 status code.
        /// </summary>
        ApiResponse<object> DeleteMonitoredDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Retrieves deleted resources based on change version. The ChangeVersion values can be found in the meta element.
        /// </summary>
        List<TrackedChangesRalvoBexMonitoredDescriptorDelete> DeletesMonitoredDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves deleted resources based on change version. The ChangeVersion values can be found in the meta element.
        /// </summary>
        ApiResponse<List<TrackedChangesRalvoBexMonitoredDescriptorDelete>> DeletesMonitoredDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves specific resources using the resource’s property values (using the “Get” pattern). This GET operation provides access to resources using the “Get” search pattern. The values of any properties of the resource that are specified will be used to return all matching results (if it exists).
        /// </summary>
        List<RalvoBexMonitoredDescriptor> GetMonitoredDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? monitoredDescriptorId = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves specific resources using the resource’s property values (using the “Get” pattern). This GET operation provides access to resources using the “Get” search pattern. The values of any properties of the resource that are specified will be used to return all matching results (if it exists).
        /// </summary>
        ApiResponse<List<RalvoBexMonitoredDescriptor>> GetMonitoredDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? monitoredDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves a specific resource using the resource’s identifier (using the “Get By Id” pattern).
        /// </summary>
        RalvoBexMonitoredDescriptor GetMonitoredDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves a specific resource using the resource’s identifier (using the “Get By Id” pattern).
        /// </summary>
        ApiResponse<RalvoBexMonitoredDescriptor> GetMonitoredDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves change events for natural key changes. The ChangeVersion values can be found in the meta element.
        /// </summary>
        List<TrackedChangesRalvoBexMonitoredDescriptorKeyChange> KeyChangesMonitoredDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves change events for natural key changes. The ChangeVersion values can be found in the meta element.
        /// </summary>
        ApiResponse<List<TrackedChangesRalvoBexMonitoredDescriptorKeyChange>> KeyChangesMonitoredDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The POST operation can be used to create or update resources. In database terms, this is often referred to as an \"upsert\" operation (insert + update). Clients should NOT include the resource \"id\" in the JSON body because it will result in an error (you must use a PUT operation to update a resource). The web service will identify whether the resource already exists based on the natural key values provided, and update or create the resource appropriately. It is recommended to use POST for both create and update except while updating natural key of a resource in which case PUT operation must be used.
        /// </summary>
        void PostMonitoredDescriptor(RalvoBexMonitoredDescriptor monitoredDescriptor);

        /// <summary>
        /// The POST operation can be used to create or update resources. In database terms, this is often referred to as an \"upsert\" operation (insert + update). Clients should NOT include the resource \"id\" in the JSON body because it will result in an error (you must use a PUT operation to update a resource). The web service will identify whether the resource already exists based on the natural key values provided, and update or create the resource appropriately. It is recommended to use POST for both create and update except while updating natural key of a resource in which case PUT operation must be used.
        /// </summary>
        ApiResponse<object> PostMonitoredDescriptorWithHttpInfo(RalvoBexMonitoredDescriptor monitoredDescriptor);
        /// <summary>
        /// The PUT operation is used to update a resource by identifier. If the resource doesn't exist, an error will result (the resource will not be created). Clients must include all required properties in the JSON body. In the case of collections, any items in the collection not included in the JSON body of the PUT will result in the item being deleted. If the resource identifier (“id”) is provided in the JSON body, it will be ignored. The “id” is a calculated value, based on other properties of the resource, and can be found in the DDS 2014 ODS API documentation. This operation supports optimistic concurrency: calling GET on the resource will return the ETag response header. On the PUT operation, include the If-Match header to indicate which version to update. This is useful in situations where the API implementation supports cascading natural key changes: Without optimistic concurrency, an update request containing an old natural key could be rejected. With optimistic concurrency, a change to a single aggregate root could be rejected until dependent updates have completed.
        /// </summary>
        void PutMonitoredDescriptor(string id, RalvoBexMonitoredDescriptor monitoredDescriptor, string ifMatch = null);

        /// <summary>
        /// The PUT operation is used to update a resource by identifier. If the resource doesn't exist, an error will result (the resource will not be created). Clients must include all required properties in the JSON body. In the case of collections, any items in the collection not included in the JSON body of the PUT will result in the item being deleted. If the resource identifier (“id”) is provided in the JSON body, it will be ignored. The “id” is a calculated value, based on other properties of the resource, and can be found in the DDS 2014 ODS API documentation. This operation supports optimistic concurrency: calling GET on the resource will return the ETag response header. On the PUT operation, include the If-Match header to indicate which version to update. This is useful in situations where the API implementation supports cascading natural key changes: Without optimistic concurrency, an update request containing an old natural key could be rejected. With optimistic concurrency, a change to a single aggregate root could be rejected until dependent updates have completed.
        /// </summary>
        ApiResponse<object> PutMonitoredDescriptorWithHttpInfo(string id, RalvoBexMonitoredDescriptor monitoredDescriptor, string ifMatch = null);
        /// <summary>
        /// Deletes an existing resource using the resource identifier. Deletes are typically performed in dependency order to ensure referential integrity. Referential integrity issues will return a 409 status code.
        /// </summary>
        System.Threading.Tasks.Task DeleteMonitoredDescriptorByIdAsync(string id, string ifMatch = null);

        /// <summary>
        /// Deletes an existing resource using the resource identifier. Deletes are typically performed in dependency order to ensure referential integrity. Referential integrity issues will return a 409 status code.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteMonitoredDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Retrieves deleted resources based on change version. The ChangeVersion values can be found in the meta element.
        /// </summary>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexMonitoredDescriptorDelete>> DeletesMonitoredDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves deleted resources based on change version. The ChangeVersion values can be found in the meta element.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexMonitoredDescriptorDelete>>> DeletesMonitoredDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves specific resources using the resource’s property values (using the “Get” pattern). This GET operation provides access to resources using the “Get” search pattern. The values of any properties of the resource that are specified will be used to return all matching results (if it exists).
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexMonitoredDescriptor>> GetMonitoredDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? monitoredDescriptorId = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves specific resources using the resource’s property values (using the “Get” pattern). This GET operation provides access to resources using the “Get” search pattern. The values of any properties of the resource that are specified will be used to return all matching results (if it exists).
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexMonitoredDescriptor>>> GetMonitoredDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? monitoredDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves a specific resource using the resource’s identifier (using the “Get By Id” pattern).
        /// </summary>
        System.Threading.Tasks.Task<RalvoBexMonitoredDescriptor> GetMonitoredDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves a specific resource using the resource’s identifier (using the “Get By Id” pattern).
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexMonitoredDescriptor>> GetMonitoredDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves change events for natural key changes. The ChangeVersion values can be found in the meta element.
        /// </summary>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexMonitoredDescriptorKeyChange>> KeyChangesMonitoredDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves change events for natural key changes. The ChangeVersion values can be found in the meta element.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexMonitoredDescriptorKeyChange>>> KeyChangesMonitoredDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The POST operation can be used to create or update resources. In database terms, this is often referred to as an \"upsert\" operation (insert + update). Clients should NOT include the resource \"id\" in the JSON body because it will result in an error (you must use a PUT operation to update a resource). The web service will identify whether the resource already exists based on the natural key values provided, and update or create the resource appropriately. It is recommended to use POST for both create and update except while updating natural key of a resource in which case PUT operation must be used.
        /// </summary>
        System.Threading.Tasks.Task PostMonitoredDescriptorAsync(RalvoBexMonitoredDescriptor monitoredDescriptor);

        /// <summary>
        /// The POST operation can be used to create or update resources. In database terms, this is often referred to as an \"upsert\" operation (insert + update). Clients should NOT include the resource \"id\" in the JSON body because it will result in an error (you must use a PUT operation to update a resource). The web service will identify whether the resource already exists based on the natural key values provided, and update or create the resource appropriately. It is recommended to use POST for both create and update except while updating natural key of a resource in which case PUT operation must be used.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<object>> PostMonitoredDescriptorAsyncWithHttpInfo(RalvoBexMonitoredDescriptor monitoredDescriptor);
        /// <summary>
        /// The PUT operation is used to update a resource by identifier. If the resource doesn't exist, an error will result (the resource will not be created). Clients must include all required properties in the JSON body. In the case of collections, any items in the collection not included in the JSON body of the PUT will result in the item being deleted. If the resource identifier (“id”) is provided in the JSON body, it will be ignored. The “id” is a calculated value, based on other properties of the resource, and can be found in the DDS 2014 ODS API documentation. This operation supports optimistic concurrency: calling GET on the resource will return the ETag response header. On the PUT operation, include the If-Match header to indicate which version to update. This is useful in situations where the API implementation supports cascading natural key changes: Without optimistic concurrency, an update request containing an old natural key could be rejected. With optimistic concurrency, a change to a single aggregate root could be rejected until dependent updates have completed.
        /// </summary>
        System.Threading.Tasks.Task PutMonitoredDescriptorAsync(string id, RalvoBexMonitoredDescriptor monitoredDescriptor, string ifMatch = null);

        /// <summary>
        /// The PUT operation is used to update a resource by identifier. If the resource doesn't exist, an error will result (the resource will not be created). Clients must include all required properties in the JSON body. In the case of collections, any items in the collection not included in the JSON body of the PUT will result in the item being deleted. If the resource identifier (“id”) is provided in the JSON body, it will be ignored. The “id” is a calculated value, based on other properties of the resource, and can be found in the DDS 2014 ODS API documentation. This operation supports optimistic concurrency: calling GET on the resource will return the ETag response header. On the PUT operation, include the If-Match header to indicate which version to update. This is useful in situations where the API implementation supports cascading natural key changes: Without optimistic concurrency, an update request containing an old natural key could be rejected. With optimistic concurrency, a change to a single aggregate root could be rejected until dependent updates have completed.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<object>> PutMonitoredDescriptorAsyncWithHttpInfo(string id, RalvoBexMonitoredDescriptor monitoredDescriptor, string ifMatch = null);
    }
}
