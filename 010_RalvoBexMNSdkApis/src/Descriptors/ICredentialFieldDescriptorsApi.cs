using System.Collections.Generic;
using System.Threading.Tasks;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Descriptors;

namespace RalvoBex.MN.Sdk.Apis.Descriptors
{
    public interface ICredentialFieldDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A client supplied unique identifier representing the created resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource changed since the last GET operationI believe this should be an HTTP Header.  (optional)</param>
        /// <returns></returns>
        void DeleteCredentialFieldDescriptorById (string id, string ifMatch = null);

        /// <summary>
        /// Deletes an existing resource using the resource identifier. 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A client supplied unique identifier representing the created resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource changed since the last GET operationI believe this should be an HTTP Header.  (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> DeleteCredentialFieldDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Retrieves deleted resources based on change version. The oldest tracked change version is 0. The most recent change version available is a dynamic value reflecting the total number of deletes.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of records to be returned. Defaults to the system configured value limit for dependency collection or 100 for anonymous collections if no system value is configured, or max value if the configured or default limit value exceeds the system maximum dependencies configuration or system max of 500 for anonymous collections. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change versions, inclusive. This value defaults to Min Long. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change versions, inclusive. This value defaults to Max Long. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided.  (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot Identifier (SnapshotIdentifier) which is created via School Year Data Transfer (SYDT). Defaults to null to indicate current data is to be used.  (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexCredentialFieldDescriptorDelete&gt;</returns>
        List<TrackedChangesRalvoBexCredentialFieldDescriptorDelete> DeletesCredentialFieldDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves deleted resources based on change version. The oldest tracked change version is 0. The most recent change version available is a dynamic value reflecting the total number of deletes. 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of records to be returned. Defaults to the system configured value limit for dependency collection or 100 for anonymous collections if no system value is configured, or max value if the configured or default limit value exceeds the system maximum dependencies configuration or system max of 500 for anonymous collections. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change versions, inclusive. This value defaults to Min Long. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change versions, inclusive. This value defaults to Max Long. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided.  (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot Identifier (SnapshotIdentifier) which is created via School Year Data Transfer (SYDT). Defaults to null to indicate current data is to be used.  (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexCredentialFieldDescriptorDelete&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexCredentialFieldDescriptorDelete>> DeletesCredentialFieldDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of records to be returned. Defaults to the system configured value limit for dependency collection or 100 for anonymous collections if no system value is configured, or max value if the configured or default limit value exceeds the system maximum dependencies configuration or system max of 500 for anonymous collections. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change versions, inclusive. This value defaults to Min Long. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change versions, inclusive. This value defaults to Max Long. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided.  (optional)</param>
        /// <param name="credentialFieldDescriptorId"> (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot Identifier (SnapshotIdentifier) which is created via School Year Data Transfer (SYDT). Defaults to null to indicate current data is to be used.  (optional)</param>
        /// <returns>List&lt;RalvoBexCredentialFieldDescriptor&gt;</returns>
        List<RalvoBexCredentialFieldDescriptor> GetCredentialFieldDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? credentialFieldDescriptorId = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern). 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of records to be returned. Defaults to the system configured value limit for dependency collection or 100 for anonymous collections if no system value is configured, or max value if the configured or default limit value exceeds the system maximum dependencies configuration or system max of 500 for anonymous collections. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change versions, inclusive. This value defaults to Min Long. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change versions, inclusive. This value defaults to Max Long. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided.  (optional)</param>
        /// <param name="credentialFieldDescriptorId"> (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot Identifier (SnapshotIdentifier) which is created via School Year Data Transfer (SYDT). Defaults to null to indicate current data is to be used.  (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexCredentialFieldDescriptor&gt;</returns>
        ApiResponse<List<RalvoBexCredentialFieldDescriptor>> GetCredentialFieldDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? credentialFieldDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get\&quot; pattern).
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A client supplied unique identifier representing the created resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot Identifier (SnapshotIdentifier) which is created via School Year Data Transfer (SYDT). Defaults to null to indicate current data is to be used.  (optional)</param>
        /// <returns>RalvoBexCredentialFieldDescriptor</returns>
        RalvoBexCredentialFieldDescriptor GetCredentialFieldDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get\&quot; pattern). 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A client supplied unique identifier representing the created resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot Identifier (SnapshotIdentifier) which is created via School Year Data Transfer (SYDT). Defaults to null to indicate current data is to be used.  (optional)</param>
        /// <returns>ApiResponse of RalvoBexCredentialFieldDescriptor</returns>
        ApiResponse<RalvoBexCredentialFieldDescriptor> GetCredentialFieldDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves key changes based on change version. The oldest tracked change version is 0. The most recent change version available is a dynamic value reflecting the total number of deletes.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of records to be returned. Defaults to the system configured value limit for dependency collection or 100 for anonymous collections if no system value is configured, or max value if the configured or default limit value exceeds the system maximum dependencies configuration or system max of 500 for anonymous collections. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change versions, inclusive. This value defaults to Min Long. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change versions, inclusive. This value defaults to Max Long. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided.  (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot Identifier (SnapshotIdentifier) which is created via School Year Data Transfer (SYDT). Defaults to null to indicate current data is to be used.  (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexCredentialFieldDescriptorKeyChange&gt;</returns>
        List<TrackedChangesRalvoBexCredentialFieldDescriptorKeyChange> KeyChangesCredentialFieldDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves key changes based on change version. The oldest tracked change version is 0. The most recent change version available is a dynamic value reflecting the total number of deletes. 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of records to be returned. Defaults to the system configured value limit for dependency collection or 100 for anonymous collections if no system value is configured, or max value if the configured or default limit value exceeds the system maximum dependencies configuration or system max of 500 for anonymous collections. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change versions, inclusive. This value defaults to Min Long. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change versions, inclusive. This value defaults to Max Long. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided.  (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot Identifier (SnapshotIdentifier) which is created via School Year Data Transfer (SYDT). Defaults to null to indicate current data is to be used.  (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexCredentialFieldDescriptorKeyChange&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexCredentialFieldDescriptorKeyChange>> KeyChangesCredentialFieldDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Updates or creates a resource based on the resource identifier. Business logic using the resource in natural key terms, for example a request to post a student&#39;s exit from school, should query the resource using the resource&#39;s properties and update when found or create when not found.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="credentialFieldDescriptor">The JSON representation of the &lt;a href&#x3D;\&quot;totalCount&#x3D;true&amp;limit&#x3D;0\&quot;&gt;&lt;code&gt;RalvoBexCredentialFieldDescriptor&lt;/code&gt;&lt;/a&gt; resource to be created or updated.</param>
        /// <returns></returns>
        void PostCredentialFieldDescriptor (RalvoBexCredentialFieldDescriptor credentialFieldDescriptor);

        /// <summary>
        /// Updates or creates a resource based on the resource identifier. Business logic using the resource in natural key terms, for example a request to post a student&#39;s exit from school, should query the resource using the resource&#39;s properties and update when found or create when not found. 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="credentialFieldDescriptor">The JSON representation of the &lt;a href&#x3D;\&quot;totalCount&#x3D;true&amp;limit&#x3D;0\&quot;&gt;&lt;code&gt;RalvoBexCredentialFieldDescriptor&lt;/code&gt;&lt;/a&gt; resource to be created or updated.</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> PostCredentialFieldDescriptorWithHttpInfo (RalvoBexCredentialFieldDescriptor credentialFieldDescriptor);
        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A client supplied unique identifier representing the created resource.</param>
        /// <param name="credentialFieldDescriptor">The JSON representation of the &lt;a href&#x3D;\&quot;totalCount&#x3D;true&amp;limit&#x3D;0\&quot;&gt;&lt;code&gt;RalvoBexCredentialFieldDescriptor&lt;/code&gt;&lt;/a&gt; resource to be created or updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource changed since the last GET operationI believe this should be an HTTP Header.  (optional)</param>
        /// <returns></returns>
        void PutCredentialFieldDescriptor (string id, RalvoBexCredentialFieldDescriptor credentialFieldDescriptor, string ifMatch = null);

        /// <summary>
        /// Updates a resource based on the resource identifier. 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A client supplied unique identifier representing the created resource.</param>
        /// <param name="credentialFieldDescriptor">The JSON representation of the &lt;a href&#x3D;\&quot;totalCount&#x3D;true&amp;limit&#x3D;0\&quot;&gt;&lt;code&gt;RalvoBexCredentialFieldDescriptor&lt;/code&gt;&lt;/a&gt; resource to be created or updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource changed since the last GET operationI believe this should be an HTTP Header.  (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> PutCredentialFieldDescriptorWithHttpInfo (string id, RalvoBexCredentialFieldDescriptor credentialFieldDescriptor, string ifMatch = null);
        /// <summary>
        /// Deletes an existing resource using the resource identifier, asynchronously.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of void</returns>
        Task DeleteCredentialFieldDescriptorByIdAsync (string id, string ifMatch = null);

        /// <summary>
        /// Deletes an existing resource using the resource identifier, asynchronously.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of ApiResponse</returns>
        Task<ApiResponse<object>> DeleteCredentialFieldDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Retrieves deleted resources based on change version, asynchronously.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexCredentialFieldDescriptorDelete&gt;</returns>
        Task<List<TrackedChangesRalvoBexCredentialFieldDescriptorDelete>> DeletesCredentialFieldDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves deleted resources based on change version, asynchronously.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexCredentialFieldDescriptorDelete&gt;)</returns>
        Task<ApiResponse<List<TrackedChangesRalvoBexCredentialFieldDescriptorDelete>>> DeletesCredentialFieldDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values, asynchronously.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of List&lt;RalvoBexCredentialFieldDescriptor&gt;</returns>
        Task<List<RalvoBexCredentialFieldDescriptor>> GetCredentialFieldDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? credentialFieldDescriptorId = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values, asynchronously.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexCredentialFieldDescriptor&gt;)</returns>
        Task<ApiResponse<List<RalvoBexCredentialFieldDescriptor>>> GetCredentialFieldDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? credentialFieldDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier, asynchronously.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of RalvoBexCredentialFieldDescriptor</returns>
        Task<RalvoBexCredentialFieldDescriptor> GetCredentialFieldDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier, asynchronously.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of ApiResponse (RalvoBexCredentialFieldDescriptor)</returns>
        Task<ApiResponse<RalvoBexCredentialFieldDescriptor>> GetCredentialFieldDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves key changes based on change version, asynchronously.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexCredentialFieldDescriptorKeyChange&gt;</returns>
        Task<List<TrackedChangesRalvoBexCredentialFieldDescriptorKeyChange>> KeyChangesCredentialFieldDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves key changes based on change version, asynchronously.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexCredentialFieldDescriptorKeyChange&gt;)</returns>
        Task<ApiResponse<List<TrackedChangesRalvoBexCredentialFieldDescriptorKeyChange>>> KeyChangesCredentialFieldDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Updates or creates a resource based on the resource identifier, asynchronously.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of void</returns>
        Task PostCredentialFieldDescriptorAsync (RalvoBexCredentialFieldDescriptor credentialFieldDescriptor);

        /// <summary>
        /// Updates or creates a resource based on the resource identifier, asynchronously.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of ApiResponse</returns>
        Task<ApiResponse<object>> PostCredentialFieldDescriptorAsyncWithHttpInfo (RalvoBexCredentialFieldDescriptor credentialFieldDescriptor);
        /// <summary>
        /// Updates a resource based on the resource identifier, asynchronously.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of void</returns>
        Task PutCredentialFieldDescriptorAsync (string id, RalvoBexCredentialFieldDescriptor credentialFieldDescriptor, string ifMatch = null);

        /// <summary>
        /// Updates a resource based on the resource identifier, asynchronously.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of ApiResponse</returns>
        Task<ApiResponse<object>> PutCredentialFieldDescriptorAsyncWithHttpInfo (string id, RalvoBexCredentialFieldDescriptor credentialFieldDescriptor, string ifMatch = null);
    }
}
