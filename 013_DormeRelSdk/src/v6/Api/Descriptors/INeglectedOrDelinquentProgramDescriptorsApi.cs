using System.Collections.Generic;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v6.Models.Descriptors;

namespace DormeRel.Sdk.v6.Api.Descriptors
{
    public interface INeglectedOrDelinquentProgramDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Deletes an existing resource using the resource identifier. Deletes are typically performed in dependency order to ensure referential integrity. Referential integrity issues will return a 409 status code.
        /// </summary>
        void DeleteNeglectedOrDelinquentProgramDescriptorById(string id, string ifMatch = null);

        /// <summary>
        /// Deletes an existing resource using the resource identifier. Deletes are typically performed in dependency order to ensure referential integrity. Referential integrity issues will return a 409 status code.
        /// </summary>
        ApiResponse<object> DeleteNeglectedOrDelinquentProgramDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Retrieves deleted resources based on change version. The ChangeVersion values can be found in the meta element.
        /// </summary>
        List<TrackedChangesRalvoBexNeglectedOrDelinquentProgramDescriptorDelete> DeletesNeglectedOrDelinquentProgramDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves deleted resources based on change version. The ChangeVersion values can be found in the meta element.
        /// </summary>
        ApiResponse<List<TrackedChangesRalvoBexNeglectedOrDelinquentProgramDescriptorDelete>> DeletesNeglectedOrDelinquentProgramDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves specific resources using the resource’s property values (using the “Get” pattern). This GET operation provides access to resources using the “Get” search pattern. The values of any properties of the resource that are specified will be used to return all matching results (if it exists).
        /// </summary>
        List<RalvoBexNeglectedOrDelinquentProgramDescriptor> GetNeglectedOrDelinquentProgramDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? neglectedOrDelinquentProgramDescriptorId = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves specific resources using the resource’s property values (using the “Get” pattern). This GET operation provides access to resources using the “Get” search pattern. The values of any properties of the resource that are specified will be used to return all matching results (if it exists).
        /// </summary>
        ApiResponse<List<RalvoBexNeglectedOrDelinquentProgramDescriptor>> GetNeglectedOrDelinquentProgramDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? neglectedOrDelinquentProgramDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves a specific resource using the resource’s identifier (using the “Get By Id” pattern).
        /// </summary>
        RalvoBexNeglectedOrDelinquentProgramDescriptor GetNeglectedOrDelinquentProgramDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves a specific resource using the resource’s identifier (using the “Get By Id” pattern).
        /// </summary>
        ApiResponse<RalvoBexNeglectedOrDelinquentProgramDescriptor> GetNeglectedOrDelinquentProgramDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves change events for natural key changes. The ChangeVersion values can be found in the meta element.
        /// </summary>
        List<TrackedChangesRalvoBexNeglectedOrDelinquentProgramDescriptorKeyChange> KeyChangesNeglectedOrDelinquentProgramDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves change events for natural key changes. The ChangeVersion values can be found in the meta element.
        /// </summary>
        ApiResponse<List<TrackedChangesRalvoBexNeglectedOrDelinquentProgramDescriptorKeyChange>> KeyChangesNeglectedOrDelinquentProgramDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The POST operation can be used to create or update resources. In database terms, this is often referred to as an \"upsert\" operation (insert + update). Clients should NOT include the resource \"id\" in the JSON body because it will result in an error (you must use a PUT operation to update a resource). The web service will identify whether the resource already exists based on the natural key values provided, and update or create the resource appropriately. It is recommended to use POST for both create and update except while updating natural key of a resource in which case PUT operation must be used.
        /// </summary>
        void PostNeglectedOrDelinquentProgramDescriptor(RalvoBexNeglectedOrDelinquentProgramDescriptor neglectedOrDelinquentProgramDescriptor);

