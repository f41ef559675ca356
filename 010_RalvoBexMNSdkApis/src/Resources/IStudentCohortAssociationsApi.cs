/*
 * Declares the student cohort association operations for an implementing class: a delete by id, a
 * Deletes list, a filtered Get list, a Get by id, a KeyChanges list, a Post and a Put. The
 * synchronous region gives a plain and a WithHttpInfo form of each. The asynchronous region gives
 * a Task-returning counterpart to each synchronous member, so each operation has four members.
 * Inheriting IApiAccessor adds that interface's members to what an implementer must provide.
 */
using System;
using System.Collections.Generic;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Resources;

namespace RalvoBex.MN.Sdk.Apis.Resources
{
    /// <summary>
    /// The operations on studentCohortAssociations, each plain and WithHttpInfo, sync and async.
    /// </summary>
    public interface IStudentCohortAssociationsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Only id is required. Calls through this interface use its null default for ifMatch,
        /// whatever default the implementing class declares.
        /// </summary>
        void DeleteStudentCohortAssociationById (string id, string ifMatch = null);
        ApiResponse<Object> DeleteStudentCohortAssociationByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// All six parameters are nullable and default to null. The adjacent long? change-version
        /// bounds can be swapped positionally without a compile error, so callers should name them.
        /// </summary>
        List<TrackedChangesRalvoBexStudentCohortAssociationDelete> DeletesStudentCohortAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexStudentCohortAssociationDelete>> DeletesStudentCohortAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Twelve optional parameters. beginDate and endDate are both DateTime?, and
        /// cohortIdentifier, studentUniqueId, id and snapshotIdentifier are all strings, so moving
        /// any of them in this list rebinds positional callers without an error.
        /// GetStudentCohortAssociations(offset: 0, limit: 25) sets two values and leaves ten null.
        /// </summary>
        List<RalvoBexStudentCohortAssociation> GetStudentCohortAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, string cohortIdentifier = null, int? educationOrganizationId = null, string studentUniqueId = null, DateTime? endDate = null, string id = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexStudentCohortAssociation>> GetStudentCohortAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, string cohortIdentifier = null, int? educationOrganizationId = null, string studentUniqueId = null, DateTime? endDate = null, string id = null, string snapshotIdentifier = null);
        /// <summary>
        /// The name is plural while Delete, Post and Put use the singular, and implementers must
        /// match each exactly. ifNoneMatch precedes snapshotIdentifier.
        /// </summary>
        RalvoBexStudentCohortAssociation GetStudentCohortAssociationsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexStudentCohortAssociation> GetStudentCohortAssociationsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Mirrors the Deletes list's six parameters exactly; only the element type returned
        /// differs.
        /// </summary>
        List<TrackedChangesRalvoBexStudentCohortAssociationKeyChange> KeyChangesStudentCohortAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexStudentCohortAssociationKeyChange>> KeyChangesStudentCohortAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Requires the association object and takes no id.
        /// </summary>
        void PostStudentCohortAssociation (RalvoBexStudentCohortAssociation studentCohortAssociation);
        ApiResponse<Object> PostStudentCohortAssociationWithHttpInfo (RalvoBexStudentCohortAssociation studentCohortAssociation);
        /// <summary>
        /// id and the body are required and separate; only ifMatch may be omitted.
        /// </summary>
        void PutStudentCohortAssociation (string id, RalvoBexStudentCohortAssociation studentCohortAssociation, string ifMatch = null);
        ApiResponse<Object> PutStudentCohortAssociationWithHttpInfo (string id, RalvoBexStudentCohortAssociation studentCohortAssociation, string ifMatch = null);
        #endregion Synchronous Operations

        #region Asynchronous Operations
        /// <summary>
        /// Task is fully qualified because no using directive for System.Threading.Tasks is
        /// present. Async members keep the parameters and defaults of their synchronous
        /// counterparts.
        /// </summary>
        System.Threading.Tasks.Task DeleteStudentCohortAssociationByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteStudentCohortAssociationByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentCohortAssociationDelete>> DeletesStudentCohortAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentCohortAssociationDelete>>> DeletesStudentCohortAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Same twelve parameters and order as the synchronous Get, with the list returned through
        /// a Task.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexStudentCohortAssociation>> GetStudentCohortAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, string cohortIdentifier = null, int? educationOrganizationId = null, string studentUniqueId = null, DateTime? endDate = null, string id = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStudentCohortAssociation>>> GetStudentCohortAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, string cohortIdentifier = null, int? educationOrganizationId = null, string studentUniqueId = null, DateTime? endDate = null, string id = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexStudentCohortAssociation> GetStudentCohortAssociationsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexStudentCohortAssociation>> GetStudentCohortAssociationsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentCohortAssociationKeyChange>> KeyChangesStudentCohortAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentCohortAssociationKeyChange>>> KeyChangesStudentCohortAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostStudentCohortAssociationAsync (RalvoBexStudentCohortAssociation studentCohortAssociation);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostStudentCohortAssociationAsyncWithHttpInfo (RalvoBexStudentCohortAssociation studentCohortAssociation);
        System.Threading.Tasks.Task PutStudentCohortAssociationAsync (string id, RalvoBexStudentCohortAssociation studentCohortAssociation, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutStudentCohortAssociationAsyncWithHttpInfo (string id, RalvoBexStudentCohortAssociation studentCohortAssociation, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
