/*
 * Declares the client-side contract for community provider licence records: delete by id, list
 * deletions, query, fetch one by id, request partitions, list key changes, create, and replace.
 * Each of these eight operations has four members: a blocking call returning the model, a blocking
 * WithHttpInfo call wrapping the same result in ApiResponse, and a Task-returning version of each,
 * all with identical parameter lists. The query and partition members share one set of licence
 * filters in the same order. The deletion and key-change feeds share one set of paging and
 * change-version arguments.
 */
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Resources;

namespace MelbeLix.Sdk.v7.Api.Resources
{
    /// <summary>
    /// An implementer must supply all 32 members listed here. Adding, removing or reordering a
    /// parameter changes every implementing class, and it also changes every caller that passes
    /// arguments by position.
    /// </summary>
    public interface ICommunityProviderLicensesApi : IApiAccessor
    {
        /// <summary>
        /// The void form hands the caller nothing back, so a caller that needs the response wrapper
        /// must use the WithHttpInfo form below.
        /// </summary>
        void DeleteCommunityProviderLicenseById (string id, string ifMatch = null);

        /// <summary>
        /// The type argument is object, so the signature promises no typed body; callers work with
        /// the ApiResponse wrapper itself.
        /// </summary>
        ApiResponse<object> DeleteCommunityProviderLicenseByIdWithHttpInfo (string id, string ifMatch = null);

        /// <summary>
        /// Every argument is nullable with a null default, so callers can name only the ones they
        /// need, e.g. DeletesCommunityProviderLicenses(limit: 100, minChangeVersion: 5000). offset
        /// and limit are both int?, and the two change versions are both long?, so a positional
        /// call that swaps either pair still compiles; named arguments guard against that.
        /// </summary>
        List<TrackedChangesRalvoBexCommunityProviderLicenseDelete> DeletesCommunityProviderLicenses (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        ApiResponse<List<TrackedChangesRalvoBexCommunityProviderLicenseDelete>> DeletesCommunityProviderLicensesWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Both paging styles sit side by side: offset/limit and pageToken/pageSize. The nullable
        /// value types (int?, long?, bool?, DateTime?) let a filter be left out rather than forced
        /// to 0, false or a default date. With twenty optional parameters, positional calls are
        /// fragile. oldestAgeAuthorizedToServe and youngestAgeAuthorizedToServe are adjacent int?
        /// values, and the three DateTime? dates are also adjacent, so swapping any of them
        /// compiles without warning.
        /// </summary>
        List<RalvoBexCommunityProviderLicense> GetCommunityProviderLicenses (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string licenseIdentifier = null, string licensingOrganization = null, long? communityProviderId = null, string licenseStatusDescriptor = null, string licenseTypeDescriptor = null, int? authorizedFacilityCapacity = null, string id = null, DateTime? licenseEffectiveDate = null, DateTime? licenseExpirationDate = null, DateTime? licenseIssueDate = null, int? oldestAgeAuthorizedToServe = null, int? youngestAgeAuthorizedToServe = null, bool? useSnapshot = null);

        /// <summary>
        /// This takes exactly the parameter list of GetCommunityProviderLicenses. A filter added to
        /// one must be added to the other and to both async forms. It must also go on the partition
        /// members if they are to keep carrying the same filters.
        /// </summary>
        ApiResponse<List<RalvoBexCommunityProviderLicense>> GetCommunityProviderLicensesWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string licenseIdentifier = null, string licensingOrganization = null, long? communityProviderId = null, string licenseStatusDescriptor = null, string licenseTypeDescriptor = null, int? authorizedFacilityCapacity = null, string id = null, DateTime? licenseEffectiveDate = null, DateTime? licenseExpirationDate = null, DateTime? licenseIssueDate = null, int? oldestAgeAuthorizedToServe = null, int? youngestAgeAuthorizedToServe = null, bool? useSnapshot = null);

