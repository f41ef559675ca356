/*
 * Declares the staff cohort association client contract and extends IApiAccessor. There are seven
 * operations: a by-id delete, a list of tracked deletions, a filtered query, a by-id read, a list
 * of key changes, a post and a put. Each appears twice in synchronous form, once returning the
 * payload and once returning it inside ApiResponse, and then all 14 appear again returning Task.
 * Every optional argument is nullable with a null default, so callers can pass only what they need
 * by name.
 */
using System;
using System.Threading.Tasks;
using MelbeLix.Sdk.v6.Models.Resources;
using MelbeLix.Sdk.Client;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;

namespace MelbeLix.Sdk.v6.Api.Resources
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IStaffCohortAssociationsApi : IApiAccessor
    {
        /// <summary>
        /// id is the one required argument. The optional ifMatch appears on delete and put but not
        /// on post.
        /// </summary>
        void DeleteStaffCohortAssociationById(string id, string ifMatch = null);
        ApiResponse<object> DeleteStaffCohortAssociationByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// All six arguments are optional and nullable: offset and limit are int?, the
        /// change-version bounds are long? and so can hold values beyond int range, totalCount is
        /// bool?, and snapshotIdentifier is a string.
        /// </summary>
        List<TrackedChangesRalvoBexStaffCohortAssociationDelete> DeletesStaffCohortAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexStaffCohortAssociationDelete>> DeletesStaffCohortAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes thirteen optional arguments. Besides the shared paging and change-version ones, it
        /// filters on two DateTime? values (beginDate, endDate), an int? educationOrganizationId, a
        /// bool? studentRecordAccess and three strings. beginDate and endDate share a type, so
        /// swapping them positionally compiles without error.
        /// GetStaffCohortAssociations(educationOrganizationId: 7, studentRecordAccess: true) leaves
        /// the other eleven arguments null.
        /// </summary>
        List<RalvoBexStaffCohortAssociation> GetStaffCohortAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, string cohortIdentifier = null, int? educationOrganizationId = null, string staffUniqueId = null, DateTime? endDate = null, string id = null, bool? studentRecordAccess = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexStaffCohortAssociation>> GetStaffCohortAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, string cohortIdentifier = null, int? educationOrganizationId = null, string staffUniqueId = null, DateTime? endDate = null, string id = null, bool? studentRecordAccess = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns one RalvoBexStaffCohortAssociation instead of a list. ifNoneMatch and
        /// snapshotIdentifier both default to null.
        /// </summary>
        RalvoBexStaffCohortAssociation GetStaffCohortAssociationsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexStaffCohortAssociation> GetStaffCohortAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Shares the six-argument list of the Deletes call; only the element type of the returned
        /// list differs.
        /// </summary>
        List<TrackedChangesRalvoBexStaffCohortAssociationKeyChange> KeyChangesStaffCohortAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexStaffCohortAssociationKeyChange>> KeyChangesStaffCohortAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes no id and no ifMatch; the record itself is the only input.
        /// </summary>
        void PostStaffCohortAssociation(RalvoBexStaffCohortAssociation staffCohortAssociation);
        ApiResponse<object> PostStaffCohortAssociationWithHttpInfo(RalvoBexStaffCohortAssociation staffCohortAssociation);
        /// <summary>
        /// Needs both the id and the full record, while ifMatch is optional and defaults to null.
        /// </summary>
        void PutStaffCohortAssociation(string id, RalvoBexStaffCohortAssociation staffCohortAssociation, string ifMatch = null);
        ApiResponse<object> PutStaffCohortAssociationWithHttpInfo(string id, RalvoBexStaffCohortAssociation staffCohortAssociation, string ifMatch = null);
        Task DeleteStaffCohortAssociationByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<object>> DeleteStaffCohortAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<TrackedChangesRalvoBexStaffCohortAssociationDelete>> DeletesStaffCohortAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexStaffCohortAssociationDelete>>> DeletesStaffCohortAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Repeats all thirteen parameters in the same order as the synchronous query, so
        /// positional arguments map identically between the two.
        /// </summary>
        Task<List<RalvoBexStaffCohortAssociation>> GetStaffCohortAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, string cohortIdentifier = null, int? educationOrganizationId = null, string staffUniqueId = null, DateTime? endDate = null, string id = null, bool? studentRecordAccess = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexStaffCohortAssociation>>> GetStaffCohortAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, string cohortIdentifier = null, int? educationOrganizationId = null, string staffUniqueId = null, DateTime? endDate = null, string id = null, bool? studentRecordAccess = null, string snapshotIdentifier = null);
        Task<RalvoBexStaffCohortAssociation> GetStaffCohortAssociationsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexStaffCohortAssociation>> GetStaffCohortAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<List<TrackedChangesRalvoBexStaffCohortAssociationKeyChange>> KeyChangesStaffCohortAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexStaffCohortAssociationKeyChange>>> KeyChangesStaffCohortAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task PostStaffCohortAssociationAsync(RalvoBexStaffCohortAssociation staffCohortAssociation);
        Task<ApiResponse<object>> PostStaffCohortAssociationAsyncWithHttpInfo(RalvoBexStaffCohortAssociation staffCohortAssociation);
        /// <summary>
        /// Like every async variant, its parameters match its synchronous twin exactly. This one
        /// returns a bare Task, while the WithHttpInfo form below returns
        /// Task&lt;ApiResponse&lt;object&gt;&gt;.
        /// </summary>
        Task PutStaffCohortAssociationAsync(string id, RalvoBexStaffCohortAssociation staffCohortAssociation, string ifMatch = null);
        Task<ApiResponse<object>> PutStaffCohortAssociationAsyncWithHttpInfo(string id, RalvoBexStaffCohortAssociation staffCohortAssociation, string ifMatch = null);
    }
}
