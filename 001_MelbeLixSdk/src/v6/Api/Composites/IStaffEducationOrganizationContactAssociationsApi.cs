/*
 * Declares the operations for staff education organization contact association records: delete one
 * by id, list deletions, list records with filters, read one by id, list key changes, create, and
 * replace by id. Every operation comes in four forms: a synchronous call that returns the payload
 * (or nothing), a synchronous WithHttpInfo twin that returns the same payload wrapped in
 * ApiResponse, and an async Task version of each of those two. Within each group of four, the
 * parameter lists and their defaults are identical, so a caller can switch forms without changing
 * any arguments. The interface extends IApiAccessor, so any implementation must meet that contract
 * as well.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;

namespace MelbeLix.Sdk.v6.Api.Composites;

/// <summary>
/// Members are grouped in two blocks: all synchronous signatures first, then all async signatures
/// in the same order. Keeping that order makes each sync member easy to pair with its async
/// counterpart when adding or changing an operation.
/// </summary>
public interface IStaffEducationOrganizationContactAssociationsApi : IApiAccessor
{
    /// <summary>
    /// The plain form returns void on completion. The WithHttpInfo twin below takes the same
    /// required id and optional ifMatch but returns ApiResponse&lt;object&gt;, for callers who need
    /// the wrapped response rather than nothing.
    /// </summary>
    void DeleteStaffEducationOrganizationContactAssociationById(string id, string ifMatch = null);
    ApiResponse<object> DeleteStaffEducationOrganizationContactAssociationByIdWithHttpInfo(string id, string ifMatch = null);
    /// <summary>
    /// The Deletes listing and the KeyChanges listing share one parameter set: offset, limit,
    /// minChangeVersion, maxChangeVersion, totalCount and snapshotIdentifier. All are nullable and
    /// default to null, so a call with no arguments compiles. The element type here is the Delete
    /// tracked-changes model.
    /// </summary>
    List<TrackedChangesRalvoBexStaffEducationOrganizationContactAssociationDelete> DeletesStaffEducationOrganizationContactAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
    ApiResponse<List<TrackedChangesRalvoBexStaffEducationOrganizationContactAssociationDelete>> DeletesStaffEducationOrganizationContactAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
    /// <summary>
    /// The filtered listing places six filters (contactTitle through id) between the five shared
    /// paging and change-version parameters and snapshotIdentifier, which stays last. Because every
    /// parameter is optional, use named arguments: passing staffUniqueId positionally, for example,
    /// means filling the seven slots before it.
    /// </summary>
    List<RalvoBexStaffEducationOrganizationContactAssociation> GetStaffEducationOrganizationContactAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string contactTitle = null, int? educationOrganizationId = null, string staffUniqueId = null, string contactTypeDescriptor = null, string electronicMailAddress = null, string id = null, string snapshotIdentifier = null);
    ApiResponse<List<RalvoBexStaffEducationOrganizationContactAssociation>> GetStaffEducationOrganizationContactAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string contactTitle = null, int? educationOrganizationId = null, string staffUniqueId = null, string contactTypeDescriptor = null, string electronicMailAddress = null, string id = null, string snapshotIdentifier = null);
    /// <summary>
    /// Only id is required. The optional ifNoneMatch and snapshotIdentifier follow it, and the
    /// result is a single model rather than the List returned by the filtered listing above.
    /// </summary>
    RalvoBexStaffEducationOrganizationContactAssociation GetStaffEducationOrganizationContactAssociationsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
    ApiResponse<RalvoBexStaffEducationOrganizationContactAssociation> GetStaffEducationOrganizationContactAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
    /// <summary>
    /// Takes the same parameters as the Deletes listing, but its list holds the KeyChange
    /// tracked-changes type, so the two results can't be mixed in one collection.
    /// </summary>
    List<TrackedChangesRalvoBexStaffEducationOrganizationContactAssociationKeyChange> KeyChangesStaffEducationOrganizationContactAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
    ApiResponse<List<TrackedChangesRalvoBexStaffEducationOrganizationContactAssociationKeyChange>> KeyChangesStaffEducationOrganizationContactAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
    /// <summary>
    /// Create takes only the model, with no id and no ifMatch. Replace below needs the id first,
    /// then the model, then an optional ifMatch. Reordering those in an implementation would break
    /// positional callers.
    /// </summary>
    void PostStaffEducationOrganizationContactAssociation(RalvoBexStaffEducationOrganizationContactAssociation staffEducationOrganizationContactAssociation);
    ApiResponse<object> PostStaffEducationOrganizationContactAssociationWithHttpInfo(RalvoBexStaffEducationOrganizationContactAssociation staffEducationOrganizationContactAssociation);
    void PutStaffEducationOrganizationContactAssociation(string id, RalvoBexStaffEducationOrganizationContactAssociation staffEducationOrganizationContactAssociation, string ifMatch = null);
    ApiResponse<object> PutStaffEducationOrganizationContactAssociationWithHttpInfo(string id, RalvoBexStaffEducationOrganizationContactAssociation staffEducationOrganizationContactAssociation, string ifMatch = null);
    /// <summary>
    /// From here on, each async member matches the synchronous member at the same position above.
    /// It returns Task where the sync form returns void, and Task&lt;T&gt; where the sync form
    /// returns T.
    /// </summary>
    Task DeleteStaffEducationOrganizationContactAssociationByIdAsync(string id, string ifMatch = null);
    Task<ApiResponse<object>> DeleteStaffEducationOrganizationContactAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null);
    /// <summary>
    /// Async Deletes listing with the same six optional parameters as its synchronous form.
    /// Awaiting it yields the List directly.
    /// </summary>
    Task<List<TrackedChangesRalvoBexStaffEducationOrganizationContactAssociationDelete>> DeletesStaffEducationOrganizationContactAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
    Task<ApiResponse<List<TrackedChangesRalvoBexStaffEducationOrganizationContactAssociationDelete>>> DeletesStaffEducationOrganizationContactAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
    /// <summary>
    /// Async filtered listing. The parameter order matches the synchronous version exactly, so
    /// named-argument calls carry over unchanged.
    /// </summary>
    Task<List<RalvoBexStaffEducationOrganizationContactAssociation>> GetStaffEducationOrganizationContactAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string contactTitle = null, int? educationOrganizationId = null, string staffUniqueId = null, string contactTypeDescriptor = null, string electronicMailAddress = null, string id = null, string snapshotIdentifier = null);
    Task<ApiResponse<List<RalvoBexStaffEducationOrganizationContactAssociation>>> GetStaffEducationOrganizationContactAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string contactTitle = null, int? educationOrganizationId = null, string staffUniqueId = null, string contactTypeDescriptor = null, string electronicMailAddress = null, string id = null, string snapshotIdentifier = null);
    /// <summary>
    /// Async read by id. Awaiting it yields one model; the AsyncWithHttpInfo form below yields it
    /// wrapped in ApiResponse.
    /// </summary>
    Task<RalvoBexStaffEducationOrganizationContactAssociation> GetStaffEducationOrganizationContactAssociationsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
    Task<ApiResponse<RalvoBexStaffEducationOrganizationContactAssociation>> GetStaffEducationOrganizationContactAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
    /// <summary>
    /// Async KeyChanges listing with the same optional paging and change-version parameters as the
    /// Deletes listing.
    /// </summary>
    Task<List<TrackedChangesRalvoBexStaffEducationOrganizationContactAssociationKeyChange>> KeyChangesStaffEducationOrganizationContactAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
    Task<ApiResponse<List<TrackedChangesRalvoBexStaffEducationOrganizationContactAssociationKeyChange>>> KeyChangesStaffEducationOrganizationContactAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
    /// <summary>
    /// Async create. The plain form completes with no value, while the AsyncWithHttpInfo twin
    /// completes with ApiResponse&lt;object&gt;.
    /// </summary>
    Task PostStaffEducationOrganizationContactAssociationAsync(RalvoBexStaffEducationOrganizationContactAssociation staffEducationOrganizationContactAssociation);
    Task<ApiResponse<object>> PostStaffEducationOrganizationContactAssociationAsyncWithHttpInfo(RalvoBexStaffEducationOrganizationContactAssociation staffEducationOrganizationContactAssociation);
    /// <summary>
    /// Async replace. The id and model are required, and ifMatch remains optional and last, as in
    /// the synchronous form.
    /// </summary>
    Task PutStaffEducationOrganizationContactAssociationAsync(string id, RalvoBexStaffEducationOrganizationContactAssociation staffEducationOrganizationContactAssociation, string ifMatch = null);
    Task<ApiResponse<object>> PutStaffEducationOrganizationContactAssociationAsyncWithHttpInfo(string id, RalvoBexStaffEducationOrganizationContactAssociation staffEducationOrganizationContactAssociation, string ifMatch = null);
}
