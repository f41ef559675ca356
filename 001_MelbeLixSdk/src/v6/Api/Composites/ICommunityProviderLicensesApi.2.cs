/*
 * Declares a client contract of seven operations on RalvoBexCommunityProviderLicense records, each
 * in four forms: direct synchronous, synchronous returning ApiResponse, and Task-returning
 * versions of both. Single-record delete, fetch and replace take a string id, creation takes only
 * the record, and three list reads take offset, limit and change-version bounds. The record list
 * read adds a long run of optional filters, so its four signatures must be kept in step whenever a
 * filter is added, removed or reordered.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.v6.Models.Composites;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// Extends IApiAccessor, and each async member matches its synchronous twin parameter for
    /// parameter.
    /// </summary>
    public interface ICommunityProviderLicensesApi : MelbeLix.Sdk.Client.IApiAccessor
    {
        void DeleteCommunityProviderLicenseById (string id, string ifMatch = null);
        /// <summary>
        /// The result is ApiResponse of Object because the matching void call has no typed payload.
        /// </summary>
        MelbeLix.Sdk.Client.ApiResponse<Object> DeleteCommunityProviderLicenseByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Deletion entries come back as TrackedChanges Delete items, not as license records, and
        /// the version bounds are long where offset and limit are int.
        /// </summary>
        List<TrackedChangesRalvoBexCommunityProviderLicenseDelete> DeletesCommunityProviderLicenses (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexCommunityProviderLicenseDelete>> DeletesCommunityProviderLicensesWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes eighteen parameters, with twelve filters between the five paging and version
        /// arguments and snapshotIdentifier, so a positional caller needs seventeen arguments to
        /// set the snapshot. Several neighbours share a type: the two leading strings, the three
        /// DateTime values, and the oldest and youngest age ints. Swapping any such pair still
        /// compiles, so named arguments are the safer way to call this. Descriptors are plain
        /// strings here, and the id filter is a string while communityProviderId is an int.
        /// </summary>
        List<RalvoBexCommunityProviderLicense> GetCommunityProviderLicenses (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string licenseIdentifier = null, string licensingOrganization = null, int? communityProviderId = null, string licenseStatusDescriptor = null, string licenseTypeDescriptor = null, int? authorizedFacilityCapacity = null, string id = null, DateTime? licenseEffectiveDate = null, DateTime? licenseExpirationDate = null, DateTime? licenseIssueDate = null, int? oldestAgeAuthorizedToServe = null, int? youngestAgeAuthorizedToServe = null, string snapshotIdentifier = null);
        /// <summary>
        /// Repeats all eighteen parameters in the same order, which must stay aligned with the
        /// plain form and with both async list forms.
        /// </summary>
        MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexCommunityProviderLicense>> GetCommunityProviderLicensesWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string licenseIdentifier = null, string licensingOrganization = null, int? communityProviderId = null, string licenseStatusDescriptor = null, string licenseTypeDescriptor = null, int? authorizedFacilityCapacity = null, string id = null, DateTime? licenseEffectiveDate = null, DateTime? licenseExpirationDate = null, DateTime? licenseIssueDate = null, int? oldestAgeAuthorizedToServe = null, int? youngestAgeAuthorizedToServe = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes the id as a string, as the list filter of the same name does, and pairs it with
        /// ifNoneMatch rather than the ifMatch used by delete and replace.
        /// </summary>
        RalvoBexCommunityProviderLicense GetCommunityProviderLicensesById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        MelbeLix.Sdk.Client.ApiResponse<RalvoBexCommunityProviderLicense> GetCommunityProviderLicensesByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Has the same six parameters as the deletes read and differs only in element type, so
        /// both change feeds can be walked with one set of arguments.
        /// </summary>
        List<TrackedChangesRalvoBexCommunityProviderLicenseKeyChange> KeyChangesCommunityProviderLicenses (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexCommunityProviderLicenseKeyChange>> KeyChangesCommunityProviderLicensesWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// There is no id argument, unlike the replace call, so the license body alone describes
        /// the new record.
        /// </summary>
        void PostCommunityProviderLicense (RalvoBexCommunityProviderLicense communityProviderLicense);
        MelbeLix.Sdk.Client.ApiResponse<Object> PostCommunityProviderLicenseWithHttpInfo (RalvoBexCommunityProviderLicense communityProviderLicense);
        /// <summary>
        /// Requires the id and the complete record, and ifMatch is the only optional argument.
        /// </summary>
        void PutCommunityProviderLicense (string id, RalvoBexCommunityProviderLicense communityProviderLicense, string ifMatch = null);
        MelbeLix.Sdk.Client.ApiResponse<Object> PutCommunityProviderLicenseWithHttpInfo (string id, RalvoBexCommunityProviderLicense communityProviderLicense, string ifMatch = null);
        /// <summary>
        /// The async forms start here in the same order as the synchronous block, and none accepts
        /// a CancellationToken.
        /// </summary>
        System.Threading.Tasks.Task DeleteCommunityProviderLicenseByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> DeleteCommunityProviderLicenseByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexCommunityProviderLicenseDelete>> DeletesCommunityProviderLicensesAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexCommunityProviderLicenseDelete>>> DeletesCommunityProviderLicensesAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Carries the same eighteen-parameter list, with the same positional hazards, as the
        /// synchronous list read.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexCommunityProviderLicense>> GetCommunityProviderLicensesAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string licenseIdentifier = null, string licensingOrganization = null, int? communityProviderId = null, string licenseStatusDescriptor = null, string licenseTypeDescriptor = null, int? authorizedFacilityCapacity = null, string id = null, DateTime? licenseEffectiveDate = null, DateTime? licenseExpirationDate = null, DateTime? licenseIssueDate = null, int? oldestAgeAuthorizedToServe = null, int? youngestAgeAuthorizedToServe = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexCommunityProviderLicense>>> GetCommunityProviderLicensesAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string licenseIdentifier = null, string licensingOrganization = null, int? communityProviderId = null, string licenseStatusDescriptor = null, string licenseTypeDescriptor = null, int? authorizedFacilityCapacity = null, string id = null, DateTime? licenseEffectiveDate = null, DateTime? licenseExpirationDate = null, DateTime? licenseIssueDate = null, int? oldestAgeAuthorizedToServe = null, int? youngestAgeAuthorizedToServe = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexCommunityProviderLicense> GetCommunityProviderLicensesByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<RalvoBexCommunityProviderLicense>> GetCommunityProviderLicensesByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexCommunityProviderLicenseKeyChange>> KeyChangesCommunityProviderLicensesAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexCommunityProviderLicenseKeyChange>>> KeyChangesCommunityProviderLicensesAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes only the record, so it has no optional arguments, like its synchronous twin.
        /// </summary>
        System.Threading.Tasks.Task PostCommunityProviderLicenseAsync (RalvoBexCommunityProviderLicense communityProviderLicense);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> PostCommunityProviderLicenseAsyncWithHttpInfo (RalvoBexCommunityProviderLicense communityProviderLicense);
        /// <summary>
        /// Mirrors the synchronous replace exactly, with the id first, the record second and
        /// ifMatch defaulting to null.
        /// </summary>
        System.Threading.Tasks.Task PutCommunityProviderLicenseAsync (string id, RalvoBexCommunityProviderLicense communityProviderLicense, string ifMatch = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> PutCommunityProviderLicenseAsyncWithHttpInfo (string id, RalvoBexCommunityProviderLicense communityProviderLicense, string ifMatch = null);
    }
}
