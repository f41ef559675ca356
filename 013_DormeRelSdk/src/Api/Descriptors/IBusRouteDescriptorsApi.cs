using System.Collections.Generic;
using System.Threading.Tasks;
using DormeRel.Sdk.Client;
using System;
using DormeRel.Sdk.Models.Descriptors;

namespace DormeRel.Sdk.Api.Descriptors
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IBusRouteDescriptorsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// DELETE an existing instance of a resource with a given id
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when api fails to connect</exception>
        /// <param name="id">The resource identifier.</param>
        /// <param name="ifMatch">The entity tag (Etag) of the resource. (optional)</param>
        void DeleteBusRouteDescriptorById (string id, string ifMatch = null);

        /// <summary>
        /// DELETE an existing instance of a resource with a given id
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when api fails to connect</exception>
        /// <param name="id">The resource identifier.</param>
        /// <param name="ifMatch">The entity tag (Etag) of the resource. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> DeleteBusRouteDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// GET &#x60;deletes&#x60; resources.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when api fails to connect</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional, default to false)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexBusRouteDescriptorDelete&gt;</returns>
        List<TrackedChangesRalvoBexBusRouteDescriptorDelete> DeletesBusRouteDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// GET &#x60;deletes&#x60; resources.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when api fails to connect</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional, default to false)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexBusRouteDescriptorDelete&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexBusRouteDescriptorDelete>> DeletesBusRouteDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// GET all instances for the requested resource
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when api fails to connect</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="pageToken"> (optional)</param>
        /// <param name="pageSize"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional, default to false)</param>
        /// <param name="codeValue"> (optional)</param>
        /// <param name="description"> (optional)</param>
        /// <param name="effectiveBeginDate"> (optional)</param>
        /// <param name="effectiveEndDate"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="_namespace"> (optional)</param>
        /// <param name="shortDescription"> (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>List&lt;RalvoBexBusRouteDescriptor&gt;</returns>
        List<RalvoBexBusRouteDescriptor> GetBusRouteDescriptors (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        /// <summary>
        /// GET all instances for the requested resource
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when api fails to connect</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="pageToken"> (optional)</param>
        /// <param name="pageSize"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional, default to false)</param>
        /// <param name="codeValue"> (optional)</param>
        /// <param name="description"> (optional)</param>
        /// <param name="effectiveBeginDate"> (optional)</param>
        /// <param name="effectiveEndDate"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="_namespace"> (optional)</param>
        /// <param name="shortDescription"> (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexBusRouteDescriptor&gt;</returns>
        ApiResponse<List<RalvoBexBusRouteDescriptor>> GetBusRouteDescriptorsWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// GET a single instance of a resource by id
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when api fails to connect</exception>
        /// <param name="id">The resource identifier.</param>
        /// <param name="ifNoneMatch">The entity tag (Etag) of the resource. (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>RalvoBexBusRouteDescriptor</returns>
        RalvoBexBusRouteDescriptor GetBusRouteDescriptorsById (string id, string ifNoneMatch = null, bool? useSnapshot = null);

        /// <summary>
        /// GET a single instance of a resource by id
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when api fails to connect</exception>
        /// <param name="id">The resource identifier.</param>
        /// <param name="ifNoneMatch">The entity tag (Etag) of the resource. (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>ApiResponse of RalvoBexBusRouteDescriptor</returns>
        ApiResponse<RalvoBexBusRouteDescriptor> GetBusRouteDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Retrieve the ChangeVersion range for each collection, based on the underlying API implementation. 
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when api fails to connect</exception>
        /// <param name="number"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="codeValue"> (optional)</param>
        /// <param name="description"> (optional)</param>
        /// <param name="effectiveBeginDate"> (optional)</param>
        /// <param name="effectiveEndDate"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="_namespace"> (optional)</param>
        /// <param name="shortDescription"> (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>InlineResponse200</returns>
        InlineResponse200 GetBusRouteDescriptorsPartitions (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieve the ChangeVersion range for each collection, based on the underlying API implementation. 
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when api fails to connect</exception>
        /// <param name="number"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="codeValue"> (optional)</param>
        /// <param name="description"> (optional)</param>
        /// <param name="effectiveBeginDate"> (optional)</param>
        /// <param name="effectiveEndDate"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="_namespace"> (optional)</param>
        /// <param name="shortDescription"> (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>ApiResponse of InlineResponse200</returns>
        ApiResponse<InlineResponse200> GetBusRouteDescriptorsPartitionsWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// GET &#x60;keyChanges&#x60; resources.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when api fails to connect</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional, default to false)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexBusRouteDescriptorKeyChange&gt;</returns>
        List<TrackedChangesRalvoBexBusRouteDescriptorKeyChange> KeyChangesBusRouteDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// GET &#x60;keyChanges&#x60; resources.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when api fails to connect</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional, default to false)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexBusRouteDescriptorKeyChange&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexBusRouteDescriptorKeyChange>> KeyChangesBusRouteDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// POST a new resource
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when api fails to connect</exception>
        void PostBusRouteDescriptor (RalvoBexBusRouteDescriptor busRouteDescriptor);

        /// <summary>
        /// POST a new resource
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when api fails to connect</exception>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PostBusRouteDescriptorWithHttpInfo (RalvoBexBusRouteDescriptor busRouteDescriptor);
        /// <summary>
        /// PUT an existing instance of a resource
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when api fails to connect</exception>
        /// <param name="id">The resource identifier.</param>
        /// <param name="ifMatch">The entity tag (Etag) of the resource. (optional)</param>
        void PutBusRouteDescriptor (string id, RalvoBexBusRouteDescriptor busRouteDescriptor, string ifMatch = null);

        /// <summary>
        /// PUT an existing instance of a resource
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when api fails to connect</exception>
        /// <param name="id">The resource identifier.</param>
        /// <param name="ifMatch">The entity tag (Etag) of the resource. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PutBusRouteDescriptorWithHttpInfo (string id, RalvoBexBusRouteDescriptor busRouteDescriptor, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// DELETE an existing instance of a resource with a given id
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when api fails to connect</exception>
        /// <param name="id">The resource identifier.</param>
        /// <param name="ifMatch">The entity tag (Etag) of the resource. (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task DeleteBusRouteDescriptorByIdAsync (string id, string ifMatch = null);

        /// <summary>
        /// DELETE an existing instance of a resource with a given id
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when api fails to connect</exception>
        /// <param name="id">The resource identifier.</param>
        /// <param name="ifMatch">The entity tag (Etag) of the resource. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteBusRouteDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// GET &#x60;deletes&#x60; resources.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when api fails to connect</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional, default to false)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexBusRouteDescriptorDelete&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexBusRouteDescriptorDelete>> DeletesBusRouteDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// GET &#x60;deletes&#x60; resources.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when api fails to connect</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional, default to false)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexBusRouteDescriptorDelete&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexBusRouteDescriptorDelete>>> DeletesBusRouteDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// GET all instances for the requested resource
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when api fails to connect</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="pageToken"> (optional)</param>
        /// <param name="pageSize"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional, default to false)</param>
        /// <param name="codeValue"> (optional)</param>
        /// <param name="description"> (optional)</param>
        /// <param name="effectiveBeginDate"> (optional)</param>
        /// <param name="effectiveEndDate"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="_namespace"> (optional)</param>
        /// <param name="shortDescription"> (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>Task of List&lt;RalvoBexBusRouteDescriptor&gt;</returns>
        System.Threading.Tasks.Task<List<RalvoBexBusRouteDescriptor>> GetBusRouteDescriptorsAsync (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        /// <summary>
        /// GET all instances for the requested resource
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when api fails to connect</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="pageToken"> (optional)</param>
        /// <param name="pageSize"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional, default to false)</param>
        /// <param name="codeValue"> (optional)</param>
        /// <param name="description"> (optional)</param>
        /// <param name="effectiveBeginDate"> (optional)</param>
        /// <param name="effectiveEndDate"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="_namespace"> (optional)</param>
        /// <param name="shortDescription"> (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexBusRouteDescriptor&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexBusRouteDescriptor>>> GetBusRouteDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// GET a single instance of a resource by id
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when api fails to connect</exception>
        /// <param name="id">The resource identifier.</param>
        /// <param name="ifNoneMatch">The entity tag (Etag) of the resource. (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>Task of RalvoBexBusRouteDescriptor</returns>
        System.Threading.Tasks.Task<RalvoBexBusRouteDescriptor> GetBusRouteDescriptorsByIdAsync (string id, string ifNoneMatch = null, bool? useSnapshot = null);

        /// <summary>
        /// GET a single instance of a resource by id
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when api fails to connect</exception>
        /// <param name="id">The resource identifier.</param>
        /// <param name="ifNoneMatch">The entity tag (Etag) of the resource. (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexBusRouteDescriptor)</returns>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexBusRouteDescriptor>> GetBusRouteDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Retrieve the ChangeVersion range for each collection, based on the underlying API implementation. 
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when api fails to connect</exception>
        /// <param name="number"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="codeValue"> (optional)</param>
        /// <param name="description"> (optional)</param>
        /// <param name="effectiveBeginDate"> (optional)</param>
        /// <param name="effectiveEndDate"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="_namespace"> (optional)</param>
        /// <param name="shortDescription"> (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>Task of InlineResponse200</returns>
        System.Threading.Tasks.Task<InlineResponse200> GetBusRouteDescriptorsPartitionsAsync (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieve the ChangeVersion range for each collection, based on the underlying API implementation. 
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when api fails to connect</exception>
        /// <param name="number"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="codeValue"> (optional)</param>
        /// <param name="description"> (optional)</param>
        /// <param name="effectiveBeginDate"> (optional)</param>
        /// <param name="effectiveEndDate"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="_namespace"> (optional)</param>
        /// <param name="shortDescription"> (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>Task of ApiResponse (InlineResponse200)</returns>
        System.Threading.Tasks.Task<ApiResponse<InlineResponse200>> GetBusRouteDescriptorsPartitionsAsyncWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// GET &#x60;keyChanges&#x60; resources.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when api fails to connect</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional, default to false)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexBusRouteDescriptorKeyChange&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexBusRouteDescriptorKeyChange>> KeyChangesBusRouteDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// GET &#x60;keyChanges&#x60; resources.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when api fails to connect</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional, default to false)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexBusRouteDescriptorKeyChange&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexBusRouteDescriptorKeyChange>>> KeyChangesBusRouteDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// POST a new resource
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when api fails to connect</exception>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PostBusRouteDescriptorAsync (RalvoBexBusRouteDescriptor busRouteDescriptor);

        /// <summary>
        /// POST a new resource
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when api fails to connect</exception>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PostBusRouteDescriptorAsyncWithHttpInfo (RalvoBexBusRouteDescriptor busRouteDescriptor);
        /// <summary>
        /// PUT an existing instance of a resource
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when api fails to connect</exception>
        /// <param name="id">The resource identifier.</param>
        /// <param name="ifMatch">The entity tag (Etag) of the resource. (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PutBusRouteDescriptorAsync (string id, RalvoBexBusRouteDescriptor busRouteDescriptor, string ifMatch = null);

        /// <summary>
        /// PUT an existing instance of a resource
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when api fails to connect</exception>
        /// <param name="id">The resource identifier.</param>
        /// <param name="ifMatch">The entity tag (Etag) of the resource. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutBusRouteDescriptorAsyncWithHttpInfo (string id, RalvoBexBusRouteDescriptor busRouteDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
