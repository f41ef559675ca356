/*
 * Declares a client contract for RalvoBexStaffCohortAssociation records: delete by id, list
 * DeletedResource entries, list associations with filters, fetch by id, post and put. Each
 * operation is offered both synchronously and as a Task-returning async method. In each case there
 * is a plain call that returns the payload or nothing, and a WithHttpInfo call that returns it
 * inside ApiResponse. Parameter lists match between the sync and async forms, and the interface
 * declares no shared state or required call order.
 */
namespace RalvoBex.OdsApi.Api
{
    using System;
    using RalvoBex.OdsApi.Client;
    using RalvoBex.OdsApi.Model;
    /// <summary>
    /// Extending IApiAccessor means implementations also carry that interface's members.
    /// </summary>
    public interface IStaffCohortAssociationsApi : IApiAccessor
    {
        /// <summary>
        /// ifMatch is optional, and because its default is null, an implementation cannot
        /// distinguish an omitted value from an explicit null.
        /// </summary>
        void DeleteStaffCohortAssociationById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteStaffCohortAssociationByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Accepts only offset, limit, the long? change-version bounds and snapshotIdentifier; none
        /// of the association filters below applies.
        /// </summary>
        System.Collections.Generic.List<DeletedResource> DeletesStaffCohortAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<System.Collections.Generic.List<DeletedResource>> DeletesStaffCohortAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes thirteen optional parameters, including two bool? ones, totalCount and
        /// studentRecordAccess, which sit far apart by position; named arguments make clear which
        /// one is set. A bool? has three states: GetStaffCohortAssociations(studentRecordAccess:
        /// false) passes false, which differs from leaving it null. beginDate and endDate are
        /// DateTime?, educationOrganizationId is int?, and cohortIdentifier and staffUniqueId are
        /// strings.
        /// </summary>
        System.Collections.Generic.List<RalvoBexStaffCohortAssociation> GetStaffCohortAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, System.DateTime? beginDate = null, string cohortIdentifier = null, int? educationOrganizationId = null, string staffUniqueId = null, System.DateTime? endDate = null, string id = null, bool? studentRecordAccess = null, string snapshotIdentifier = null);
        ApiResponse<System.Collections.Generic.List<RalvoBexStaffCohortAssociation>> GetStaffCohortAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, System.DateTime? beginDate = null, string cohortIdentifier = null, int? educationOrganizationId = null, string staffUniqueId = null, System.DateTime? endDate = null, string id = null, bool? studentRecordAccess = null, string snapshotIdentifier = null);
        /// <summary>
        /// Fetches one association by its string id; the id filter on the list call above is a
        /// separate, optional string parameter.
        /// </summary>
        RalvoBexStaffCohortAssociation GetStaffCohortAssociationsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexStaffCohortAssociation> GetStaffCohortAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        void PostStaffCohortAssociation(RalvoBexStaffCohortAssociation staffCohortAssociation);
        ApiResponse<Object> PostStaffCohortAssociationWithHttpInfo(RalvoBexStaffCohortAssociation staffCohortAssociation);
        /// <summary>
        /// Put takes the id separately from the body and adds an optional ifMatch, while Post,
        /// above, takes the body alone.
        /// </summary>
        void PutStaffCohortAssociation(string id, RalvoBexStaffCohortAssociation staffCohortAssociation, string ifMatch = null);
        ApiResponse<Object> PutStaffCohortAssociationWithHttpInfo(string id, RalvoBexStaffCohortAssociation staffCohortAssociation, string ifMatch = null);
        /// <summary>
        /// Async members repeat the sync parameter lists exactly and accept no CancellationToken,
        /// so callers cannot cancel through this interface.
        /// </summary>
        System.Threading.Tasks.Task DeleteStaffCohortAssociationByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteStaffCohortAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<DeletedResource>> DeletesStaffCohortAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<DeletedResource>>> DeletesStaffCohortAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBexStaffCohortAssociation>> GetStaffCohortAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, System.DateTime? beginDate = null, string cohortIdentifier = null, int? educationOrganizationId = null, string staffUniqueId = null, System.DateTime? endDate = null, string id = null, bool? studentRecordAccess = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<RalvoBexStaffCohortAssociation>>> GetStaffCohortAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, System.DateTime? beginDate = null, string cohortIdentifier = null, int? educationOrganizationId = null, string staffUniqueId = null, System.DateTime? endDate = null, string id = null, bool? studentRecordAccess = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexStaffCohortAssociation> GetStaffCohortAssociationsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexStaffCohortAssociation>> GetStaffCohortAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostStaffCohortAssociationAsync(RalvoBexStaffCohortAssociation staffCohortAssociation);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostStaffCohortAssociationAsyncWithHttpInfo(RalvoBexStaffCohortAssociation staffCohortAssociation);
        System.Threading.Tasks.Task PutStaffCohortAssociationAsync(string id, RalvoBexStaffCohortAssociation staffCohortAssociation, string ifMatch = null);
        /// <summary>
        /// Like the other payload-less operations, the async put's WithHttpInfo form completes with
        /// ApiResponse&lt;Object&gt;, and its plain form completes with no value.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutStaffCohortAssociationAsyncWithHttpInfo(string id, RalvoBexStaffCohortAssociation staffCohortAssociation, string ifMatch = null);
    }
}
