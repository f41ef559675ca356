/*
 * Declares the operations for RalvoBexCommunityProviderLicense records, using the same pattern as
 * the other resource interfaces: delete by id, a paged DeletesCommunityProviderLicenses list, a
 * filtered list, a read by id, create and replace, each in sync, async and WithHttpInfo forms. Its
 * filtered list is much wider than the organization one, taking seventeen optional arguments that
 * mix string, int?, bool? and DateTime? types. Because every filter is nullable and defaults to
 * null, any one filter can be supplied alone while the rest stay unset. The interface holds no
 * state and requires no call order.
 */
using System;
using System.Collections.Generic;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Resources;

namespace MelbeLix.Sdk.v3.Api.Resources
{
    /// <summary>
    /// Inherits IApiAccessor, so implementations serve both the license operations and whatever
    /// that base interface declares.
    /// </summary>
    public interface ICommunityProviderLicensesApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Deletes by a required string id; ifMatch is optional, and the WithHttpInfo twin returns
        /// ApiResponse&lt;Object&gt; because there is no typed result.
        /// </summary>
        void DeleteCommunityProviderLicenseById (string id, string ifMatch = null);
        ApiResponse<Object> DeleteCommunityProviderLicenseByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Accepts only offset, limit and the two change-version bounds, not the license filters
        /// accepted by GetCommunityProviderLicenses below.
        /// </summary>
        List<RalvoBexCommunityProviderLicense> DeletesCommunityProviderLicenses (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        ApiResponse<List<RalvoBexCommunityProviderLicense>> DeletesCommunityProviderLicensesWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// All seventeen arguments are optional, so to filter on a late one callers should use a
        /// named argument, for example youngestAgeAuthorizedToServe: 5, rather than passing sixteen
        /// nulls by position. The three license dates are DateTime? and the two age bounds are
        /// int?, so leaving any of them out differs from passing DateTime.MinValue or 0. The
        /// optional string id here is a filter, whereas GetCommunityProviderLicensesById requires
        /// an id.
        /// </summary>
        List<RalvoBexCommunityProviderLicense> GetCommunityProviderLicenses (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string licenseIdentifier = null, string licensingOrganization = null, int? communityProviderId = null, string licenseStatusDescriptor = null, string licenseTypeDescriptor = null, int? authorizedFacilityCapacity = null, string id = null, DateTime? licenseEffectiveDate = null, DateTime? licenseExpirationDate = null, DateTime? licenseIssueDate = null, int? oldestAgeAuthorizedToServe = null, int? youngestAgeAuthorizedToServe = null);
        ApiResponse<List<RalvoBexCommunityProviderLicense>> GetCommunityProviderLicensesWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string licenseIdentifier = null, string licensingOrganization = null, int? communityProviderId = null, string licenseStatusDescriptor = null, string licenseTypeDescriptor = null, int? authorizedFacilityCapacity = null, string id = null, DateTime? licenseEffectiveDate = null, DateTime? licenseExpirationDate = null, DateTime? licenseIssueDate = null, int? oldestAgeAuthorizedToServe = null, int? youngestAgeAuthorizedToServe = null);
        /// <summary>
        /// The id is required and ifNoneMatch is optional, and the result is a single record rather
        /// than a list.
        /// </summary>
        RalvoBexCommunityProviderLicense GetCommunityProviderLicensesById (string id, string ifNoneMatch = null);
        ApiResponse<RalvoBexCommunityProviderLicense> GetCommunityProviderLicensesByIdWithHttpInfo (string id, string ifNoneMatch = null);
        /// <summary>
        /// Create takes the body alone, while the Put form below also needs the string id and takes
        /// an optional ifMatch.
        /// </summary>
        void PostCommunityProviderLicense (RalvoBexCommunityProviderLicense communityProviderLicense);
        ApiResponse<Object> PostCommunityProviderLicenseWithHttpInfo (RalvoBexCommunityProviderLicense communityProviderLicense);
        void PutCommunityProviderLicense (string id, RalvoBexCommunityProviderLicense communityProviderLicense, string ifMatch = null);
        ApiResponse<Object> PutCommunityProviderLicenseWithHttpInfo (string id, RalvoBexCommunityProviderLicense communityProviderLicense, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// Async counterparts keep the synchronous parameter lists unchanged, including the
        /// seventeen-argument filter list, and wrap each return type in Task or Task&lt;T&gt;.
        /// </summary>
        System.Threading.Tasks.Task DeleteCommunityProviderLicenseByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteCommunityProviderLicenseByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<RalvoBexCommunityProviderLicense>> DeletesCommunityProviderLicensesAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexCommunityProviderLicense>>> DeletesCommunityProviderLicensesAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<List<RalvoBexCommunityProviderLicense>> GetCommunityProviderLicensesAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string licenseIdentifier = null, string licensingOrganization = null, int? communityProviderId = null, string licenseStatusDescriptor = null, string licenseTypeDescriptor = null, int? authorizedFacilityCapacity = null, string id = null, DateTime? licenseEffectiveDate = null, DateTime? licenseExpirationDate = null, DateTime? licenseIssueDate = null, int? oldestAgeAuthorizedToServe = null, int? youngestAgeAuthorizedToServe = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexCommunityProviderLicense>>> GetCommunityProviderLicensesAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string licenseIdentifier = null, string licensingOrganization = null, int? communityProviderId = null, string licenseStatusDescriptor = null, string licenseTypeDescriptor = null, int? authorizedFacilityCapacity = null, string id = null, DateTime? licenseEffectiveDate = null, DateTime? licenseExpirationDate = null, DateTime? licenseIssueDate = null, int? oldestAgeAuthorizedToServe = null, int? youngestAgeAuthorizedToServe = null);
        System.Threading.Tasks.Task<RalvoBexCommunityProviderLicense> GetCommunityProviderLicensesByIdAsync (string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexCommunityProviderLicense>> GetCommunityProviderLicensesByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task PostCommunityProviderLicenseAsync (RalvoBexCommunityProviderLicense communityProviderLicense);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostCommunityProviderLicenseAsyncWithHttpInfo (RalvoBexCommunityProviderLicense communityProviderLicense);
        System.Threading.Tasks.Task PutCommunityProviderLicenseAsync (string id, RalvoBexCommunityProviderLicense communityProviderLicense, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutCommunityProviderLicenseAsyncWithHttpInfo (string id, RalvoBexCommunityProviderLicense communityProviderLicense, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
