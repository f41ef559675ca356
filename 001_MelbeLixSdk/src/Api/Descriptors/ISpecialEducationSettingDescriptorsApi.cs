using System;
using System.Collections.Generic;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Descriptors;

namespace MelbeLix.Sdk.Api.Descriptors
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface ISpecialEducationSettingDescriptorsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns></returns>
        void DeleteSpecialEducationSettingDescriptorById (string id, string ifMatch = null);

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> DeleteSpecialEducationSettingDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Retrieves deleted resources based on change version.Change versions are only available for 60 days.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional, default to 0)</param>
        /// <param name="limit"> (optional, default to 25)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexSpecialEducationSettingDescriptorDelete&gt;</returns>
        List<TrackedChangesRalvoBexSpecialEducationSettingDescriptorDelete> DeletesSpecialEducationSettingDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves deleted resources based on change version.Change versions are only available for 60 days.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional, default to 0)</param>
        /// <param name="limit"> (optional, default to 25)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexSpecialEducationSettingDescriptorDelete&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexSpecialEducationSettingDescriptorDelete>> DeletesSpecialEducationSettingDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional, default to 0)</param>
        /// <param name="limit"> (optional, default to 25)</param>
        /// <param name="pageToken"> (optional)</param>
        /// <param name="pageSize"> (optional, default to 25)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="codeValue"> (optional)</param>
        /// <param name="description"> (optional)</param>
        /// <param name="effectiveBeginDate"> (optional)</param>
        /// <param name="effectiveEndDate"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="_namespace"> (optional)</param>
        /// <param name="shortDescription"> (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>List&lt;RalvoBexSpecialEducationSettingDescriptor&gt;</returns>
        List<RalvoBexSpecialEducationSettingDescriptor> GetSpecialEducationSettingDescriptors (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional, default to 0)</param>
        /// <param name="limit"> (optional, default to 25)</param>
        /// <param name="pageToken"> (optional)</param>
        /// <param name="pageSize"> (optional, default to 25)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="codeValue"> (optional)</param>
        /// <param name="description"> (optional)</param>
        /// <param name="effectiveBeginDate"> (optional)</param>
        /// <param name="effectiveEndDate"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="_namespace"> (optional)</param>
        /// <param name="shortDescription"> (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexSpecialEducationSettingDescriptor&gt;</returns>
        ApiResponse<List<RalvoBexSpecialEducationSettingDescriptor>> GetSpecialEducationSettingDescriptorsWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>RalvoBexSpecialEducationSettingDescriptor</returns>
        RalvoBexSpecialEducationSettingDescriptor GetSpecialEducationSettingDescriptorsById (string id, string ifNoneMatch = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>ApiResponse of RalvoBexSpecialEducationSettingDescriptor</returns>
        ApiResponse<RalvoBexSpecialEducationSettingDescriptor> GetSpecialEducationSettingDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Makes the same request as GET single item, but returns only the object partition information as headers
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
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
        InlineResponse200 GetSpecialEducationSettingDescriptorsPartitions (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        /// <summary>
        /// Makes the same request as GET single item, but returns only the object partition information as headers
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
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
        ApiResponse<InlineResponse200> GetSpecialEducationSettingDescriptorsPartitionsWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// Retrieves a snapshot of changes that occurred to the key fields of a resource based on change version.Change versions are only available for 60 days.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional, default to 0)</param>
        /// <param name="limit"> (optional, default to 25)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexSpecialEducationSettingDescriptorKeyChange&gt;</returns>
        List<TrackedChangesRalvoBexSpecialEducationSettingDescriptorKeyChange> KeyChangesSpecialEducationSettingDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves a snapshot of changes that occurred to the key fields of a resource based on change version.Change versions are only available for 60 days.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional, default to 0)</param>
        /// <param name="limit"> (optional, default to 25)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexSpecialEducationSettingDescriptorKeyChange&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexSpecialEducationSettingDescriptorKeyChange>> KeyChangesSpecialEducationSettingDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.    Note: This API operation is enabled based on Configuration.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="specialEducationSettingDescriptor">The JSON representation of the \&quot;specialEducationSettingDescriptor\&quot; resource to be created or updated.</param>
        /// <returns></returns>
        void PostSpecialEducationSettingDescriptor (RalvoBexSpecialEducationSettingDescriptor specialEducationSettingDescriptor);

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.    Note: This API operation is enabled based on Configuration.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="specialEducationSettingDescriptor">The JSON representation of the \&quot;specialEducationSettingDescriptor\&quot; resource to be created or updated.</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PostSpecialEducationSettingDescriptorWithHttpInfo (RalvoBexSpecialEducationSettingDescriptor specialEducationSettingDescriptor);
        /// <summary>
        /// Updates or creates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="specialEducationSettingDescriptor">The JSON representation of the \&quot;specialEducationSettingDescriptor\&quot; resource to be created or updated.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns></returns>
        void PutSpecialEducationSettingDescriptor (string id, RalvoBexSpecialEducationSettingDescriptor specialEducationSettingDescriptor, string ifMatch = null);

        /// <summary>
        /// Updates or creates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="specialEducationSettingDescriptor">The JSON representation of the \&quot;specialEducationSettingDescriptor\&quot; resource to be created or updated.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PutSpecialEducationSettingDescriptorWithHttpInfo (string id, RalvoBexSpecialEducationSettingDescriptor specialEducationSettingDescriptor, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task DeleteSpecialEducationSettingDescriptorByIdAsync (string id, string ifMatch = null);

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteSpecialEducationSettingDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Retrieves deleted resources based on change version.Change versions are only available for 60 days.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional, default to 0)</param>
        /// <param name="limit"> (optional, default to 25)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexSpecialEducationSettingDescriptorDelete&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexSpecialEducationSettingDescriptorDelete>> DeletesSpecialEducationSettingDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves deleted resources based on change version.Change versions are only available for 60 days.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional, default to 0)</param>
        /// <param name="limit"> (optional, default to 25)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexSpecialEducationSettingDescriptorDelete&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexSpecialEducationSettingDescriptorDelete>>> DeletesSpecialEducationSettingDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional, default to 0)</param>
        /// <param name="limit"> (optional, default to 25)</param>
        /// <param name="pageToken"> (optional)</param>
        /// <param name="pageSize"> (optional, default to 25)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="codeValue"> (optional)</param>
        /// <param name="description"> (optional)</param>
        /// <param name="effectiveBeginDate"> (optional)</param>
        /// <param name="effectiveEndDate"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="_namespace"> (optional)</param>
        /// <param name="shortDescription"> (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>Task of List&lt;RalvoBexSpecialEducationSettingDescriptor&gt;</returns>
        System.Threading.Tasks.Task<List<RalvoBexSpecialEducationSettingDescriptor>> GetSpecialEducationSettingDescriptorsAsync (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional, default to 0)</param>
        /// <param name="limit"> (optional, default to 25)</param>
        /// <param name="pageToken"> (optional)</param>
        /// <param name="pageSize"> (optional, default to 25)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="codeValue"> (optional)</param>
        /// <param name="description"> (optional)</param>
        /// <param name="effectiveBeginDate"> (optional)</param>
        /// <param name="effectiveEndDate"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="_namespace"> (optional)</param>
        /// <param name="shortDescription"> (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexSpecialEducationSettingDescriptor&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexSpecialEducationSettingDescriptor>>> GetSpecialEducationSettingDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>Task of RalvoBexSpecialEducationSettingDescriptor</returns>
        System.Threading.Tasks.Task<RalvoBexSpecialEducationSettingDescriptor> GetSpecialEducationSettingDescriptorsByIdAsync (string id, string ifNoneMatch = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexSpecialEducationSettingDescriptor)</returns>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexSpecialEducationSettingDescriptor>> GetSpecialEducationSettingDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Makes the same request as GET single item, but returns only the object partition information as headers
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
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
        System.Threading.Tasks.Task<InlineResponse200> GetSpecialEducationSettingDescriptorsPartitionsAsync (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        /// <summary>
        /// Makes the same request as GET single item, but returns only the object partition information as headers
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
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
        System.Threading.Tasks.Task<ApiResponse<InlineResponse200>> GetSpecialEducationSettingDescriptorsPartitionsAsyncWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// Retrieves a snapshot of changes that occurred to the key fields of a resource based on change version.Change versions are only available for 60 days.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional, default to 0)</param>
        /// <param name="limit"> (optional, default to 25)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexSpecialEducationSettingDescriptorKeyChange&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexSpecialEducationSettingDescriptorKeyChange>> KeyChangesSpecialEducationSettingDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves a snapshot of changes that occurred to the key fields of a resource based on change version.Change versions are only available for 60 days.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional, default to 0)</param>
        /// <param name="limit"> (optional, default to 25)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexSpecialEducationSettingDescriptorKeyChange&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexSpecialEducationSettingDescriptorKeyChange>>> KeyChangesSpecialEducationSettingDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.    Note: This API operation is enabled based on Configuration.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="specialEducationSettingDescriptor">The JSON representation of the \&quot;specialEducationSettingDescriptor\&quot; resource to be created or updated.</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PostSpecialEducationSettingDescriptorAsync (RalvoBexSpecialEducationSettingDescriptor specialEducationSettingDescriptor);

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.    Note: This API operation is enabled based on Configuration.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="specialEducationSettingDescriptor">The JSON representation of the \&quot;specialEducationSettingDescriptor\&quot; resource to be created or updated.</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PostSpecialEducationSettingDescriptorAsyncWithHttpInfo (RalvoBexSpecialEducationSettingDescriptor specialEducationSettingDescriptor);
        /// <summary>
        /// Updates or creates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="specialEducationSettingDescriptor">The JSON representation of the \&quot;specialEducationSettingDescriptor\&quot; resource to be created or updated.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PutSpecialEducationSettingDescriptorAsync (string id, RalvoBexSpecialEducationSettingDescriptor specialEducationSettingDescriptor, string ifMatch = null);

        /// <summary>
        /// Updates or creates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="specialEducationSettingDescriptor">The JSON representation of the \&quot;specialEducationSettingDescriptor\&quot; resource to be created or updated.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutSpecialEducationSettingDescriptorAsyncWithHttpInfo (string id, RalvoBexSpecialEducationSettingDescriptor specialEducationSettingDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
