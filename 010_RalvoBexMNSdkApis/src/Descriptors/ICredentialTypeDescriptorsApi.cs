using System.Collections.Generic;
using System.Threading.Tasks;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Descriptors;

namespace RalvoBex.MN.Sdk.Apis.Descriptors
{
    public interface ICredentialTypeDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A client supplied unique identifier representing the created resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource changed since the last GET operationI believe this should be an HTTP Header.  (optional)</param>
        /// <returns></returns>
        void DeleteCredentialTypeDescriptorById (string id, string ifMatch = null);

        /// <summary>
        /// Deletes an existing resource using the resource identifier. 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A client supplied unique identifier representing the created resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource changed since the last GET operationI believe this should be an HTTP Header.  (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> DeleteCredentialTypeDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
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
        /// <returns>List&lt;TrackedChangesRalvoBexCredentialTypeDescriptorDelete&gt;</returns>
        List<TrackedChangesRalvoBexCredentialTypeDescriptorDelete> DeletesCredentialTypeDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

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
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexCredentialTypeDescriptorDelete&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexCredentialTypeDescriptorDelete>> DeletesCredentialTypeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of records to be returned. Defaults to the system configured value limit for dependency collection or 100 for anonymous collections if no system value is configured, or max value if the configured or default limit value exceeds the system maximum dependencies configuration or system max of 500 for anonymous collections. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change versions, inclusive. This value defaults to Min Long. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change versions, inclusive. This value defaults to Max Long. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided.  (optional)</param>
        /// <param name="credentialTypeDescriptorId"> (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot Identifier (SnapshotIdentifier) which is created via School Year Data Transfer (SYDT). Defaults to null to indicate current data is to be used.  (optional)</param>
        /// <returns>List&lt;RalvoBexCredentialTypeDescriptor&gt;</returns>
        List<RalvoBexCredentialTypeDescriptor> GetCredentialTypeDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? credentialTypeDescriptorId = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern). 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of records to be returned. Defaults to the system configured value limit for dependency collection or 100 for anonymous collections if no system value is configured, or max value if the configured or default limit value exceeds the system maximum dependencies configuration or system max of 500 for anonymous collections. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change versions, inclusive. This value defaults to Min Long. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change versions, inclusive. This value defaults to Max Long. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided.  (optional)</param>
        /// <param name="credentialTypeDescriptorId"> (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot Identifier (SnapshotIdentifier) which is created via School Year Data Transfer (SYDT). Defaults to null to indicate current data is to be used.  (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexCredentialTypeDescriptor&gt;</returns>
        ApiResponse<List<RalvoBexCredentialTypeDescriptor>> GetCredentialTypeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? credentialTypeDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get\&quot; pattern).
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A client supplied unique identifier representing the created resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot Identifier (SnapshotIdentifier) which is created via School Year Data Transfer (SYDT). Defaults to null to indicate current data is to be used.  (optional)</param>
        /// <returns>RalvoBexCredentialTypeDescriptor</returns>
        RalvoBexCredentialTypeDescriptor GetCredentialTypeDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get\&quot; pattern). 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A client supplied unique identifier representing the created resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot Identifier (SnapshotIdentifier) which is created via School Year Data Transfer (SYDT). Defaults to null to indicate current data is to be used.  (optional)</param>
        /// <returns>ApiResponse of RalvoBexCredentialTypeDescriptor</returns>
        ApiResponse<RalvoBexCredentialTypeDescriptor> GetCredentialTypeDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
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
        /// <returns>List&lt;TrackedChangesRalvoBexCredentialTypeDescriptorKeyChange&gt;</returns>
        List<TrackedChangesRalvoBexCredentialTypeDescriptorKeyChange> KeyChangesCredentialTypeDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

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
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexCredentialTypeDescriptorKeyChange&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexCredentialTypeDescriptorKeyChange>> KeyChangesCredentialTypeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Updates or creates a resource based on the resource identifier. Business logic using the resource in natural key terms, for example a request to post a student&#39;s exit from school, should query the resource using the resource&#39;s properties and update when found or create when not found.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="credentialTypeDescriptor">The JSON representation of the &lt;a href&#x3D;\&quot;totalCount&#x3D;true&amp;limit&#x3D;0\&quot;&gt;&lt;code&gt;RalvoBexCredentialTypeDescriptor&lt;/code&gt;&lt;/a&gt; resource to be created or updated.</param>
        /// <returns></returns>
        void PostCredentialTypeDescriptor (RalvoBexCredentialTypeDescriptor credentialTypeDescriptor);

        /// <summary>
        /// Updates or creates a resource based on the resource identifier. Business logic using the resource in natural key terms, for example a request to post a student&#39;s exit from school, should query the resource using the resource&#39;s properties and update when found or create when not found. 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="credentialTypeDescriptor">The JSON representation of the &lt;a href&#x3D;\&quot;totalCount&#x3D;true&amp;limit&#x3D;0\&quot;&gt;&lt;code&gt;RalvoBexCredentialTypeDescriptor&lt;/code&gt;&lt;/a&gt; resource to be created or updated.</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> PostCredentialTypeDescriptorWithHttpInfo (RalvoBexCredentialTypeDescriptor credentialTypeDescriptor);
        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A client supplied unique identifier representing the created resource.</param>
        /// <param name="credentialTypeDescriptor">The JSON representation of the &lt;a href&#x3D;\&quot;totalCount&#x3D;true&amp;limit&#x3D;0\&quot;&gt;&lt;code&gt;RalvoBexCredentialTypeDescriptor&lt;/code&gt;&lt;/a&gt; resource to be created or updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource changed since the last GET operationI believe this should be an HTTP Header.  (optional)</param>
        /// <returns></returns>
        void PutCredentialTypeDescriptor (string id, RalvoBexCredentialTypeDescriptor credentialTypeDescriptor, string ifMatch = null);

        /// <summary>
        /// Updates a resource based on the resource identifier. 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A client supplied unique identifier representing the created resource.</param>
        /// <param name="credentialTypeDescriptor">The JSON representation of the &lt;a href&#x3D;\&quot;totalCount&#x3D;true&amp;limit&#x3D;0\&quot;&gt;&lt;code&gt;RalvoBexCredentialTypeDescriptor&lt;/code&gt;&lt;/a&gt; resource to be created or updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource changed since the last GET operationI believe this should be an HTTP Header.  (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> PutCredentialTypeDescriptorWithHttpInfo (string id, RalvoBexCredentialTypeDescriptor credentialTypeDescriptor, string ifMatch = null);
        /// <summary>
        /// Deletes an existing resource using the resource identifier, asynchronously.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of void</returns>
        Task DeleteCredentialTypeDescriptorByIdAsync (string id, string ifMatch = null);

        /// <summary>
        /// Deletes an existing resource using the resource identifier, asynchronously.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of ApiResponse</returns>
        Task<ApiResponse<object>> DeleteCredentialTypeDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Retrieves deleted resources based on change version, asynchronously.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexCredentialTypeDescriptorDelete&gt;</returns>
        Task<List<TrackedChangesRalvoBexCredentialTypeDescriptorDelete>> DeletesCredentialTypeDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves deleted resources based on change version, asynchronously.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexCredentialTypeDescriptorDelete&gt;)</returns>
        Task<ApiResponse<List<TrackedChangesRalvoBexCredentialTypeDescriptorDelete>>> DeletesCredentialTypeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values, asynchronously.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of List&lt;RalvoBexCredentialTypeDescriptor&gt;</returns>
        Task<List<RalvoBexCredentialTypeDescriptor>> GetCredentialTypeDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? credentialTypeDescriptorId = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values, asynchronously.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexCredentialTypeDescriptor&gt;)</returns>
        Task<ApiResponse<List<RalvoBexCredentialTypeDescriptor>>> GetCredentialTypeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? credentialTypeDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier, asynchronously.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of RalvoBexCredentialTypeDescriptor</returns>
        Task<RalvoBexCredentialTypeDescriptor> GetCredentialTypeDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier, asynchronously.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of ApiResponse (RalvoBexCredentialTypeDescriptor)</returns>
        Task<ApiResponse<RalvoBexCredentialTypeDescriptor>> GetCredentialTypeDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves key changes based on change version, asynchronously.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexCredentialTypeDescriptorKeyChange&gt;</returns>
        Task<List<TrackedChangesRalvoBexCredentialTypeDescriptorKeyChange>> KeyChangesCredentialTypeDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves key changes based on change version, asynchronously.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexCredentialTypeDescriptorKeyChange&gt;)</returns>
        Task<ApiResponse<List<TrackedChangesRalvoBexCredentialTypeDescriptorKeyChange>>> KeyChangesCredentialTypeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Updates or creates a resource based on the resource identifier, asynchronously.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of void</returns>
        Task PostCredentialTypeDescriptorAsync (RalvoBexCredentialTypeDescriptor credentialTypeDescriptor);

        /// <summary>
        /// Updates or creates a resource based on the resource identifier, asynchronously.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of ApiResponse</returns>
        Task<ApiResponse<object>> PostCredentialTypeDescriptorAsyncWithHttpInfo (RalvoBexCredentialTypeDescriptor credentialTypeDescriptor);
        /// <summary>
        /// Updates a resource based on the resource identifier, asynchronously.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of void</returns>
        Task PutCredentialTypeDescriptorAsync (string id, RalvoBexCredentialTypeDescriptor credentialTypeDescriptor, string ifMatch = null);

        /// <summary>
        /// Updates a resource based on the resource identifier, asynchronously.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of ApiResponse</returns>
        Task<ApiResponse<object>> PutCredentialTypeDescriptorAsyncWithHttpInfo (string id, RalvoBexCredentialTypeDescriptor credentialTypeDescriptor, string ifMatch = null);
    }
}