        /// <summary>
        /// id is the only required argument. ifNoneMatch is a string defaulting to null, and
        /// useSnapshot is the same nullable flag the list members take.
        /// </summary>
        RalvoBexCommunityProviderLicense GetCommunityProviderLicensesById (string id, string ifNoneMatch = null, bool? useSnapshot = null);

        ApiResponse<RalvoBexCommunityProviderLicense> GetCommunityProviderLicensesByIdWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null);

        /// <summary>
        /// number takes the place of offset, limit, pageToken, pageSize and totalCount. Otherwise
        /// the query's filters repeat in the same order from minChangeVersion through useSnapshot.
        /// InlineResponse200 has no alias in this file, so the name binds through the imported
        /// namespaces. The program contract pins the name to the Descriptors type explicitly, so
        /// the two partition results need not be the same type.
        /// </summary>
        InlineResponse200 GetCommunityProviderLicensesPartitions (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string licenseIdentifier = null, string licensingOrganization = null, long? communityProviderId = null, string licenseStatusDescriptor = null, string licenseTypeDescriptor = null, int? authorizedFacilityCapacity = null, string id = null, DateTime? licenseEffectiveDate = null, DateTime? licenseExpirationDate = null, DateTime? licenseIssueDate = null, int? oldestAgeAuthorizedToServe = null, int? youngestAgeAuthorizedToServe = null, bool? useSnapshot = null);

