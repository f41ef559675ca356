/*
 * Declares the client contract for the community provider license resource, with the same six
 * operations as the sibling resource interfaces. Each operation appears as four members:
 * synchronous or Task-returning, each with a payload-only form or an ApiResponse wrapper. Its list
 * query has the longest filter list in these files, mixing strings, ints and dates.
 * Implementations also take on IApiAccessor.
 */
using RestSharp;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RalvoBex.OdsApi.Client;
using RalvoBex.OdsApi.Model;

namespace RalvoBex.OdsApi.Api {
    public interface ICommunityProviderLicensesApi : IApiAccessor {
        /// <summary>
        /// Deletes one license by its string id. ifMatch defaults to null, and the void form
        /// returns nothing to inspect.
        /// </summary>
        void DeleteCommunityProviderLicenseById(string id, string ifMatch = null);
        /// <summary>
        /// Same delete, wrapped as ApiResponse&lt;Object&gt; so response details are available to
        /// the caller.
        /// </summary>
        ApiResponse<Object> DeleteCommunityProviderLicenseByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Lists deleted licenses as DeletedResource entries. Only paging, the change-version range
        /// and snapshotIdentifier can narrow the result.
        /// </summary>
        List<DeletedResource> DeletesCommunityProviderLicenses(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<List<DeletedResource>> DeletesCommunityProviderLicensesWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// After the shared paging and change-version parameters come twelve field filters.
        /// licenseIdentifier, licensingOrganization, the status and type descriptors, and id are
        /// strings. communityProviderId, authorizedFacilityCapacity and the two age bounds are
        /// int?, and the three license dates are DateTime?. Every filter defaults to null, and
        /// nullable types let an explicit 0 or a specific date differ from an omitted argument. The
        /// id filter here is a separate parameter from the path id of
        /// GetCommunityProviderLicensesById.
        /// </summary>
        List<RalvoBexCommunityProviderLicense> GetCommunityProviderLicenses(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string licenseIdentifier = null, string licensingOrganization = null, int? communityProviderId = null, string licenseStatusDescriptor = null, string licenseTypeDescriptor = null, int? authorizedFacilityCapacity = null, string id = null, DateTime? licenseEffectiveDate = null, DateTime? licenseExpirationDate = null, DateTime? licenseIssueDate = null, int? oldestAgeAuthorizedToServe = null, int? youngestAgeAuthorizedToServe = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes the identical eighteen parameters, so any filter added to one list overload must
        /// be added to all four.
        /// </summary>
        ApiResponse<List<RalvoBexCommunityProviderLicense>> GetCommunityProviderLicensesWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string licenseIdentifier = null, string licensingOrganization = null, int? communityProviderId = null, string licenseStatusDescriptor = null, string licenseTypeDescriptor = null, int? authorizedFacilityCapacity = null, string id = null, DateTime? licenseEffectiveDate = null, DateTime? licenseExpirationDate = null, DateTime? licenseIssueDate = null, int? oldestAgeAuthorizedToServe = null, int? youngestAgeAuthorizedToServe = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns one license for a string id, with optional ifNoneMatch and snapshotIdentifier.
        /// </summary>
        RalvoBexCommunityProviderLicense GetCommunityProviderLicensesById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexCommunityProviderLicense> GetCommunityProviderLicensesByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create takes only the license body; no id or conditional value is accepted.
        /// </summary>
        void PostCommunityProviderLicense(RalvoBexCommunityProviderLicense communityProviderLicense);
        ApiResponse<Object> PostCommunityProviderLicenseWithHttpInfo(RalvoBexCommunityProviderLicense communityProviderLicense);
        /// <summary>
        /// Replace requires both the string id and the body, plus an optional ifMatch.
        /// </summary>
        void PutCommunityProviderLicense(string id, RalvoBexCommunityProviderLicense communityProviderLicense, string ifMatch = null);
        ApiResponse<Object> PutCommunityProviderLicenseWithHttpInfo(string id, RalvoBexCommunityProviderLicense communityProviderLicense, string ifMatch = null);
        /// <summary>
        /// The asynchronous members below take the same arguments as their synchronous counterparts
        /// and return Task or Task&lt;T&gt; around the same result types.
        /// </summary>
        Task DeleteCommunityProviderLicenseByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteCommunityProviderLicenseByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<DeletedResource>> DeletesCommunityProviderLicensesAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<DeletedResource>>> DeletesCommunityProviderLicensesAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Asynchronous form of the eighteen-parameter list query; because all arguments are
        /// optional, callers should name them.
        /// </summary>
        Task<List<RalvoBexCommunityProviderLicense>> GetCommunityProviderLicensesAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string licenseIdentifier = null, string licensingOrganization = null, int? communityProviderId = null, string licenseStatusDescriptor = null, string licenseTypeDescriptor = null, int? authorizedFacilityCapacity = null, string id = null, DateTime? licenseEffectiveDate = null, DateTime? licenseExpirationDate = null, DateTime? licenseIssueDate = null, int? oldestAgeAuthorizedToServe = null, int? youngestAgeAuthorizedToServe = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexCommunityProviderLicense>>> GetCommunityProviderLicensesAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string licenseIdentifier = null, string licensingOrganization = null, int? communityProviderId = null, string licenseStatusDescriptor = null, string licenseTypeDescriptor = null, int? authorizedFacilityCapacity = null, string id = null, DateTime? licenseEffectiveDate = null, DateTime? licenseExpirationDate = null, DateTime? licenseIssueDate = null, int? oldestAgeAuthorizedToServe = null, int? youngestAgeAuthorizedToServe = null, string snapshotIdentifier = null);
        Task<RalvoBexCommunityProviderLicense> GetCommunityProviderLicensesByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexCommunityProviderLicense>> GetCommunityProviderLicensesByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task PostCommunityProviderLicenseAsync(RalvoBexCommunityProviderLicense communityProviderLicense);
        Task<ApiResponse<Object>> PostCommunityProviderLicenseAsyncWithHttpInfo(RalvoBexCommunityProviderLicense communityProviderLicense);
        Task PutCommunityProviderLicenseAsync(string id, RalvoBexCommunityProviderLicense communityProviderLicense, string ifMatch = null);
        Task<ApiResponse<Object>> PutCommunityProviderLicenseAsyncWithHttpInfo(string id, RalvoBexCommunityProviderLicense communityProviderLicense, string ifMatch = null);
    }
}
