using System;
using System.Collections.Generic;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// Client contract for the community provider license resource. It follows the same pattern as
    /// the organization contract: each operation has a plain form that returns only the body and a
    /// WithHttpInfo form that keeps the status code and headers, and each blocking member has an
    /// asynchronous twin with identical parameters further down. Keep every pair and twin in step
    /// with the implementing class when a signature changes, because the interface requires all of
    /// them.
    /// </summary>
    public interface ICommunityProviderLicensesApi : IApiAccessor
    {
        /// <summary>
        /// Deletes by surrogate id. With ifMatch set, the delete applies only if the stored version
        /// still matches that ETag; with ifMatch null, the delete is unconditional. If the id is
        /// not present, the service returns an error.
        /// </summary>
        void DeleteCommunityProviderLicenseById(string id, string ifMatch = null);
        /// <summary>
        /// Same delete with the ApiResponse, so the status code can be checked; the body type is
        /// object because the operation returns no payload.
        /// </summary>
        ApiResponse<object> DeleteCommunityProviderLicenseByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Deletion log bounded by change versions, paged by offset and limit, which default on the
        /// service side to 0 and 25. If both version bounds are null, the whole log is read, one
        /// page at a time. Hold the window fixed while paging, or the pages will not cover the same
        /// set of deletions.
        /// </summary>
        List<TrackedChangesRalvoBexCommunityProviderLicenseDelete> DeletesCommunityProviderLicenses(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Deletion log with headers; the Total-Count header, returned when totalCount is true, can
        /// only be read through this form.
        /// </summary>
        ApiResponse<List<TrackedChangesRalvoBexCommunityProviderLicenseDelete>> DeletesCommunityProviderLicensesWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Filtered search over the license fields. Every non-null argument adds a condition, and
        /// the conditions narrow the result together, so each added filter can only shrink the
        /// match. The string id filter here is the surrogate key. communityProviderId and
        /// licenseIdentifier are natural key fields and must not be passed in its place. The
        /// DateTime filters match the stored date values. oldestAgeAuthorizedToServe and
        /// youngestAgeAuthorizedToServe are whole years counted to the last completed year; for
        /// example, a child of 4 years and 11 months counts as 4. An empty list means nothing
        /// matched and is not an error.
        /// </summary>
        List<RalvoBexCommunityProviderLicense> GetCommunityProviderLicenses(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string licenseIdentifier = null, string licensingOrganization = null, int? communityProviderId = null, string licenseStatusDescriptor = null, string licenseTypeDescriptor = null, int? authorizedFacilityCapacity = null, string id = null, DateTime? licenseEffectiveDate = null, DateTime? licenseExpirationDate = null, DateTime? licenseIssueDate = null, int? oldestAgeAuthorizedToServe = null, int? youngestAgeAuthorizedToServe = null, string snapshotIdentifier = null);
        /// <summary>
        /// Same filtered search with status and headers. With totalCount true, Total-Count lets the
        /// caller size the paging. For example, 101 matches at limit 25 needs five pages, at
        /// offsets 0 through 100.
        /// </summary>
        ApiResponse<List<RalvoBexCommunityProviderLicense>> GetCommunityProviderLicensesWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string licenseIdentifier = null, string licensingOrganization = null, int? communityProviderId = null, string licenseStatusDescriptor = null, string licenseTypeDescriptor = null, int? authorizedFacilityCapacity = null, string id = null, DateTime? licenseEffectiveDate = null, DateTime? licenseExpirationDate = null, DateTime? licenseIssueDate = null, int? oldestAgeAuthorizedToServe = null, int? youngestAgeAuthorizedToServe = null, string snapshotIdentifier = null);
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <returns>RalvoBexCommunityProviderLicense</returns>
        RalvoBexCommunityProviderLicense GetCommunityProviderLicensesById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <returns>ApiResponse of RalvoBexCommunityProviderLicense</returns>
        ApiResponse<RalvoBexCommunityProviderLicense> GetCommunityProviderLicensesByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Log of licenses whose natural key fields changed within the change-version window. A
        /// local copy keyed on those fields has to apply these entries, or its rows drift from the
        /// service's rows. The paging and window rules are the same as for the deletion log.
        /// </summary>
        List<TrackedChangesRalvoBexCommunityProviderLicenseKeyChange> KeyChangesCommunityProviderLicenses(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Key-change log with status and headers, including Total-Count when totalCount is true.
        /// </summary>
        ApiResponse<List<TrackedChangesRalvoBexCommunityProviderLicenseKeyChange>> KeyChangesCommunityProviderLicensesWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Upsert by natural key. The service matches an existing license on the key fields in the
        /// body and updates it, or creates a new one if none matches. Per the remarks on the
        /// asynchronous form, the body must not carry the resource id, because an id there results
        /// in an error.
        /// </summary>
        void PostCommunityProviderLicense(RalvoBexCommunityProviderLicense communityProviderLicense);
        /// <summary>
        /// Upsert with the ApiResponse, so the caller can tell a create from an update by status
        /// code and read the new ETag from the headers.
        /// </summary>
        ApiResponse<object> PostCommunityProviderLicenseWithHttpInfo(RalvoBexCommunityProviderLicense communityProviderLicense);
        /// <summary>
        /// Full update by the surrogate id in the path; any id in the body is ignored. The service
        /// refuses an update that would change the natural key. Pass ifMatch with the last-read
        /// ETag so that a concurrent change makes the call fail instead of being overwritten.
        /// </summary>
        void PutCommunityProviderLicense(string id, RalvoBexCommunityProviderLicense communityProviderLicense, string ifMatch = null);
        /// <param name="ifMatch">The previously returned ETag header value to perform Optimistic Concurrency, in essence a last-writer-wins strategy. The client is being explicit about which version of the resource it would like to be updated. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> PutCommunityProviderLicenseWithHttpInfo(string id, RalvoBexCommunityProviderLicense communityProviderLicense, string ifMatch = null);
        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <remarks>
        /// The DELETE operation is used to delete an existing resource by identifier. If the resource doesn&#39;t exist, an error will be returned.
        /// </remarks>
        /// <exception cref="Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch">The previously returned ETag header value to perform Optimistic Concurrency, in essence a last-writer-wins strategy. The client is being explicit about which version of the resource it would like to be deleted. (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task DeleteCommunityProviderLicenseByIdAsync(string id, string ifMatch = null);

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <remarks>
        /// The DELETE operation is used to delete an existing resource by identifier. If the resource doesn&#39;t exist, an error will be returned.
        /// </remarks>
        /// <exception cref="Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch">The previously returned ETag header value to perform Optimistic Concurrency, in essence a last-writer-wins strategy. The client is being explicit about which version of the resource it would like to be deleted. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteCommunityProviderLicenseByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Retrieves deleted resources based on change version.
        /// </summary>
        /// <remarks>
        /// The DELETES operation is used to retrieve deleted resources.
        /// </remarks>
        /// <exception cref="Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding number (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding number (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="snapshotIdentifier">Indicates which point-in-time snapshot should be queried. (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexCommunityProviderLicenseDelete&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexCommunityProviderLicenseDelete>> DeletesCommunityProviderLicensesAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves deleted resources based on change version.
        /// </summary>
        /// <remarks>
        /// The DELETES operation is used to retrieve deleted resources.
        /// </remarks>
        /// <exception cref="Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding number (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding number (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="snapshotIdentifier">Indicates which point-in-time snapshot should be queried. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexCommunityProviderLicenseDelete&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexCommunityProviderLicenseDelete>>> DeletesCommunityProviderLicensesAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        /// <remarks>
        /// This GET operation provides access to resources using the \&quot;Get\&quot; search pattern. The values of any properties of the resource that are specified will be used to return all matching results (if it exists).
        /// </remarks>
        /// <exception cref="Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding number (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding number (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="licenseIdentifier">The unique number or alphanumeric code assigned to an agency or facility by the State. (optional)</param>
        /// <param name="licensingOrganization">The name of the licensing organization, as designated by the State. (optional)</param>
        /// <param name="communityProviderId">The identifier for Community Provider.  The identifier for the Community Provider is the Child Care license identification number assigned by the licensing organization.  (optional)</param>
        /// <param name="licenseStatusDescriptor">The status of the license as used by the State. (optional)</param>
        /// <param name="licenseTypeDescriptor">The type of license held by the provider as designated by the State. (optional)</param>
        /// <param name="authorizedFacilityCapacity">The number of individuals authorized to be served in the facility by the license (e.g., 45 children). (optional)</param>
        /// <param name="id"></param>
        /// <param name="licenseEffectiveDate">The effective date of the license. (optional)</param>
        /// <param name="licenseExpirationDate">The expiration date of the license. (optional)</param>
        /// <param name="licenseIssueDate">The issue date of the license. (optional)</param>
        /// <param name="oldestAgeAuthorizedToServe">The oldest age in years adjusted to the last completed year that the license authorizes the facility to serve. (optional)</param>
        /// <param name="youngestAgeAuthorizedToServe">The youngest age in years adjusted to the last completed year that the license authorizes the facility to serve. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates which point-in-time snapshot should be queried. (optional)</param>
        /// <returns>Task of List&lt;RalvoBexCommunityProviderLicense&gt;</returns>
        System.Threading.Tasks.Task<List<RalvoBexCommunityProviderLicense>> GetCommunityProviderLicensesAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string licenseIdentifier = null, string licensingOrganization = null, int? communityProviderId = null, string licenseStatusDescriptor = null, string licenseTypeDescriptor = null, int? authorizedFacilityCapacity = null, string id = null, DateTime? licenseEffectiveDate = null, DateTime? licenseExpirationDate = null, DateTime? licenseIssueDate = null, int? oldestAgeAuthorizedToServe = null, int? youngestAgeAuthorizedToServe = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        /// <remarks>
        /// This GET operation provides access to resources using the \&quot;Get\&quot; search pattern. The values of any properties of the resource that are specified will be used to return all matching results (if it exists).
        /// </remarks>
        /// <exception cref="Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding number (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding number (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="licenseIdentifier">The unique number or alphanumeric code assigned to an agency or facility by the State. (optional)</param>
        /// <param name="licensingOrganization">The name of the licensing organization, as designated by the State. (optional)</param>
        /// <param name="communityProviderId">The identifier for Community Provider.  The identifier for the Community Provider is the Child Care license identification number assigned by the licensing organization.  (optional)</param>
        /// <param name="licenseStatusDescriptor">The status of the license as used by the State. (optional)</param>
        /// <param name="licenseTypeDescriptor">The type of license held by the provider as designated by the State. (optional)</param>
        /// <param name="authorizedFacilityCapacity">The number of individuals authorized to be served in the facility by the license (e.g., 45 children). (optional)</param>
        /// <param name="id"></param>
        /// <param name="licenseEffectiveDate">The effective date of the license. (optional)</param>
        /// <param name="licenseExpirationDate">The expiration date of the license. (optional)</param>
        /// <param name="licenseIssueDate">The issue date of the license. (optional)</param>
        /// <param name="oldestAgeAuthorizedToServe">The oldest age in years adjusted to the last completed year that the license authorizes the facility to serve. (optional)</param>
        /// <param name="youngestAgeAuthorizedToServe">The youngest age in years adjusted to the last completed year that the license authorizes the facility to serve. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates which point-in-time snapshot should be queried. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexCommunityProviderLicense&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexCommunityProviderLicense>>> GetCommunityProviderLicensesAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string licenseIdentifier = null, string licensingOrganization = null, int? communityProviderId = null, string licenseStatusDescriptor = null, string licenseTypeDescriptor = null, int? authorizedFacilityCapacity = null, string id = null, DateTime? licenseEffectiveDate = null, DateTime? licenseExpirationDate = null, DateTime? licenseIssueDate = null, int? oldestAgeAuthorizedToServe = null, int? youngestAgeAuthorizedToServe = null, string snapshotIdentifier = null);
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <returns>Task of RalvoBexCommunityProviderLicense</returns>
        System.Threading.Tasks.Task<RalvoBexCommunityProviderLicense> GetCommunityProviderLicensesByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexCommunityProviderLicense)</returns>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexCommunityProviderLicense>> GetCommunityProviderLicensesByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves resources with changed key values based on change version.
        /// </summary>
        /// <remarks>
        /// The KEYCHANGES operation is used to retrieve resources that have had their key values changed.
        /// </remarks>
        /// <exception cref="Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding number (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding number (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="snapshotIdentifier">Indicates which point-in-time snapshot should be queried. (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexCommunityProviderLicenseKeyChange&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexCommunityProviderLicenseKeyChange>> KeyChangesCommunityProviderLicensesAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves resources with changed key values based on change version.
        /// </summary>
        /// <remarks>
        /// The KEYCHANGES operation is used to retrieve resources that have had their key values changed.
        /// </remarks>
        /// <exception cref="Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding number (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding number (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="snapshotIdentifier">Indicates which point-in-time snapshot should be queried. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexCommunityProviderLicenseKeyChange&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexCommunityProviderLicenseKeyChange>>> KeyChangesCommunityProviderLicensesAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <remarks>
        /// The POST operation can be used to create or update resources. In database terms, this is often referred to as an \&quot;upsert\&quot; operation (insert + update). Clients should NOT include the resource \&quot;id\&quot; in the JSON body because it will result in an error (you must use a PUT operation to update a resource by \&quot;id\&quot;). The web service will identify whether the resource already exists based on the natural key values provided, and update or create the resource appropriately.
        /// </remarks>
        /// <exception cref="Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PostCommunityProviderLicenseAsync(RalvoBexCommunityProviderLicense communityProviderLicense);
        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <remarks>
        /// The POST operation can be used to create or update resources. In database terms, this is often referred to as an \&quot;upsert\&quot; operation (insert + update). Clients should NOT include the resource \&quot;id\&quot; in the JSON body because it will result in an error (you must use a PUT operation to update a resource by \&quot;id\&quot;). The web service will identify whether the resource already exists based on the natural key values provided, and update or create the resource appropriately.
        /// </remarks>
        /// <exception cref="Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<object>> PostCommunityProviderLicenseAsyncWithHttpInfo(RalvoBexCommunityProviderLicense communityProviderLicense);
        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <remarks>
        /// The PUT operation is used to update a resource by identifier. If the resource identifier (\&quot;id\&quot;) is provided in the JSON body, it will be ignored. Additionally, this API resource is configured to disallow PUTs that result in the \&quot;Natural Key\&quot; (as opposed to the \&quot;Surrogate Key\&quot;) of the resource being changed.
        /// </remarks>
        /// <exception cref="Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch">The previously returned ETag header value to perform Optimistic Concurrency, in essence a last-writer-wins strategy. The client is being explicit about which version of the resource it would like to be updated. (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PutCommunityProviderLicenseAsync(string id, RalvoBexCommunityProviderLicense communityProviderLicense, string ifMatch = null);
        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <remarks>
        /// The PUT operation is used to update a resource by identifier. If the resource identifier (\&quot;id\&quot;) is provided in the JSON body, it will be ignored. Additionally, this API resource is configured to disallow PUTs that result in the \&quot;Natural Key\&quot; (as opposed to the \&quot;Surrogate Key\&quot;) of the resource being changed.
        /// </remarks>
        /// <exception cref="Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch">The previously returned ETag header value to perform Optimistic Concurrency, in essence a last-writer-wins strategy. The client is being explicit about which version of the resource it would like to be updated. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<object>> PutCommunityProviderLicenseAsyncWithHttpInfo(string id, RalvoBexCommunityProviderLicense communityProviderLicense, string ifMatch = null);
    }
}
