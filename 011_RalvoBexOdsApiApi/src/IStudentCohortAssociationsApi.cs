/*
 * Declares what a client for student cohort association records must implement: delete by id,
 * deleted-record listing, filtered query, fetch by id, create and replace. Every operation is
 * offered as a plain result and as that result inside ApiResponse. Each of those also has a
 * Task-returning async version, giving twenty-four methods in all. No state is declared, and every
 * optional argument is nullable and defaults to null.
 */
using System;
using System.Collections.Generic;
using RestSharp;
using RalvoBex.OdsApi.Client;
using RalvoBex.OdsApi.Model;

namespace RalvoBex.OdsApi.Api
{
    /// <summary>
    /// Also bound by IApiAccessor.
    /// </summary>
    public interface IStudentCohortAssociationsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Deletes one association by string id; ifMatch is optional.
        /// </summary>
        void DeleteStudentCohortAssociationById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteStudentCohortAssociationByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Deleted-record listing, taking only paging, a change-version range and
        /// snapshotIdentifier.
        /// </summary>
        System.Collections.Generic.List<DeletedResource> DeletesStudentCohortAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<System.Collections.Generic.List<DeletedResource>> DeletesStudentCohortAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Query with twelve nullable arguments. beginDate and endDate are both DateTime? filters.
        /// id appears here as a string filter, besides being the key of the by-id lookup below.
        /// </summary>
        System.Collections.Generic.List<RalvoBexStudentCohortAssociation> GetStudentCohortAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, string cohortIdentifier = null, int? educationOrganizationId = null, string studentUniqueId = null, DateTime? endDate = null, string id = null, string snapshotIdentifier = null);
        /// <summary>
        /// Same twelve arguments, with the list wrapped in ApiResponse.
        /// </summary>
        ApiResponse<System.Collections.Generic.List<RalvoBexStudentCohortAssociation>> GetStudentCohortAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, string cohortIdentifier = null, int? educationOrganizationId = null, string studentUniqueId = null, DateTime? endDate = null, string id = null, string snapshotIdentifier = null);
        /// <summary>
        /// Single association by string id, with optional ifNoneMatch and snapshotIdentifier.
        /// </summary>
        RalvoBexStudentCohortAssociation GetStudentCohortAssociationsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexStudentCohortAssociation> GetStudentCohortAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create from the model only, with no id.
        /// </summary>
        void PostStudentCohortAssociation(RalvoBexStudentCohortAssociation studentCohortAssociation);
        ApiResponse<Object> PostStudentCohortAssociationWithHttpInfo(RalvoBexStudentCohortAssociation studentCohortAssociation);
        /// <summary>
        /// Replace by id with the model and an optional ifMatch.
        /// </summary>
        void PutStudentCohortAssociation(string id, RalvoBexStudentCohortAssociation studentCohortAssociation, string ifMatch = null);
        ApiResponse<Object> PutStudentCohortAssociationWithHttpInfo(string id, RalvoBexStudentCohortAssociation studentCohortAssociation, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// The async versions keep each blocking signature's arguments and defaults.
        /// </summary>
        System.Threading.Tasks.Task DeleteStudentCohortAssociationByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteStudentCohortAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<DeletedResource>> DeletesStudentCohortAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<DeletedResource>>> DeletesStudentCohortAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Async query; the twelve arguments follow GetStudentCohortAssociations in order.
        /// </summary>
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBexStudentCohortAssociation>> GetStudentCohortAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, string cohortIdentifier = null, int? educationOrganizationId = null, string studentUniqueId = null, DateTime? endDate = null, string id = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<RalvoBexStudentCohortAssociation>>> GetStudentCohortAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, string cohortIdentifier = null, int? educationOrganizationId = null, string studentUniqueId = null, DateTime? endDate = null, string id = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexStudentCohortAssociation> GetStudentCohortAssociationsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexStudentCohortAssociation>> GetStudentCohortAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Bare Task for the void create.
        /// </summary>
        System.Threading.Tasks.Task PostStudentCohortAssociationAsync(RalvoBexStudentCohortAssociation studentCohortAssociation);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostStudentCohortAssociationAsyncWithHttpInfo(RalvoBexStudentCohortAssociation studentCohortAssociation);
        System.Threading.Tasks.Task PutStudentCohortAssociationAsync(string id, RalvoBexStudentCohortAssociation studentCohortAssociation, string ifMatch = null);
        /// <summary>
        /// Async replace returning Task&lt;ApiResponse&lt;Object&gt;&gt;.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutStudentCohortAssociationAsyncWithHttpInfo(string id, RalvoBexStudentCohortAssociation studentCohortAssociation, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
