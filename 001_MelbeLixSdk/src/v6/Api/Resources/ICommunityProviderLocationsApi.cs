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
    public interface ICommunityProviderLocationsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <remarks>
        /// Deletes an existing resource using the resource identifier.
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        void DeleteCommunityProviderLocationById(string id, string ifMatch = null);

        /// <remarks>
        /// Deletes an existing resource using the resource identifier.
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> DeleteCommunityProviderLocationByIdWithHttpInfo(string id, string ifMatch = null);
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
        /// <returns>List&lt;TrackedChangesEdfixcrdcCommunityProviderLocationDelete&gt;</returns>
        List<TrackedChangesEdfixcrdcCommunityProviderLocationDelete> DeletesCommunityProviderLocations(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);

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
        /// <returns>ApiResponse of List&lt;TrackedChangesEdfixcrdcCommunityProviderLocationDelete&gt;</returns>
        ApiResponse<List<TrackedChangesEdfixcrdcCommunityProviderLocationDelete>> DeletesCommunityProviderLocationsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);
        /// <remarks>
        /// Retrieves specific resources using the resource's property values (using the &quot;Get&quot; pattern).
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="snapshotIdentifier">Indicates that a snapshot of the collection of resources should be retrieved. If available, updates to the collection may be tracked with the supported /snapshot-changes resource. (optional)</param>
        /// <returns>List&lt;EdfixcrdcCommunityProviderLocation&gt;</returns>
        List<EdfixcrdcCommunityProviderLocation> GetCommunityProviderLocations(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? communityProviderLocationId = default(int?), int? communityProviderId = default(int?), string addressTypeDescriptor = null, string stateAbbreviationDescriptor = null, string ageRangeDescription = null, string apartmentRoomSuiteNumber = null, string buildingSiteNumber = null, int? capacity = default(int?), string city = null, string countyFIPSCode = null, string id = null, string nameOfCounty = null, int? oldestAgeAccepted = default(int?), string postalCode = null, bool? specialNeedsProvidedIndicator = default(bool?), string streetNumberName = null, string timeClose = null, string timeOpen = null, int? youngestAgeAccepted = default(int?), string snapshotIdentifier = null);

        /// <remarks>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="snapshotIdentifier">Indicates that a snapshot of the collection of resources should be retrieved. If available, updates to the collection may be tracked with the supported /snapshot-changes resource. (optional)</param>
        /// <returns>ApiResponse of List&lt;EdfixcrdcCommunityProviderLocation&gt;</returns>
        ApiResponse<List<EdfixcrdcCommunityProviderLocation>> GetCommunityProviderLocationsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? communityProviderLocationId = default(int?), int? communityProviderId = default(int?), string addressTypeDescriptor = null, string stateAbbreviationDescriptor = null, string ageRangeDescription = null, string apartmentRoomSuiteNumber = null, string buildingSiteNumber = null, int? capacity = default(int?), string city = null, string countyFIPSCode = null, string id = null, string nameOfCounty = null, int? oldestAgeAccepted = default(int?), string postalCode = null, bool? specialNeedsProvidedIndicator = default(bool?), string streetNumberName = null, string timeClose = null, string timeOpen = null, int? youngestAgeAccepted = default(int?), string snapshotIdentifier = null);
        /// <remarks>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="snapshotIdentifier">Indicates that a snapshot of the collection of resources should be retrieved. If available, updates to the collection may be tracked with the supported /snapshot-changes resource. (optional)</param>
        /// <returns>EdfixcrdcCommunityProviderLocation</returns>
        EdfixcrdcCommunityProviderLocation GetCommunityProviderLocationsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <remarks>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="snapshotIdentifier">Indicates that a snapshot of the collection of resources should be retrieved. If available, updates to the collection may be tracked with the supported /snapshot-changes resource. (optional)</param>
        /// <returns>ApiResponse of EdfixcrdcCommunityProviderLocation</returns>
        ApiResponse<EdfixcrdcCommunityProviderLocation> GetCommunityProviderLocationsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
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
        /// <returns>List&lt;TrackedChangesEdfixcrdcCommunityProviderLocationKeyChange&gt;</returns>
        List<TrackedChangesEdfixcrdcCommunityProviderLocationKeyChange> KeyChangesCommunityProviderLocations(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);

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
        /// <returns>ApiResponse of List&lt;TrackedChangesEdfixcrdcCommunityProviderLocationKeyChange&gt;</returns>
        ApiResponse<List<TrackedChangesEdfixcrdcCommunityProviderLocationKeyChange>> KeyChangesCommunityProviderLocationsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);
        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.  The PUT operation can be used to create or update resources in those cases where the API client knows what the resource's identifiers will be.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        void PostCommunityProviderLocation(EdfixcrdcCommunityProviderLocation communityProviderLocation);

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.  The PUT operation can be used to create or update resources in those cases where the API client knows what the resource&#39;s identifiers will be.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> PostCommunityProviderLocationWithHttpInfo(EdfixcrdcCommunityProviderLocation communityProviderLocation);
        /// <remarks>
        /// Updates or creates a resource based on the resource identifier.
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        void PutCommunityProviderLocation(string id, EdfixcrdcCommunityProviderLocation communityProviderLocation, string ifMatch = null);

        /// <remarks>
        /// Updates or creates a resource based on the resource identifier.
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> PutCommunityProviderLocationWithHttpInfo(string id, EdfixcrdcCommunityProviderLocation communityProviderLocation, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <remarks>
        /// Deletes an existing resource using the resource identifier.
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        Task DeleteCommunityProviderLocationByIdAsync(string id, string ifMatch = null);

        /// <remarks>
        /// Deletes an existing resource using the resource identifier.
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of ApiResponse</returns>
        Task<ApiResponse<object>> DeleteCommunityProviderLocationByIdAsyncWithHttpInfo(string id, string ifMatch = null);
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
        /// <returns>Task of List&lt;TrackedChangesEdfixcrdcCommunityProviderLocationDelete&gt;</returns>
        Task<List<TrackedChangesEdfixcrdcCommunityProviderLocationDelete>> DeletesCommunityProviderLocationsAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);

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
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesEdfixcrdcCommunityProviderLocationDelete&gt;)</returns>
        Task<ApiResponse<List<TrackedChangesEdfixcrdcCommunityProviderLocationDelete>>> DeletesCommunityProviderLocationsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);
        /// <remarks>
        /// Retrieves specific resources using the resource's property values (using the &quot;Get&quot; pattern).
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="snapshotIdentifier">Indicates that a snapshot of the collection of resources should be retrieved. If available, updates to the collection may be tracked with the supported /snapshot-changes resource. (optional)</param>
        /// <returns>Task of List&lt;EdfixcrdcCommunityProviderLocation&gt;</returns>
        Task<List<EdfixcrdcCommunityProviderLocation>> GetCommunityProviderLocationsAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? communityProviderLocationId = default(int?), int? communityProviderId = default(int?), string addressTypeDescriptor = null, string stateAbbreviationDescriptor = null, string ageRangeDescription = null, string apartmentRoomSuiteNumber = null, string buildingSiteNumber = null, int? capacity = default(int?), string city = null, string countyFIPSCode = null, string id = null, string nameOfCounty = null, int? oldestAgeAccepted = default(int?), string postalCode = null, bool? specialNeedsProvidedIndicator = default(bool?), string streetNumberName = null, string timeClose = null, string timeOpen = null, int? youngestAgeAccepted = default(int?), string snapshotIdentifier = null);

        /// <remarks>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="snapshotIdentifier">Indicates that a snapshot of the collection of resources should be retrieved. If available, updates to the collection may be tracked with the supported /snapshot-changes resource. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;EdfixcrdcCommunityProviderLocation&gt;)</returns>
        Task<ApiResponse<List<EdfixcrdcCommunityProviderLocation>>> GetCommunityProviderLocationsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? communityProviderLocationId = default(int?), int? communityProviderId = default(int?), string addressTypeDescriptor = null, string stateAbbreviationDescriptor = null, string ageRangeDescription = null, string apartmentRoomSuiteNumber = null, string buildingSiteNumber = null, int? capacity = default(int?), string city = null, string countyFIPSCode = null, string id = null, string nameOfCounty = null, int? oldestAgeAccepted = default(int?), string postalCode = null, bool? specialNeedsProvidedIndicator = default(bool?), string streetNumberName = null, string timeClose = null, string timeOpen = null, int? youngestAgeAccepted = default(int?), string snapshotIdentifier = null);
        /// <remarks>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="snapshotIdentifier">Indicates that a snapshot of the collection of resources should be retrieved. If available, updates to the collection may be tracked with the supported /snapshot-changes resource. (optional)</param>
        /// <returns>Task of EdfixcrdcCommunityProviderLocation</returns>
        Task<EdfixcrdcCommunityProviderLocation> GetCommunityProviderLocationsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <remarks>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="snapshotIdentifier">Indicates that a snapshot of the collection of resources should be retrieved. If available, updates to the collection may be tracked with the supported /snapshot-changes resource. (optional)</param>
        /// <returns>Task of ApiResponse (EdfixcrdcCommunityProviderLocation)</returns>
        Task<ApiResponse<EdfixcrdcCommunityProviderLocation>> GetCommunityProviderLocationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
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
        /// <returns>Task of List&lt;TrackedChangesEdfixcrdcCommunityProviderLocationKeyChange&gt;</returns>
        Task<List<TrackedChangesEdfixcrdcCommunityProviderLocationKeyChange>> KeyChangesCommunityProviderLocationsAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);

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
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesEdfixcrdcCommunityProviderLocationKeyChange&gt;)</returns>
        Task<ApiResponse<List<TrackedChangesEdfixcrdcCommunityProviderLocationKeyChange>>> KeyChangesCommunityProviderLocationsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);
        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.  The PUT operation can be used to create or update resources in those cases where the API client knows what the resource's identifiers will be.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of void</returns>
        Task PostCommunityProviderLocationAsync(EdfixcrdcCommunityProviderLocation communityProviderLocation);

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.  The PUT operation can be used to create or update resources in those cases where the API client knows what the resource&#39;s identifiers will be.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of ApiResponse</returns>
        Task<ApiResponse<object>> PostCommunityProviderLocationAsyncWithHttpInfo(EdfixcrdcCommunityProviderLocation communityProviderLocation);
        /// <remarks>
        /// Updates or creates a resource based on the resource identifier.
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of void</returns>
        Task PutCommunityProviderLocationAsync(string id, EdfixcrdcCommunityProviderLocation communityProviderLocation, string ifMatch = null);

        /// <remarks>
        /// Updates or creates a resource based on the resource identifier.
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of ApiResponse</returns>
        Task<ApiResponse<object>> PutCommunityProviderLocationAsyncWithHttpInfo(string id, EdfixcrdcCommunityProviderLocation communityProviderLocation, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