        /// <summary>
        /// The POST operation can be used to create or update resources. In database terms, this is often referred to as an \"upsert\" operation (insert + update). Clients should NOT include the resource \"id\" in the JSON body because it will result in an error (you must use a PUT operation to update a resource). The web service will identify whether the resource already exists based on the natural key values provided, and update or create the resource appropriately. It is recommended to use POST for both create and update except while updating natural key of a resource in which case PUT operation must be used.
        /// </summary>
        ApiResponse<object> PostNeglectedOrDelinquentProgramDescriptorWithHttpInfo(RalvoBexNeglectedOrDelinquentProgramDescriptor neglectedOrDelinquentProgramDescriptor);
        /// <summary>
        /// The PUT operation is used to update a resource by identifier. If the resource doesn't exist, an error will result (the resource will not be created). Clients must include all required properties in the JSON body. In the case of collections, any items in the collection not included in the JSON body of the PUT will result in the item being deleted. If the resource identifier (“id”) is provided in the JSON body, it will be ignored. The “id” is a calculated value, based on other properties of the resource, and can be found in the DDS 2014 ODS API documentation. This operation supports optimistic concurrency: calling GET on the resource will return the ETag response header. On the PUT operation, include the If-Match header to indicate which version to update. This is useful in situations where the API implementation supports cascading natural key changes: Without optimistic concurrency, an update request containing an old natural key could be rejected. With optimistic concurrency, a change to a single aggregate root could be rejected until dependent updates have completed.
        /// </summary>
        void PutNeglectedOrDelinquentProgramDescriptor(string id, RalvoBexNeglectedOrDelinquentProgramDescriptor neglectedOrDelinquentProgramDescriptor, string ifMatch = null);

        /// <summary>
        /// The PUT operation is used to update a resource by identifier. If the resource doesn't exist, an error will result (the resource will not be created). Clients must include all required properties in the JSON body. In the case of collections, any items in the collection not included in the JSON body of the PUT will result in the item being deleted. If the resource identifier (“id”) is provided in the JSON body, it will be ignored. The “id” is a calculated value, based on other properties of the resource, and can be found in the DDS 2014 ODS API documentation. This operation supports optimistic concurrency: calling GET on the resource will return the ETag response header. On the PUT operation, include the If-Match header to indicate which version to update. This is useful in situations where the API implementation supports cascading natural key changes: Without optimistic concurrency, an update request containing an old natural key could be rejected. With optimistic concurrency, a change to a single aggregate root could be rejected until dependent updates have completed.
        /// </summary>
        ApiResponse<object> PutNeglectedOrDelinquentProgramDescriptorWithHttpInfo(string id, RalvoBexNeglectedOrDelinquentProgramDescriptor neglectedOrDelinquentProgramDescriptor, string ifMatch = null);
        /// <summary>
        /// Deletes an existing resource using the resource identifier. Deletes are typically performed in dependency order to ensure referential integrity. Referential integrity issues will return a 409 status code.
        /// </summary>
        System.Threading.Tasks.Task DeleteNeglectedOrDelinquentProgramDescriptorByIdAsync(string id, string ifMatch = null);

        /// <summary>
        /// Deletes an existing resource using the resource identifier. Deletes are typically performed in dependency order to ensure referential integrity. Referential integrity issues will return a 409 status code.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteNeglectedOrDelinquentProgramDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Retrieves deleted resources based on change version. The ChangeVersion values can be found in the meta element.
        /// </summary>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexNeglectedOrDelinquentProgramDescriptorDelete>> DeletesNeglectedOrDelinquentProgramDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves deleted resources based on change version. The ChangeVersion values can be found in the meta element.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexNeglectedOrDelinquentProgramDescriptorDelete>>> DeletesNeglectedOrDelinquentProgramDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves specific resources using the resource’s property values (using the “Get” pattern). This GET operation provides access to resources using the “Get” search pattern. The values of any properties of the resource that are specified will be used to return all matching results (if it exists).
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexNeglectedOrDelinquentProgramDescriptor>> GetNeglectedOrDelinquentProgramDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? neglectedOrDelinquentProgramDescriptorId = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves specific resources using the resource’s property values (using the “Get” pattern). This GET operation provides access to resources using the “Get” search pattern. The values of any properties of the resource that are specified will be used to return all matching results (if it exists).
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexNeglectedOrDelinquentProgramDescriptor>>> GetNeglectedOrDelinquentProgramDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? neglectedOrDelinquentProgramDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves a specific resource using the resource’s identifier (using the “Get By Id” pattern).
        /// </summary>
        System.Threading.Tasks.Task<RalvoBexNeglectedOrDelinquentProgramDescriptor> GetNeglectedOrDelinquentProgramDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves a specific resource using the resource’s identifier (using the “Get By Id” pattern).
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexNeglectedOrDelinquentProgramDescriptor>> GetNeglectedOrDelinquentProgramDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves change events for natural key changes. The ChangeVersion values can be found in the meta element.
        /// </summary>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexNeglectedOrDelinquentProgramDescriptorKeyChange>> KeyChangesNeglectedOrDelinquentProgramDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves change events for natural key changes. The ChangeVersion values can be found in the meta element.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexNeglectedOrDelinquentProgramDescriptorKeyChange>>> KeyChangesNeglectedOrDelinquentProgramDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The POST operation can be used to create or update resources. In database terms, this is often referred to as an \"upsert\" operation (insert + update). Clients should NOT include the resource \"id\" in the JSON body because it will result in an error (you must use a PUT operation to update a resource). The web service will identify whether the resource already exists based on the natural key values provided, and update or create the resource appropriately. It is recommended to use POST for both create and update except while updating natural key of a resource in which case PUT operation must be used.
        /// </summary>
        System.Threading.Tasks.Task PostNeglectedOrDelinquentProgramDescriptorAsync(RalvoBexNeglectedOrDelinquentProgramDescriptor neglectedOrDelinquentProgramDescriptor);

