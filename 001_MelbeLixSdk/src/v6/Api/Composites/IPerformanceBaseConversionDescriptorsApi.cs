using System.Collections.Generic;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IPerformanceBaseConversionDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        ///
        /// The DELETE operation is used to delete an existing resource by identifier. If the resource doesn&#39;t exist, an error will result (the resource will not be found).
        /// </summary>
        void DeletePerformanceBaseConversionDescriptorById(string id, string ifMatch = null);

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        ///
        /// The DELETE operation is used to delete an existing resource by identifier. If the resource doesn&#39;t exist, an error will result (the resource will not be found).
        /// </summary>
        ApiResponse<object> DeletePerformanceBaseConversionDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Retrieves deleted resources based on change version.
        ///
        /// The DELETES operation is used to retrieve deleted resources.
        /// </summary>
        /// <returns>List&lt;TrackedChangesRalvoBexPerformanceBaseConversionDescriptorDelete&gt;</returns>
        List<TrackedChangesRalvoBexPerformanceBaseConversionDescriptorDelete> DeletesPerformanceBaseConversionDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves deleted resources based on change version.
        ///
        /// The DELETES operation is used to retrieve deleted resources.
        /// </summary>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexPerformanceBaseConversionDescriptorDelete&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexPerformanceBaseConversionDescriptorDelete>> DeletesPerformanceBaseConversionDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
        ///
        /// This GET operation retrieves resources based on the resource&#39;s natural key values.
        /// </summary>
        /// <returns>List&lt;RalvoBexPerformanceBaseConversionDescriptor&gt;</returns>
        List<RalvoBexPerformanceBaseConversionDescriptor> GetPerformanceBaseConversionDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? performanceBaseConversionDescriptorId = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
        ///
        /// This GET operation retrieves resources based on the resource&#39;s natural key values.
        /// </summary>
        /// <returns>ApiResponse of List&lt;RalvoBexPerformanceBaseConversionDescriptor&gt;</returns>
        ApiResponse<List<RalvoBexPerformanceBaseConversionDescriptor>> GetPerformanceBaseConversionDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? performanceBaseConversionDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).
        ///
        /// The GET operation is used to get a resource by identifier. If the resource doesn&#39;t exist, a \&quot;not found\&quot; response (or \&quot;gone\&quot; response when previously present and deleted) is produced. Additional information about the representation metadata of the returned resource is provided in the response\u0027s ETag header (representation version) and Last-Modified header (as of timestamp). ETags generated for an \&quot;include totalCount\&quot; GET request will be different from ETags generated without this parameter.
        /// </summary>
        /// <returns>RalvoBexPerformanceBaseConversionDescriptor</returns>
        RalvoBexPerformanceBaseConversionDescriptor GetPerformanceBaseConversionDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).
        ///
        /// The GET operation is used to get a resource by identifier. If the resource doesn&#39;t exist, a \&quot;not found\&quot; response (or \&quot;gone\&quot; response when previously present and deleted) is produced. Additional information about the representation metadata of the returned resource is provided in the response\u0027s ETag header (representation version) and Last-Modified header (as of timestamp). ETags generated for an \&quot;include totalCount\&quot; request will be different from ETags generated without this parameter.
        /// </summary>
        /// <returns>ApiResponse of RalvoBexPerformanceBaseConversionDescriptor</returns>
        ApiResponse<RalvoBexPerformanceBaseConversionDescriptor> GetPerformanceBaseConversionDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves key changes for given change versions.
        ///
        /// The KEY CHANGES operation is used to retrieve key changes of resources.
        /// </summary>
        /// <returns>List&lt;TrackedChangesRalvoBexPerformanceBaseConversionDescriptorKeyChange&gt;</returns>
        List<TrackedChangesRalvoBexPerformanceBaseConversionDescriptorKeyChange> KeyChangesPerformanceBaseConversionDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves key changes for given change versions.
        ///
        /// The KEY CHANGES operation is used to retrieve key changes of resources.
        /// </summary>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexPerformanceBaseConversionDescriptorKeyChange&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexPerformanceBaseConversionDescriptorKeyChange>> KeyChangesPerformanceBaseConversionDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        ///
        /// The POST operation can be used to create or update resources. In database terms, this is often referred to as an \&quot;upsert\&quot; operation (insert + update). Clients should NOT include the resource \&quot;id\&quot; in the JSON body because it will result in an error (you must use a PUT operation to update a resource by \&quot;id\&quot;). The web service will identify whether the resource already exists based on the natural key values provided, and update or create the resource appropriately. It is recommended to use POST for both create and update except while updating natural key of a resource in which case PUT operation must be used.
        /// </summary>
        void PostPerformanceBaseConversionDescriptor(RalvoBexPerformanceBaseConversionDescriptor performanceBaseConversionDescriptor);

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        ///
        /// The POST operation can be used to create or update resources. In database terms, this is often referred to as an \&quot;upsert\&quot; operation (insert + update). Clients should NOT include the resource \&quot;id\&quot; in the JSON body because it will result in an error (you must use a PUT operation to update a resource by \&quot;id\&quot;). The web service will identify whether the resource already exists based on the natural key values provided, and update or create the resource appropriately. It is recommended to use POST for both create and update except while updating natural key of a resource in which case PUT operation must be used.
        /// </summary>
        ApiResponse<object> PostPerformanceBaseConversionDescriptorWithHttpInfo(RalvoBexPerformanceBaseConversionDescriptor performanceBaseConversionDescriptor);
        /// <summary>
        /// Updates a resource based on the resource identifier.
        ///
        /// The PUT operation is used to update a resource by identifier. If the resource identifier (\&quot;id\&quot;) is provided in the JSON body, it will be ignored. Additionally, this API resource is not configured for cascading natural key updates. Natural key values for this resource cannot be changed using this operation, and if changed, will not be considered in the update.
        /// </summary>
        void PutPerformanceBaseConversionDescriptor(string id, RalvoBexPerformanceBaseConversionDescriptor performanceBaseConversionDescriptor, string ifMatch = null);

        /// <summary>
        /// Updates a resource based on the resource identifier.
        ///
        /// The PUT operation is used to update a resource by identifier. If the resource identifier (\&quot;id\&quot;) is provided in the JSON body, it will be ignored. Additionally, this API resource is not configured for cascading natural key updates. Natural key values for this resource cannot be changed using this operation, and if changed, will not be considered in the update.
        /// </summary>
        ApiResponse<object> PutPerformanceBaseConversionDescriptorWithHttpInfo(string id, RalvoBexPerformanceBaseConversionDescriptor performanceBaseConversionDescriptor, string ifMatch = null);
        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        ///
        /// The DELETE operation is used to delete an existing resource by identifier. If the resource doesn&#39;t exist, an error will result (the resource will not be found).
        /// </summary>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task DeletePerformanceBaseConversionDescriptorByIdAsync(string id, string ifMatch = null);

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        ///
        /// The DELETE operation is used to delete an existing resource by identifier. If the resource doesn&#39;t exist, an error will result (the resource will not be found).
        /// </summary>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<object>> DeletePerformanceBaseConversionDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Retrieves deleted resources based on change version.
        ///
        /// The DELETES operation is used to retrieve deleted resources.
        /// </summary>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexPerformanceBaseConversionDescriptorDelete&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexPerformanceBaseConversionDescriptorDelete>> DeletesPerformanceBaseConversionDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves deleted resources based on change version.
        ///
        /// The DELETES operation is used to retrieve deleted resources.
        /// </summary>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexPerformanceBaseConversionDescriptorDelete&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexPerformanceBaseConversionDescriptorDelete>>> DeletesPerformanceBaseConversionDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
        ///
        /// This GET operation retrieves resources based on the resource&#39;s natural key values.
        /// </summary>
        /// <returns>Task of List&lt;RalvoBexPerformanceBaseConversionDescriptor&gt;</returns>
        System.Threading.Tasks.Task<List<RalvoBexPerformanceBaseConversionDescriptor>> GetPerformanceBaseConversionDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? performanceBaseConversionDescriptorId = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
        ///
        /// This GET operation retrieves resources based on the resource&#39;s natural key values.
        /// </summary>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexPerformanceBaseConversionDescriptor&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexPerformanceBaseConversionDescriptor>>> GetPerformanceBaseConversionDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? performanceBaseConversionDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).
        ///
        /// The GET operation is used to get a resource by identifier. If the resource doesn&#39;t exist, a \&quot;not found\&quot; response (or \&quot;gone\&quot; response when previously present and deleted) is produced. Additional information about the representation metadata of the returned resource is provided in the response\u0027s ETag header (representation version) and Last-Modified header (as of timestamp). ETags generated for an \&quot;include totalCount\&quot; GET request will be different from ETags generated without this parameter.
        /// </summary>
        /// <returns>Task of RalvoBexPerformanceBaseConversionDescriptor</returns>
        System.Threading.Tasks.Task<RalvoBexPerformanceBaseConversionDescriptor> GetPerformanceBaseConversionDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).
        ///
        /// The GET operation is used to get a resource by identifier. If the resource doesn&#39;t exist, a \&quot;not found\&quot; response (or \&quot;gone\&quot; response when previously present and deleted) is produced. Additional information about the representation metadata of the returned resource is provided in the response\u0027s ETag header (representation version) and Last-Modified header (as of timestamp). ETags generated for an \&quot;include totalCount\&quot; request will be different from ETags generated without this parameter.
        /// </summary>
        /// <returns>Task of ApiResponse (RalvoBexPerformanceBaseConversionDescriptor)</returns>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexPerformanceBaseConversionDescriptor>> GetPerformanceBaseConversionDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves key changes for given change versions.
        ///
        /// The KEY CHANGES operation is used to retrieve key changes of resources.
        /// </summary>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexPerformanceBaseConversionDescriptorKeyChange&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexPerformanceBaseConversionDescriptorKeyChange>> KeyChangesPerformanceBaseConversionDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves key changes for given change versions.
        ///
        /// The KEY CHANGES operation is used to retrieve key changes of resources.
        /// </summary>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexPerformanceBaseConversionDescriptorKeyChange&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexPerformanceBaseConversionDescriptorKeyChange>>> KeyChangesPerformanceBaseConversionDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        ///
        /// The POST operation can be used to create or update resources. In database terms, this is often referred to as an \&quot;upsert\&quot; operation (insert + update). Clients should NOT include the resource \&quot;id\&quot; in the JSON body because it will result in an error (you must use a PUT operation to update a resource by \&quot;id\&quot;). The web service will identify whether the resource already exists based on the natural key values provided, and update or create the resource appropriately. It is recommended to use POST for both create and update except while updating natural key of a resource in which case PUT operation must be used.
        /// </summary>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PostPerformanceBaseConversionDescriptorAsync(RalvoBexPerformanceBaseConversionDescriptor performanceBaseConversionDescriptor);

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        ///
        /// The POST operation can be used to create or update resources. In database terms, this is often referred to as an \&quot;upsert\&quot; operation (insert + update). Clients should NOT include the resource \&quot;id\&quot; in the JSON body because it will result in an error (you must use a PUT operation to update a resource by \&quot;id\&quot;). The web service will identify whether the resource already exists based on the natural key values provided, and update or create the resource appropriately. It is recommended to use POST for both create and update except while updating natural key of a resource in which case PUT operation must be used.
        /// </summary>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<object>> PostPerformanceBaseConversionDescriptorAsyncWithHttpInfo(RalvoBexPerformanceBaseConversionDescriptor performanceBaseConversionDescriptor);
        /// <summary>
        /// Updates a resource based on the resource identifier.
        ///
        /// The PUT operation is used to update a resource by identifier. If the resource identifier (\&quot;id\&quot;) is provided in the JSON body, it will be ignored. Additionally, this API resource is not configured for cascading natural key updates. Natural key values for this resource cannot be changed using this operation, and if changed, will not be considered in the update.
        /// </summary>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PutPerformanceBaseConversionDescriptorAsync(string id, RalvoBexPerformanceBaseConversionDescriptor performanceBaseConversionDescriptor, string ifMatch = null);

        /// <summary>
        /// Updates a resource based on the resource identifier.
        ///
        /// The PUT operation is used to update a resource by identifier. If the resource identifier (\&quot;id\&quot;) is provided in the JSON body, it will be ignored. Additionally, this API resource is not configured for cascading natural key updates. Natural key values for this resource cannot be changed using this operation, and if changed, will not be considered in the update.
        /// </summary>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<object>> PutPerformanceBaseConversionDescriptorAsyncWithHttpInfo(string id, RalvoBexPerformanceBaseConversionDescriptor performanceBaseConversionDescriptor, string ifMatch = null);
    }
}
