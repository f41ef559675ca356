/*
 * Declares the operations for staff education organization employment association records: delete
 * one by id, list deletions, list records with filters, read one by id, list key changes, create,
 * and replace by id. Every operation comes in four forms: a synchronous call, a synchronous
 * WithHttpInfo twin that wraps the payload in ApiResponse, and an async Task version of each.
 * Within each group of four, the parameter lists and their defaults are identical. The System
 * import is needed because the filtered listing takes DateTime? filters, which the contact
 * association interface's listing does not. The interface extends IApiAccessor, so any
 * implementation must meet that contract too.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;

namespace MelbeLix.Sdk.v6.Api.Composites;

/// <summary>
/// Synchronous signatures come first, then the async ones in matching order. The layout is the same
/// as the contact association interface, so changes to one are easy to mirror in the other.
/// </summary>
public interface IStaffEducationOrganizationEmploymentAssociationsApi : IApiAccessor
{
    /// <summary>
    /// The plain delete returns void. The WithHttpInfo twin takes the same required id and optional
    /// ifMatch and returns ApiResponse&lt;object&gt; instead.
    /// </summary>
    void DeleteStaffEducationOrganizationEmploymentAssociationById(string id, string ifMatch = null);
    ApiResponse<object> DeleteStaffEducationOrganizationEmploymentAssociationByIdWithHttpInfo(string id, string ifMatch = null);
    /// <summary>
    /// The Deletes listing takes offset, limit, minChangeVersion, maxChangeVersion, totalCount and
    /// snapshotIdentifier, all nullable and defaulting to null. A bare call with no arguments is
    /// therefore valid.
    /// </summary>
    List<TrackedChangesRalvoBexStaffEducationOrganizationEmploymentAssociationDelete> DeletesStaffEducationOrganizationEmploymentAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
    ApiResponse<List<TrackedChangesRalvoBexStaffEducationOrganizationEmploymentAssociationDelete>> DeletesStaffEducationOrganizationEmploymentAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
    /// <summary>
    /// The filtered listing takes twenty optional parameters: the five shared paging and
    /// change-version ones, then fourteen filters, then snapshotIdentifier last. The filters mix
    /// types: DateTime? for hireDate, endDate and offerDate, double? for fullTimeEquivalency and
    /// hourlyWage, int? for educationOrganizationId, and string for the rest. Positional calls are
    /// impractical; passing offerDate positionally, for example, means filling the eighteen slots
    /// before it, so use named arguments.
    /// </summary>
    List<RalvoBexStaffEducationOrganizationEmploymentAssociation> GetStaffEducationOrganizationEmploymentAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string employmentStatusDescriptor = null, DateTime? hireDate = null, int? educationOrganizationId = null, string staffUniqueId = null, string credentialIdentifier = null, string stateOfIssueStateAbbreviationDescriptor = null, string separationDescriptor = null, string separationReasonDescriptor = null, string department = null, DateTime? endDate = null, double? fullTimeEquivalency = null, double? hourlyWage = null, string id = null, DateTime? offerDate = null, string snapshotIdentifier = null);
    /// <summary>
    /// Has the same twenty parameters in the same order as the plain listing above, but returns the
    /// List wrapped in ApiResponse. Keep the two lists identical when adding a filter.
    /// </summary>
    ApiResponse<List<RalvoBexStaffEducationOrganizationEmploymentAssociation>> GetStaffEducationOrganizationEmploymentAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string employmentStatusDescriptor = null, DateTime? hireDate = null, int? educationOrganizationId = null, string staffUniqueId = null, string credentialIdentifier = null, string stateOfIssueStateAbbreviationDescriptor = null, string separationDescriptor = null, string separationReasonDescriptor = null, string department = null, DateTime? endDate = null, double? fullTimeEquivalency = null, double? hourlyWage = null, string id = null, DateTime? offerDate = null, string snapshotIdentifier = null);
    /// <summary>
    /// Only id is required; ifNoneMatch and snapshotIdentifier are optional. The result is one
    /// model, not a List.
    /// </summary>
    RalvoBexStaffEducationOrganizationEmploymentAssociation GetStaffEducationOrganizationEmploymentAssociationsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
    ApiResponse<RalvoBexStaffEducationOrganizationEmploymentAssociation> GetStaffEducationOrganizationEmploymentAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
    /// <summary>
    /// Uses the same parameter set as the Deletes listing, but the list holds the KeyChange
    /// tracked-changes type rather than the Delete type.
    /// </summary>
    List<TrackedChangesRalvoBexStaffEducationOrganizationEmploymentAssociationKeyChange> KeyChangesStaffEducationOrganizationEmploymentAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
    ApiResponse<List<TrackedChangesRalvoBexStaffEducationOrganizationEmploymentAssociationKeyChange>> KeyChangesStaffEducationOrganizationEmploymentAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
    /// <summary>
    /// Create takes only the model. Replace below needs the id first, then the model, then an
    /// optional ifMatch, so an id is required for replace but not for create.
    /// </summary>
    void PostStaffEducationOrganizationEmploymentAssociation(RalvoBexStaffEducationOrganizationEmploymentAssociation staffEducationOrganizationEmploymentAssociation);
    ApiResponse<object> PostStaffEducationOrganizationEmploymentAssociationWithHttpInfo(RalvoBexStaffEducationOrganizationEmploymentAssociation staffEducationOrganizationEmploymentAssociation);
    /// <summary>
    /// The plain replace returns void. Its WithHttpInfo twin returns ApiResponse&lt;object&gt; and
    /// takes the same three parameters in the same order.
    /// </summary>
    void PutStaffEducationOrganizationEmploymentAssociation(string id, RalvoBexStaffEducationOrganizationEmploymentAssociation staffEducationOrganizationEmploymentAssociation, string ifMatch = null);
    ApiResponse<object> PutStaffEducationOrganizationEmploymentAssociationWithHttpInfo(string id, RalvoBexStaffEducationOrganizationEmploymentAssociation staffEducationOrganizationEmploymentAssociation, string ifMatch = null);
    /// <summary>
    /// From here on, each async member mirrors the synchronous member at the same position above.
    /// It returns Task where the sync form returns void, and Task&lt;T&gt; where the sync form
    /// returns T.
    /// </summary>
    Task DeleteStaffEducationOrganizationEmploymentAssociationByIdAsync(string id, string ifMatch = null);
    Task<ApiResponse<object>> DeleteStaffEducationOrganizationEmploymentAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null);
    /// <summary>
    /// Async Deletes listing. Its six optional parameters match the synchronous version, and
    /// awaiting it yields the List directly.
    /// </summary>
    Task<List<TrackedChangesRalvoBexStaffEducationOrganizationEmploymentAssociationDelete>> DeletesStaffEducationOrganizationEmploymentAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
    Task<ApiResponse<List<TrackedChangesRalvoBexStaffEducationOrganizationEmploymentAssociationDelete>>> DeletesStaffEducationOrganizationEmploymentAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
    /// <summary>
    /// Async filtered listing. Its twenty parameters, including the DateTime? and double? filters,
    /// appear in exactly the synchronous order, so named-argument calls carry over unchanged.
    /// </summary>
    Task<List<RalvoBexStaffEducationOrganizationEmploymentAssociation>> GetStaffEducationOrganizationEmploymentAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string employmentStatusDescriptor = null, DateTime? hireDate = null, int? educationOrganizationId = null, string staffUniqueId = null, string credentialIdentifier = null, string stateOfIssueStateAbbreviationDescriptor = null, string separationDescriptor = null, string separationReasonDescriptor = null, string department = null, DateTime? endDate = null, double? fullTimeEquivalency = null, double? hourlyWage = null, string id = null, DateTime? offerDate = null, string snapshotIdentifier = null);
    /// <summary>
    /// Same parameters as the line above. Awaiting it yields the List wrapped in ApiResponse.
    /// </summary>
    Task<ApiResponse<List<RalvoBexStaffEducationOrganizationEmploymentAssociation>>> GetStaffEducationOrganizationEmploymentAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string employmentStatusDescriptor = null, DateTime? hireDate = null, int? educationOrganizationId = null, string staffUniqueId = null, string credentialIdentifier = null, string stateOfIssueStateAbbreviationDescriptor = null, string separationDescriptor = null, string separationReasonDescriptor = null, string department = null, DateTime? endDate = null, double? fullTimeEquivalency = null, double? hourlyWage = null, string id = null, DateTime? offerDate = null, string snapshotIdentifier = null);
    /// <summary>
    /// Async read by id. It yields one model; the AsyncWithHttpInfo form below yields that model
    /// wrapped in ApiResponse.
    /// </summary>
    Task<RalvoBexStaffEducationOrganizationEmploymentAssociation> GetStaffEducationOrganizationEmploymentAssociationsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
    Task<ApiResponse<RalvoBexStaffEducationOrganizationEmploymentAssociation>> GetStaffEducationOrganizationEmploymentAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
    /// <summary>
    /// Async KeyChanges listing, taking the same optional paging and change-version parameters as
    /// the async Deletes listing.
    /// </summary>
    Task<List<TrackedChangesRalvoBexStaffEducationOrganizationEmploymentAssociationKeyChange>> KeyChangesStaffEducationOrganizationEmploymentAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
    Task<ApiResponse<List<TrackedChangesRalvoBexStaffEducationOrganizationEmploymentAssociationKeyChange>>> KeyChangesStaffEducationOrganizationEmploymentAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
    /// <summary>
    /// Async create. The plain form completes with no value, and its AsyncWithHttpInfo twin
    /// completes with ApiResponse&lt;object&gt;.
    /// </summary>
    Task PostStaffEducationOrganizationEmploymentAssociationAsync(RalvoBexStaffEducationOrganizationEmploymentAssociation staffEducationOrganizationEmploymentAssociation);
    Task<ApiResponse<object>> PostStaffEducationOrganizationEmploymentAssociationAsyncWithHttpInfo(RalvoBexStaffEducationOrganizationEmploymentAssociation staffEducationOrganizationEmploymentAssociation);
    /// <summary>
    /// Async replace. The id and model are required, and ifMatch stays optional and last, matching
    /// the synchronous signature.
    /// </summary>
    Task PutStaffEducationOrganizationEmploymentAssociationAsync(string id, RalvoBexStaffEducationOrganizationEmploymentAssociation staffEducationOrganizationEmploymentAssociation, string ifMatch = null);
    Task<ApiResponse<object>> PutStaffEducationOrganizationEmploymentAssociationAsyncWithHttpInfo(string id, RalvoBexStaffEducationOrganizationEmploymentAssociation staffEducationOrganizationEmploymentAssociation, string ifMatch = null);
}