        /// <summary>
        /// The POST operation can be used to create or update resources. In database terms, this is often referred to as an \"upsert\" operation (insert + update). Clients should NOT include the resource \"id\" in the JSON body because it will result in an error (you must use a PUT operation to update a resource). The web service will identify whether the resource already exists based on the natural key values provided, and update or create the resource appropriately. It is recommended to use POST for both create and update except while updating natural key of a resource in which case PUT operation must be used.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<object>> PostNeglectedOrDelinquentProgramDescriptorAsyncWithHttpInfo(RalvoBexNeglectedOrDelinquentProgramDescriptor neglectedOrDelinquentProgramDescriptor);
        /// <summary>
        /// The PUT operation is used to update a resource by identifier. If the resource doesn't exist, an error will result (the resource will not be created). Clients must include all required properties in the JSON body. In the case of collections, any items in the collection not included in the JSON body of the PUT will result in the item being deleted. If the resource identifier (“id”) is provided in the JSON body, it will be ignored. The “id” is a calculated value, based on other properties of the resource, and can be found in the DDS 2014 ODS API documentation. This operation supports optimistic concurrency: calling GET on the resource will return the ETag response header. On the PUT operation, include the If-Match header to indicate which version to update. This is useful in situations where the API implementation supports cascading natural key changes: Without optimistic concurrency, an update request containing an old natural key could be rejected. With optimistic concurrency, a change to a single aggregate root could be rejected until dependent updates have completed.
        /// </summary>
        System.Threading.Tasks.Task PutNeglectedOrDelinquentProgramDescriptorAsync(string id, RalvoBexNeglectedOrDelinquentProgramDescriptor neglectedOrDelinquentProgramDescriptor, string ifMatch = null);

        /// <summary>
        /// The PUT operation is used to update a resource by identifier. If the resource doesn't exist, an error will result (the resource will not be created). Clients must include all required properties in the JSON body. In the case of collections, any items in the collection not included in the JSON body of the PUT will result in the item being deleted. If the resource identifier (“id”) is provided in the JSON body, it will be ignored. The “id” is a calculated value, based on other properties of the resource, and can be found in the DDS 2014 ODS API documentation. This operation supports optimistic concurrency: calling GET on the resource will return the ETag response header. On the PUT operation, include the If-Match header to indicate which version to update. This is useful in situations where the API implementation supports cascading natural key changes: Without optimistic concurrency, an update request containing an old natural key could be rejected. With optimistic concurrency, a change to a single aggregate root could be rejected until dependent updates have completed.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<object>> PutNeglectedOrDelinquentProgramDescriptorAsyncWithHttpInfo(string id, RalvoBexNeglectedOrDelinquentProgramDescriptor neglectedOrDelinquentProgramDescriptor, string ifMatch = null);
    }
}