        ApiResponse<InlineResponse200> GetCommunityProviderLicensesPartitionsWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string licenseIdentifier = null, string licensingOrganization = null, long? communityProviderId = null, string licenseStatusDescriptor = null, string licenseTypeDescriptor = null, int? authorizedFacilityCapacity = null, string id = null, DateTime? licenseEffectiveDate = null, DateTime? licenseExpirationDate = null, DateTime? licenseIssueDate = null, int? oldestAgeAuthorizedToServe = null, int? youngestAgeAuthorizedToServe = null, bool? useSnapshot = null);

        /// <summary>
        /// The parameter list is identical to DeletesCommunityProviderLicenses. Code that pages one
        /// feed can therefore page the other with the same arguments, though the item types differ.
        /// </summary>
        List<TrackedChangesRalvoBexCommunityProviderLicenseKeyChange> KeyChangesCommunityProviderLicenses (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        ApiResponse<List<TrackedChangesRalvoBexCommunityProviderLicenseKeyChange>> KeyChangesCommunityProviderLicensesWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// The body alone is passed; unlike Put, there is no id and no ifMatch argument.
        /// </summary>
        void PostCommunityProviderLicense (RalvoBexCommunityProviderLicense communityProviderLicense);

        ApiResponse<object> PostCommunityProviderLicenseWithHttpInfo (RalvoBexCommunityProviderLicense communityProviderLicense);

        /// <summary>
        /// id comes first and the body second, both required. ifMatch is last and is the only
        /// optional argument.
        /// </summary>
        void PutCommunityProviderLicense (string id, RalvoBexCommunityProviderLicense communityProviderLicense, string ifMatch = null);

        ApiResponse<object> PutCommunityProviderLicenseWithHttpInfo (string id, RalvoBexCommunityProviderLicense communityProviderLicense, string ifMatch = null);

        /// <summary>
        /// A bare Task is returned, so completion or a fault is the only outcome the signature
        /// exposes.
        /// </summary>
        System.Threading.Tasks.Task DeleteCommunityProviderLicenseByIdAsync (string id, string ifMatch = null);

        System.Threading.Tasks.Task<ApiResponse<object>> DeleteCommunityProviderLicenseByIdAsyncWithHttpInfo (string id, string ifMatch = null);

        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexCommunityProviderLicenseDelete>> DeletesCommunityProviderLicensesAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexCommunityProviderLicenseDelete>>> DeletesCommunityProviderLicensesAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// This mirrors the blocking query argument for argument. Keep the two in step, because a
        /// caller switching to the async form expects the same named arguments to work.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexCommunityProviderLicense>> GetCommunityProviderLicensesAsync (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string licenseIdentifier = null, string licensingOrganization = null, long? communityProviderId = null, string licenseStatusDescriptor = null, string licenseTypeDescriptor = null, int? authorizedFacilityCapacity = null, string id = null, DateTime? licenseEffectiveDate = null, DateTime? licenseExpirationDate = null, DateTime? licenseIssueDate = null, int? oldestAgeAuthorizedToServe = null, int? youngestAgeAuthorizedToServe = null, bool? useSnapshot = null);

        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexCommunityProviderLicense>>> GetCommunityProviderLicensesAsyncWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string licenseIdentifier = null, string licensingOrganization = null, long? communityProviderId = null, string licenseStatusDescriptor = null, string licenseTypeDescriptor = null, int? authorizedFacilityCapacity = null, string id = null, DateTime? licenseEffectiveDate = null, DateTime? licenseExpirationDate = null, DateTime? licenseIssueDate = null, int? oldestAgeAuthorizedToServe = null, int? youngestAgeAuthorizedToServe = null, bool? useSnapshot = null);

        System.Threading.Tasks.Task<RalvoBexCommunityProviderLicense> GetCommunityProviderLicensesByIdAsync (string id, string ifNoneMatch = null, bool? useSnapshot = null);

        System.Threading.Tasks.Task<ApiResponse<RalvoBexCommunityProviderLicense>> GetCommunityProviderLicensesByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null);

        /// <summary>
        /// This is the async partition request, returning the same InlineResponse200 that the
        /// blocking form binds to in this file.
        /// </summary>
        System.Threading.Tasks.Task<InlineResponse200> GetCommunityProviderLicensesPartitionsAsync (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string licenseIdentifier = null, string licensingOrganization = null, long? communityProviderId = null, string licenseStatusDescriptor = null, string licenseTypeDescriptor = null, int? authorizedFacilityCapacity = null, string id = null, DateTime? licenseEffectiveDate = null, DateTime? licenseExpirationDate = null, DateTime? licenseIssueDate = null, int? oldestAgeAuthorizedToServe = null, int? youngestAgeAuthorizedToServe = null, bool? useSnapshot = null);

        System.Threading.Tasks.Task<ApiResponse<InlineResponse200>> GetCommunityProviderLicensesPartitionsAsyncWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string licenseIdentifier = null, string licensingOrganization = null, long? communityProviderId = null, string licenseStatusDescriptor = null, string licenseTypeDescriptor = null, int? authorizedFacilityCapacity = null, string id = null, DateTime? licenseEffectiveDate = null, DateTime? licenseExpirationDate = null, DateTime? licenseIssueDate = null, int? oldestAgeAuthorizedToServe = null, int? youngestAgeAuthorizedToServe = null, bool? useSnapshot = null);

        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexCommunityProviderLicenseKeyChange>> KeyChangesCommunityProviderLicensesAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexCommunityProviderLicenseKeyChange>>> KeyChangesCommunityProviderLicensesAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        System.Threading.Tasks.Task PostCommunityProviderLicenseAsync (RalvoBexCommunityProviderLicense communityProviderLicense);

        System.Threading.Tasks.Task<ApiResponse<object>> PostCommunityProviderLicenseAsyncWithHttpInfo (RalvoBexCommunityProviderLicense communityProviderLicense);

        /// <summary>
        /// The parameter order matches PutCommunityProviderLicense: id, body, then the optional
        /// ifMatch.
        /// </summary>
        System.Threading.Tasks.Task PutCommunityProviderLicenseAsync (string id, RalvoBexCommunityProviderLicense communityProviderLicense, string ifMatch = null);

        System.Threading.Tasks.Task<ApiResponse<object>> PutCommunityProviderLicenseAsyncWithHttpInfo (string id, RalvoBexCommunityProviderLicense communityProviderLicense, string ifMatch = null);
    }
}
