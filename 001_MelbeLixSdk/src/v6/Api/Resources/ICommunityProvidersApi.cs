using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Resources;
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Threading.Tasks;

namespace MelbeLix.Sdk.v6.Api.Resources
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface ICommunityProvidersApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <remarks>
        /// Deletes an existing resource using the resource identifier.
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        void DeleteCommunityProviderById(string id, string ifMatch = null);

        /// <remarks>
        /// Deletes an existing resource using the resource identifier.
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> DeleteCommunityProviderByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// The DELETES operation is used to synchronize resources in bulk.  This API resource is NOT used to get deleted items of a specific resource type (e.g. GET /ralvobex/students/deleted); but instead is used to get deleted items for all resource types.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexCommunityProviderDelete&gt;</returns>
        List<TrackedChangesRalvoBexCommunityProviderDelete> DeletesCommunityProviders(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);

        /// <summary>
        /// The DELETES operation is used to synchronize resources in bulk.  This API resource is NOT used to get deleted items of a specific resource type (e.g. GET /ralvobex/students/deleted); but instead is used to get deleted items for all resource types.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexCommunityProviderDelete&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexCommunityProviderDelete>> DeletesCommunityProvidersWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);
        /// <remarks>
        /// Retrieves specific resources using the resource's property values (using the &quot;Get&quot; pattern).
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="snapshotIdentifier">Indicates that a snapshot of the collection of resources should be retrieved. If available, updates to the collection may be tracked with the supported /snapshot-changes resource. (optional)</param>
        /// <returns>List&lt;RalvoBexCommunityProvider&gt;</returns>
        List<RalvoBexCommunityProvider> GetCommunityProviders(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? communityProviderId = default(int?), int? communityOrganizationId = default(int?), string providerCategoryDescriptor = null, string providerProfitabilityDescriptor = null, string providerStatusDescriptor = null, bool? licenseExemptIndicator = default(bool?), bool? schoolIndicator = default(bool?), string snapshotIdentifier = null);

        /// <remarks>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="snapshotIdentifier">Indicates that a snapshot of the collection of resources should be retrieved. If available, updates to the collection may be tracked with the supported /snapshot-changes resource. (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexCommunityProvider&gt;</returns>
        ApiResponse<List<RalvoBexCommunityProvider>> GetCommunityProvidersWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? communityProviderId = default(int?), int? communityOrganizationId = default(int?), string providerCategoryDescriptor = null, string providerProfitabilityDescriptor = null, string providerStatusDescriptor = null, bool? licenseExemptIndicator = default(bool?), bool? schoolIndicator = default(bool?), string snapshotIdentifier = null);
        /// <remarks>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="snapshotIdentifier">Indicates that a snapshot of the collection of resources should be retrieved. If available, updates to the collection may be tracked with the supported /snapshot-changes resource. (optional)</param>
        /// <returns>RalvoBexCommunityProvider</returns>
        RalvoBexCommunityProvider GetCommunityProvidersById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <remarks>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="snapshotIdentifier">Indicates that a snapshot of the collection of resources should be retrieved. If available, updates to the collection may be tracked with the supported /snapshot-changes resource. (optional)</param>
        /// <returns>ApiResponse of RalvoBexCommunityProvider</returns>
        ApiResponse<RalvoBexCommunityProvider> GetCommunityProvidersByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Key changes have occurred in the dependency order as defined by the API discovery operation (/metadata/data/v3/dependencies).  -This resource is used to get key changes for a specific type.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexCommunityProviderKeyChange&gt;</returns>
        List<TrackedChangesRalvoBexCommunityProviderKeyChange> KeyChangesCommunityProviders(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);

        /// <summary>
        /// Key changes have occurred in the dependency order as defined by the API discovery operation (/metadata/data/v3/dependencies).  -This resource is used to get key changes for a specific type.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexCommunityProviderKeyChange&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexCommunityProviderKeyChange>> KeyChangesCommunityProvidersWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);
        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.  The PUT operation can be used to create or update resources in those cases where the API client knows what the resource's identifiers will be.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        void PostCommunityProvider(RalvoBexCommunityProvider communityProvider);

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.  The PUT operation can be used to create or update resources in those cases where the API client knows what the resource&#39;s identifiers will be.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> PostCommunityProviderWithHttpInfo(RalvoBexCommunityProvider communityProvider);
        /// <remarks>
        /// Updates or creates a resource based on the resource identifier.
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        void PutCommunityProvider(string id, RalvoBexCommunityProvider communityProvider, string ifMatch = null);

        /// <remarks>
        /// Updates or creates a resource based on the resource identifier.
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> PutCommunityProviderWithHttpInfo(string id, RalvoBexCommunityProvider communityProvider, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <remarks>
        /// Deletes an existing resource using the resource identifier.
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        Task DeleteCommunityProviderByIdAsync(string id, string ifMatch = null);

        /// <remarks>
        /// Deletes an existing resource using the resource identifier.
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of ApiResponse</returns>
        Task<ApiResponse<object>> DeleteCommunityProviderByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// The DELETES operation is used to synchronize resources in bulk.  This API resource is NOT used to get deleted items of a specific resource type (e.g. GET /ralvobex/students/deleted); but instead is used to get deleted items for all resource types.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexCommunityProviderDelete&gt;</returns>
        Task<List<TrackedChangesRalvoBexCommunityProviderDelete>> DeletesCommunityProvidersAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);

        /// <summary>
        /// The DELETES operation is used to synchronize resources in bulk.  This API resource is NOT used to get deleted items of a specific resource type (e.g. GET /ralvobex/students/deleted); but instead is used to get deleted items for all resource types.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexCommunityProviderDelete&gt;)</returns>
        Task<ApiResponse<List<TrackedChangesRalvoBexCommunityProviderDelete>>> DeletesCommunityProvidersAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);
        /// <remarks>
        /// Retrieves specific resources using the resource's property values (using the &quot;Get&quot; pattern).
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="snapshotIdentifier">Indicates that a snapshot of the collection of resources should be retrieved. If available, updates to the collection may be tracked with the supported /snapshot-changes resource. (optional)</param>
        /// <returns>Task of List&lt;RalvoBexCommunityProvider&gt;</returns>
        Task<List<RalvoBexCommunityProvider>> GetCommunityProvidersAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? communityProviderId = default(int?), int? communityOrganizationId = default(int?), string providerCategoryDescriptor = null, string providerProfitabilityDescriptor = null, string providerStatusDescriptor = null, bool? licenseExemptIndicator = default(bool?), bool? schoolIndicator = default(bool?), string snapshotIdentifier = null);

        /// <remarks>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="snapshotIdentifier">Indicates that a snapshot of the collection of resources should be retrieved. If available, updates to the collection may be tracked with the supported /snapshot-changes resource. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexCommunityProvider&gt;)</returns>
        Task<ApiResponse<List<RalvoBexCommunityProvider>>> GetCommunityProvidersAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? communityProviderId = default(int?), int? communityOrganizationId = default(int?), string providerCategoryDescriptor = null, string providerProfitabilityDescriptor = null, string providerStatusDescriptor = null, bool? licenseExemptIndicator = default(bool?), bool? schoolIndicator = default(bool?), string snapshotIdentifier = null);
        /// <remarks>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="snapshotIdentifier">Indicates that a snapshot of the collection of resources should be retrieved. If available, updates to the collection may be tracked with the supported /snapshot-changes resource. (optional)</param>
        /// <returns>Task of RalvoBexCommunityProvider</returns>
        Task<RalvoBexCommunityProvider> GetCommunityProvidersByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <remarks>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="snapshotIdentifier">Indicates that a snapshot of the collection of resources should be retrieved. If available, updates to the collection may be tracked with the supported /snapshot-changes resource. (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexCommunityProvider)</returns>
        Task<ApiResponse<RalvoBexCommunityProvider>> GetCommunityProvidersByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Key changes have occurred in the dependency order as defined by the API discovery operation (/metadata/data/v3/dependencies).  -This resource is used to get key changes for a specific type.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexCommunityProviderKeyChange&gt;</returns>
        Task<List<TrackedChangesRalvoBexCommunityProviderKeyChange>> KeyChangesCommunityProvidersAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);

        /// <summary>
        /// Key changes have occurred in the dependency order as defined by the API discovery operation (/metadata/data/v3/dependencies).  -This resource is used to get key changes for a specific type.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexCommunityProviderKeyChange&gt;)</returns>
        Task<ApiResponse<List<TrackedChangesRalvoBexCommunityProviderKeyChange>>> KeyChangesCommunityProvidersAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);
        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.  The PUT operation can be used to create or update resources in those cases where the API client knows what the resource's identifiers will be.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of void</returns>
        Task PostCommunityProviderAsync(RalvoBexCommunityProvider communityProvider);

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.  The PUT operation can be used to create or update resources in those cases where the API client knows what the resource&#39;s identifiers will be.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of ApiResponse</returns>
        Task<ApiResponse<object>> PostCommunityProviderAsyncWithHttpInfo(RalvoBexCommunityProvider communityProvider);
        /// <remarks>
        /// Updates or creates a resource based on the resource identifier.
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of void</returns>
        Task PutCommunityProviderAsync(string id, RalvoBexCommunityProvider communityProvider, string ifMatch = null);

        /// <remarks>
        /// Updates or creates a resource based on the resource identifier.
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of ApiResponse</returns>
        Task<ApiResponse<object>> PutCommunityProviderAsyncWithHttpInfo(string id, RalvoBexCommunityProvider communityProvider, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
