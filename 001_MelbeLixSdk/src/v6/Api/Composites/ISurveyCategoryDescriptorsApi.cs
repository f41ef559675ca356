using System;
using System.Collections.Generic;
using System.Runtime;
using System.Threading.Tasks;

using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface ISurveyCategoryDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <returns>void</returns>
        void DeleteSurveyCategoryDescriptorById(string id, string ifMatch = null);

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> DeleteSurveyCategoryDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Retrieves identifying values for resources that have been deleted. **Note:** The deletes resource will only provide the **current identifying values** of deleted resources. If a resource with previously deleted identifying values is subsequently recreated, either by reusing the old values or changing them and then updating references, clients who relied on the previously recorded values for deleted resources must update their local data store to reflect the fact that those identifying values again represent an existing resource.
        /// </summary>
        /// <returns>List&lt;TrackedChangesRalvoBexSurveyCategoryDescriptorDelete&gt;</returns>
        List<TrackedChangesRalvoBexSurveyCategoryDescriptorDelete> DeletesSurveyCategoryDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves identifying values for resources that have been deleted. **Note:** The deletes resource will only provide the **current identifying values** of deleted resources. If a resource with previously deleted identifying values is subsequently recreated, either by reusing the old values or changing them and then updating references, clients who relied on the previously recorded values for deleted resources must update their local data store to reflect the fact that those identifying values again represent an existing resource.
        /// </summary>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexSurveyCategoryDescriptorDelete&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexSurveyCategoryDescriptorDelete>> DeletesSurveyCategoryDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves specific resources using the resource's property values (using the \&quot;Get\&quot; pattern). This GET operation provides access to resources using the \&quot;Get\&quot; search pattern. The values of any properties of the resource that are specified will be used to return all matching results (if it exists). To look up the Values for the Id, use this resource and the unencoded value of the href property.
        /// </summary>
        /// <returns>List&lt;RalvoBexSurveyCategoryDescriptor&gt;</returns>
        List<RalvoBexSurveyCategoryDescriptor> GetSurveyCategoryDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? surveyCategoryDescriptorId = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves specific resources using the resource's property values (using the \&quot;Get\&quot; pattern). This GET operation provides access to resources using the \&quot;Get\&quot; search pattern. The values of any properties of the resource that are specified will be used to return all matching results (if it exists). To look up the Values for the Id, use this resource and the unencoded value of the href property.
        /// </summary>
        /// <returns>ApiResponse of List&lt;RalvoBexSurveyCategoryDescriptor&gt;</returns>
        ApiResponse<List<RalvoBexSurveyCategoryDescriptor>> GetSurveyCategoryDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? surveyCategoryDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves a specific resource using the resource's identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </summary>
        /// <returns>RalvoBexSurveyCategoryDescriptor</returns>
        RalvoBexSurveyCategoryDescriptor GetSurveyCategoryDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves a specific resource using the resource's identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </summary>
        /// <returns>ApiResponse of RalvoBexSurveyCategoryDescriptor</returns>
        ApiResponse<RalvoBexSurveyCategoryDescriptor> GetSurveyCategoryDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves identifying values for resources that have been changed as a result of changes to their reference resources. The keyChanges resource provides information on resources that have had key changes due to keys having been changed on the reference resources. This includes information on the old key values and the new key values for the changed resources.
        /// </summary>
        /// <returns>List&lt;TrackedChangesRalvoBexSurveyCategoryDescriptorKeyChange&gt;</returns>
        List<TrackedChangesRalvoBexSurveyCategoryDescriptorKeyChange> KeyChangesSurveyCategoryDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves identifying values for resources that have been changed as a result of changes to their reference resources. The keyChanges resource provides information on resources that have had key changes due to keys having been changed on the reference resources. This includes information on the old key values and the new key values for the changed resources.
        /// </summary>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexSurveyCategoryDescriptorKeyChange&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexSurveyCategoryDescriptorKeyChange>> KeyChangesSurveyCategoryDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource. If the resource does not exist, it will be created and a &#x60;201 Created&#x60; response returned. If the resource already exists and the supplied representation would cause changes to the resource, it will be updated and a &#x60;201 Created&#x60; response is returned. If the resource already exists and the supplied representation is the same as the representation in the data store, no changes will be made to the data store and a &#x60;204 No Content&#x60; response is returned.
        /// </summary>
        /// <returns>void</returns>
        void PostSurveyCategoryDescriptor (RalvoBexSurveyCategoryDescriptor surveyCategoryDescriptor);

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource. If the resource does not exist, it will be created and a &#x60;201 Created&#x60; response returned. If the resource already exists and the supplied representation would cause changes to the resource, it will be updated and a &#x60;201 Created&#x60; response is returned. If the resource already exists and the supplied representation is the same as the representation in the data store, no changes will be made to the data store and a &#x60;204 No Content&#x60; response is returned.
        /// </summary>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PostSurveyCategoryDescriptorWithHttpInfo(RalvoBexSurveyCategoryDescriptor surveyCategoryDescriptor);
        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <returns>void</returns>
        void PutSurveyCategoryDescriptor (string id, RalvoBexSurveyCategoryDescriptor surveyCategoryDescriptor, string ifMatch = null);

        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PutSurveyCategoryDescriptorWithHttpInfo(string id, RalvoBexSurveyCategoryDescriptor surveyCategoryDescriptor, string ifMatch = null);
        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task DeleteSurveyCategoryDescriptorByIdAsync(string id, string ifMatch = null);

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <returns>Task of ApiResponse (void)</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteSurveyCategoryDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Retrieves identifying values for resources that have been deleted. **Note:** The deletes resource will only provide the **current identifying values** of deleted resources. If a resource with previously deleted identifying values is subsequently recreated, either by reusing the old values or changing them and then updating references, clients who relied on the previously recorded values for deleted resources must update their local data store to reflect the fact that those identifying values again represent an existing resource.
        /// </summary>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexSurveyCategoryDescriptorDelete&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexSurveyCategoryDescriptorDelete>> DeletesSurveyCategoryDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves identifying values for resources that have been deleted. **Note:** The deletes resource will only provide the **current identifying values** of deleted resources. If a resource with previously deleted identifying values is subsequently recreated, either by reusing the old values or changing them and then updating references, clients who relied on the previously recorded values for deleted resources must update their local data store to reflect the fact that those identifying values again represent an existing resource.
        /// </summary>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexSurveyCategoryDescriptorDelete&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexSurveyCategoryDescriptorDelete>>> DeletesSurveyCategoryDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves specific resources using the resource's property values (using the \&quot;Get\&quot; pattern). This GET operation provides access to resources using the \&quot;Get\&quot; search pattern. The values of any properties of the resource that are specified will be used to return all matching results (if it exists). To look up the Values for the Id, use this resource and the unencoded value of the href property.
        /// </summary>
        /// <returns>Task of List&lt;RalvoBexSurveyCategoryDescriptor&gt;</returns>
        System.Threading.Tasks.Task<List<RalvoBexSurveyCategoryDescriptor>> GetSurveyCategoryDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? surveyCategoryDescriptorId = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves specific resources using the resource's property values (using the \&quot;Get\&quot; pattern). This GET operation provides access to resources using the \&quot;Get\&quot; search pattern. The values of any properties of the resource that are specified will be used to return all matching results (if it exists). To look up the Values for the Id, use this resource and the unencoded value of the href property.
        /// </summary>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexSurveyCategoryDescriptor&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexSurveyCategoryDescriptor>>> GetSurveyCategoryDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? surveyCategoryDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves a specific resource using the resource's identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </summary>
        /// <returns>Task of RalvoBexSurveyCategoryDescriptor</returns>
        System.Threading.Tasks.Task<RalvoBexSurveyCategoryDescriptor> GetSurveyCategoryDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves a specific resource using the resource's identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </summary>
        /// <returns>Task of ApiResponse (RalvoBexSurveyCategoryDescriptor)</returns>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexSurveyCategoryDescriptor>> GetSurveyCategoryDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves identifying values for resources that have been changed as a result of changes to their reference resources. The keyChanges resource provides information on resources that have had key changes due to keys having been changed on the reference resources. This includes information on the old key values and the new key values for the changed resources.
        /// </summary>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexSurveyCategoryDescriptorKeyChange&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexSurveyCategoryDescriptorKeyChange>> KeyChangesSurveyCategoryDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves identifying values for resources that have been changed as a result of changes to their reference resources. The keyChanges resource provides information on resources that have had key changes due to keys having been changed on the reference resources. This includes information on the old key values and the new key values for the changed resources.
        /// </summary>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexSurveyCategoryDescriptorKeyChange&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexSurveyCategoryDescriptorKeyChange>>> KeyChangesSurveyCategoryDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource. If the resource does not exist, it will be created and a &#x60;201 Created&#x60; response returned. If the resource already exists and the supplied representation would cause changes to the resource, it will be updated and a &#x60;201 Created&#x60; response is returned. If the resource already exists and the supplied representation is the same as the representation in the data store, no changes will be made to the data store and a &#x60;204 No Content&#x60; response is returned.
        /// </summary>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PostSurveyCategoryDescriptorAsync (RalvoBexSurveyCategoryDescriptor surveyCategoryDescriptor);

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource. If the resource does not exist, it will be created and a &#x60;201 Created&#x60; response returned. If the resource already exists and the supplied representation would cause changes to the resource, it will be updated and a &#x60;201 Created&#x60; response is returned. If the resource already exists and the supplied representation is the same as the representation in the data store, no changes will be made to the data store and a &#x60;204 No Content&#x60; response is returned.
        /// </summary>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PostSurveyCategoryDescriptorAsyncWithHttpInfo(RalvoBexSurveyCategoryDescriptor surveyCategoryDescriptor);
        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PutSurveyCategoryDescriptorAsync (string id, RalvoBexSurveyCategoryDescriptor surveyCategoryDescriptor, string ifMatch = null);

        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutSurveyCategoryDescriptorAsyncWithHttpInfo(string id, RalvoBexSurveyCategoryDescriptor surveyCategoryDescriptor, string ifMatch = null);

    }
}
