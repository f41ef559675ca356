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
    public interface IBehaviorDescriptorsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// DELETE an existing instance of a resource with a given id
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when api fails to connect</exception>
        /// <param name="id">The resource identifier.</param>
        /// <param name="ifMatch">The entity tag (Etag) of the resource. (optional)</param>
        void DeleteBehaviorDescriptorById (string id, string ifMatch = null);

        /// <summary>
        /// DELETE an existing instance of a resource with a given id
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when api fails to connect</exception>
        /// <param name="id">The resource identifier.</param>
        /// <param name="ifMatch">The entity tag (Etag) of the resource. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> DeleteBehaviorDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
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
        /// <returns>List&lt;TrackedChangesRalvoBexBehaviorDescriptorDelete&gt;</returns>
        List<TrackedChangesRalvoBexBehaviorDescriptorDelete> DeletesBehaviorDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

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
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexBehaviorDescriptorDelete&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexBehaviorDescriptorDelete>> DeletesBehaviorDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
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
        /// <returns>List&lt;RalvoBexBehaviorDescriptor&gt;</returns>
        List<RalvoBexBehaviorDescriptor> GetBehaviorDescriptors (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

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
        /// <returns>ApiResponse of List&lt;RalvoBexBehaviorDescriptor&gt;</returns>
        ApiResponse<List<RalvoBexBehaviorDescriptor>> GetBehaviorDescriptorsWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// GET a single instance of a resource by id
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when api fails to connect</exception>
        /// <param name="id">The resource identifier.</param>
        /// <param name="ifNoneMatch">The entity tag (Etag) of the resource. (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>RalvoBexBehaviorDescriptor</returns>
        RalvoBexBehaviorDescriptor GetBehaviorDescriptorsById (string id, string ifNoneMatch = null, bool? useSnapshot = null);

        /// <summary>
        /// GET a single instance of a resource by id
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when api fails to connect</exception>
        /// <param name="id">The resource identifier.</param>
        /// <param name="ifNoneMatch">The entity tag (Etag) of the resource. (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>ApiResponse of RalvoBexBehaviorDescriptor</returns>
        ApiResponse<RalvoBexBehaviorDescriptor> GetBehaviorDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null);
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
        InlineResponse200 GetBehaviorDescriptorsPartitions (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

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
        ApiResponse<InlineResponse200> GetBehaviorDescriptorsPartitionsWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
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
        /// <returns>List&lt;TrackedChangesRalvoBexBehaviorDescriptorKeyChange&gt;</returns>
        List<TrackedChangesRalvoBexBehaviorDescriptorKeyChange> KeyChangesBehaviorDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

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
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexBehaviorDescriptorKeyChange&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexBehaviorDescriptorKeyChange>> KeyChangesBehaviorDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// POST a new resource
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when api fails to connect</exception>
        void PostBehaviorDescriptor (RalvoBexBehaviorDescriptor behaviorDescriptor);

        /// <summary>
        /// POST a new resource
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when api fails to connect</exception>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PostBehaviorDescriptorWithHttpInfo (RalvoBexBehaviorDescriptor behaviorDescriptor);
        /// <summary>
        /// PUT an existing instance of a resource
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when api fails to connect</exception>
        /// <param name="id">The resource identifier.</param>
        /// <param name="ifMatch">The entity tag (Etag) of the resource. (optional)</param>
        void PutBehaviorDescriptor (string id, RalvoBexBehaviorDescriptor behaviorDescriptor, string ifMatch = null);

        /// <summary>
        /// PUT an existing instance of a resource
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when api fails to connect</exception>
        /// <param name="id">The resource identifier.</param>
        /// <param name="ifMatch">The entity tag (Etag) of the resource. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PutBehaviorDescriptorWithHttpInfo (string id, RalvoBexBehaviorDescriptor behaviorDescriptor, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// DELETE an existing instance of a resource with a given id
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when api fails to connect</exception>
        /// <param name="id">The resource identifier.</param>
        /// <param name="ifMatch">The entity tag (Etag) of the resource. (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task DeleteBehaviorDescriptorByIdAsync (string id, string ifMatch = null);

        /// <summary>
        /// DELETE an existing instance of a resource with a given id
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when api fails to connect</exception>
        /// <param name="id">The resource identifier.</param>
        /// <param name="ifMatch">The entity tag (Etag) of the resource. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteBehaviorDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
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
        /// <returns>Task of List&lt;TrackedChangesRalvoBexBehaviorDescriptorDelete&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexBehaviorDescriptorDelete>> DeletesBehaviorDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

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
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexBehaviorDescriptorDelete&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexBehaviorDescriptorDelete>>> DeletesBehaviorDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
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
        /// <returns>Task of List&lt;RalvoBexBehaviorDescriptor&gt;</returns>
        System.Threading.Tasks.Task<List<RalvoBexBehaviorDescriptor>> GetBehaviorDescriptorsAsync (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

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
        /// <returns>Task of ApiResponse (List&lt;RalvoBexBehaviorDescriptor&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexBehaviorDescriptor>>> GetBehaviorDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// GET a single instance of a resource by id
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when api fails to connect</exception>
        /// <param name="id">The resource identifier.</param>
        /// <param name="ifNoneMatch">The entity tag (Etag) of the resource. (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>Task of RalvoBexBehaviorDescriptor</returns>
        System.Threading.Tasks.Task<RalvoBexBehaviorDescriptor> GetBehaviorDescriptorsByIdAsync (string id, string ifNoneMatch = null, bool? useSnapshot = null);

        /// <summary>
        /// GET a single instance of a resource by id
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when api fails to connect</exception>
        /// <param name="id">The resource identifier.</param>
        /// <param name="ifNoneMatch">The entity tag (Etag) of the resource. (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexBehaviorDescriptor)</returns>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexBehaviorDescriptor>> GetBehaviorDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null);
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
        System.Threading.Tasks.Task<InlineResponse200> GetBehaviorDescriptorsPartitionsAsync (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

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
        System.Threading.Tasks.Task<ApiResponse<InlineResponse200>> GetBehaviorDescriptorsPartitionsAsyncWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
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
        /// <returns>Task of List&lt;TrackedChangesRalvoBexBehaviorDescriptorKeyChange&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexBehaviorDescriptorKeyChange>> KeyChangesBehaviorDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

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
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexBehaviorDescriptorKeyChange&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexBehaviorDescriptorKeyChange>>> KeyChangesBehaviorDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// POST a new resource
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when api fails to connect</exception>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PostBehaviorDescriptorAsync (RalvoBexBehaviorDescriptor behaviorDescriptor);

        /// <summary>
        /// POST a new resource
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when api fails to connect</exception>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PostBehaviorDescriptorAsyncWithHttpInfo (RalvoBexBehaviorDescriptor behaviorDescriptor);
        /// <summary>
        /// PUT an existing instance of a resource
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when api fails to connect</exception>
        /// <param name="id">The resource identifier.</param>
        /// <param name="ifMatch">The entity tag (Etag) of the resource. (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PutBehaviorDescriptorAsync (string id, RalvoBexBehaviorDescriptor behaviorDescriptor, string ifMatch = null);

        /// <summary>
        /// PUT an existing instance of a resource
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when api fails to connect</exception>
        /// <param name="id">The resource identifier.</param>
        /// <param name="ifMatch">The entity tag (Etag) of the resource. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutBehaviorDescriptorAsyncWithHttpInfo (string id, RalvoBexBehaviorDescriptor behaviorDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
