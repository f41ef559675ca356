/*
 * Declares the staff cohort association operations that an implementing class must provide, named
 * DeleteStaffCohortAssociationById, DeletesStaffCohortAssociations, GetStaffCohortAssociations,
 * GetStaffCohortAssociationsById, KeyChangesStaffCohortAssociations, PostStaffCohortAssociation
 * and PutStaffCohortAssociation. Each of these seven appears in four forms: a plain call, a
 * WithHttpInfo call whose result is wrapped in ApiResponse, and a Task-returning Async version of
 * each. The interface extends IApiAccessor, so implementers supply those members as well. Adding a
 * member here breaks every implementing class that lacks it.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Resources;

namespace RalvoBex.MN.Sdk.Apis.Resources
{
    /// <summary>
    /// The operations of StaffCohortAssociationsApi (declared by the class, which implements this interface).
    /// </summary>
    public interface IStaffCohortAssociationsApi : IApiAccessor
    {
        /// <summary>
        /// Returns nothing, so a caller who needs the response wrapper uses the WithHttpInfo form
        /// instead. Defaults declared on an interface apply only to calls made through the
        /// interface type. A call through the implementing class uses that class's own defaults, so
        /// a change to one set and not the other makes the result depend on the call site.
        /// </summary>
        void DeleteStaffCohortAssociationById(string id, string ifMatch = null);
        /// <summary>
        /// The type argument is Object to match the void plain form, so the caller gets back the
        /// wrapper rather than a typed payload.
        /// </summary>
        RalvoBex.MN.Sdk.Client.ApiResponse<Object> DeleteStaffCohortAssociationByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// A non-generic Task mirrors the void plain form, and awaiting it surfaces completion and
        /// any exception the task holds.
        /// </summary>
        System.Threading.Tasks.Task DeleteStaffCohortAssociationByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<RalvoBex.MN.Sdk.Client.ApiResponse<Object>> DeleteStaffCohortAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// minChangeVersion and maxChangeVersion are both long?, so a positional call with the two
        /// swapped still compiles. Naming them, as in minChangeVersion: 100, maxChangeVersion: 200,
        /// keeps the order explicit. All six parameters default to null, so an unset value is null
        /// rather than 0 or false.
        /// </summary>
        List<TrackedChangesRalvoBexStaffCohortAssociationDelete> DeletesStaffCohortAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        RalvoBex.MN.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexStaffCohortAssociationDelete>> DeletesStaffCohortAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStaffCohortAssociationDelete>> DeletesStaffCohortAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBex.MN.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexStaffCohortAssociationDelete>>> DeletesStaffCohortAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes thirteen optional nullable parameters. cohortIdentifier, staffUniqueId, id and
        /// snapshotIdentifier share the string type, beginDate and endDate share DateTime?, and
        /// totalCount and studentRecordAccess share bool?. Reordering any of these here silently
        /// rebinds existing positional calls. A call such as GetStaffCohortAssociations(limit: 25,
        /// staffUniqueId: "S1") sets two values by name and leaves the other eleven null.
        /// </summary>
        List<RalvoBexStaffCohortAssociation> GetStaffCohortAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, string cohortIdentifier = null, int? educationOrganizationId = null, string staffUniqueId = null, DateTime? endDate = null, string id = null, bool? studentRecordAccess = null, string snapshotIdentifier = null);
        RalvoBex.MN.Sdk.Client.ApiResponse<List<RalvoBexStaffCohortAssociation>> GetStaffCohortAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, string cohortIdentifier = null, int? educationOrganizationId = null, string staffUniqueId = null, DateTime? endDate = null, string id = null, bool? studentRecordAccess = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<RalvoBexStaffCohortAssociation>> GetStaffCohortAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, string cohortIdentifier = null, int? educationOrganizationId = null, string staffUniqueId = null, DateTime? endDate = null, string id = null, bool? studentRecordAccess = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBex.MN.Sdk.Client.ApiResponse<List<RalvoBexStaffCohortAssociation>>> GetStaffCohortAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, string cohortIdentifier = null, int? educationOrganizationId = null, string staffUniqueId = null, DateTime? endDate = null, string id = null, bool? studentRecordAccess = null, string snapshotIdentifier = null);
        /// <summary>
        /// The name uses the plural Associations while the Delete, Post and Put names use the
        /// singular, and implementers must match each name exactly. Only id lacks a default.
        /// </summary>
        RalvoBexStaffCohortAssociation GetStaffCohortAssociationsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        RalvoBex.MN.Sdk.Client.ApiResponse<RalvoBexStaffCohortAssociation> GetStaffCohortAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexStaffCohortAssociation> GetStaffCohortAssociationsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBex.MN.Sdk.Client.ApiResponse<RalvoBexStaffCohortAssociation>> GetStaffCohortAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Same parameter list and order as DeletesStaffCohortAssociations, differing only in the
        /// element type of the returned list.
        /// </summary>
        List<TrackedChangesRalvoBexStaffCohortAssociationKeyChange> KeyChangesStaffCohortAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        RalvoBex.MN.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexStaffCohortAssociationKeyChange>> KeyChangesStaffCohortAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStaffCohortAssociationKeyChange>> KeyChangesStaffCohortAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBex.MN.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexStaffCohortAssociationKeyChange>>> KeyChangesStaffCohortAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes only the association object, with no separate id and no default, unlike Put.
        /// </summary>
        void PostStaffCohortAssociation(RalvoBexStaffCohortAssociation staffCohortAssociation);
        RalvoBex.MN.Sdk.Client.ApiResponse<Object> PostStaffCohortAssociationWithHttpInfo(RalvoBexStaffCohortAssociation staffCohortAssociation);
        System.Threading.Tasks.Task PostStaffCohortAssociationAsync(RalvoBexStaffCohortAssociation staffCohortAssociation);
        System.Threading.Tasks.Task<RalvoBex.MN.Sdk.Client.ApiResponse<Object>> PostStaffCohortAssociationAsyncWithHttpInfo(RalvoBexStaffCohortAssociation staffCohortAssociation);
        /// <summary>
        /// id and the body object are both required and passed separately; only ifMatch may be left
        /// out.
        /// </summary>
        void PutStaffCohortAssociation(string id, RalvoBexStaffCohortAssociation staffCohortAssociation, string ifMatch = null);
        RalvoBex.MN.Sdk.Client.ApiResponse<Object> PutStaffCohortAssociationWithHttpInfo(string id, RalvoBexStaffCohortAssociation staffCohortAssociation, string ifMatch = null);
        System.Threading.Tasks.Task PutStaffCohortAssociationAsync(string id, RalvoBexStaffCohortAssociation staffCohortAssociation, string ifMatch = null);
        System.Threading.Tasks.Task<RalvoBex.MN.Sdk.Client.ApiResponse<Object>> PutStaffCohortAssociationAsyncWithHttpInfo(string id, RalvoBexStaffCohortAssociation staffCohortAssociation, string ifMatch = null);
    }
}
