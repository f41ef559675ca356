/*
 * Declares the operations a client must provide for student CTE program association records:
 * delete by id, list deleted records, filtered query, fetch by id, create and replace. Each comes
 * as a blocking call returning the bare result and as a blocking WithHttpInfo call returning it
 * inside ApiResponse. Both also have Task-returning async copies. The contract stores nothing; all
 * input is passed per call, and every optional argument defaults to null.
 */
using System;
using System.Collections.Generic;
using RestSharp;
using RalvoBex.OdsApi.Client;
using RalvoBex.OdsApi.Model;

namespace RalvoBex.OdsApi.Api
{
    /// <summary>
    /// Any implementer must satisfy IApiAccessor in addition to these twenty-four methods.
    /// </summary>
    public interface IStudentCTEProgramAssociationsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Deletes one association given its string id; ifMatch is optional and nothing is
        /// returned.
        /// </summary>
        void DeleteStudentCTEProgramAssociationById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteStudentCTEProgramAssociationByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Lists DeletedResource entries, narrowed only by paging, a minChangeVersion to
        /// maxChangeVersion range and snapshotIdentifier.
        /// </summary>
        System.Collections.Generic.List<DeletedResource> DeletesStudentCTEProgramAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<System.Collections.Generic.List<DeletedResource>> DeletesStudentCTEProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Filtered query with fifteen nullable arguments. nonTraditionalGenderStatus and
        /// privateCTEProgram are bool?, so the null default is distinct from an explicit false.
        /// educationOrganizationId and programEducationOrganizationId are separate int? filters.
        /// Unlike the assessment query, there is no id argument.
        /// </summary>
        System.Collections.Generic.List<RalvoBexStudentCTEProgramAssociation> GetStudentCTEProgramAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string technicalSkillsAssessmentDescriptor = null, bool? nonTraditionalGenderStatus = null, bool? privateCTEProgram = null, string snapshotIdentifier = null);
        /// <summary>
        /// Same fifteen arguments in the same order, returning the list inside ApiResponse; edit
        /// both signatures together.
        /// </summary>
        ApiResponse<System.Collections.Generic.List<RalvoBexStudentCTEProgramAssociation>> GetStudentCTEProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string technicalSkillsAssessmentDescriptor = null, bool? nonTraditionalGenderStatus = null, bool? privateCTEProgram = null, string snapshotIdentifier = null);
        /// <summary>
        /// Single association by string id; ifNoneMatch and snapshotIdentifier may stay null.
        /// </summary>
        RalvoBexStudentCTEProgramAssociation GetStudentCTEProgramAssociationsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexStudentCTEProgramAssociation> GetStudentCTEProgramAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create takes only the model, with no id or ifMatch.
        /// </summary>
        void PostStudentCTEProgramAssociation(RalvoBexStudentCTEProgramAssociation studentCTEProgramAssociation);
        ApiResponse<Object> PostStudentCTEProgramAssociationWithHttpInfo(RalvoBexStudentCTEProgramAssociation studentCTEProgramAssociation);
        /// <summary>
        /// Replace takes id, model and an optional ifMatch, in that order.
        /// </summary>
        void PutStudentCTEProgramAssociation(string id, RalvoBexStudentCTEProgramAssociation studentCTEProgramAssociation, string ifMatch = null);
        ApiResponse<Object> PutStudentCTEProgramAssociationWithHttpInfo(string id, RalvoBexStudentCTEProgramAssociation studentCTEProgramAssociation, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// Each async method keeps its synchronous twin's arguments and defaults, returning the
        /// result type inside Task, or a bare Task where the twin is void.
        /// </summary>
        System.Threading.Tasks.Task DeleteStudentCTEProgramAssociationByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteStudentCTEProgramAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<DeletedResource>> DeletesStudentCTEProgramAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<DeletedResource>>> DeletesStudentCTEProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Async query whose fifteen arguments match GetStudentCTEProgramAssociations position for
        /// position.
        /// </summary>
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBexStudentCTEProgramAssociation>> GetStudentCTEProgramAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string technicalSkillsAssessmentDescriptor = null, bool? nonTraditionalGenderStatus = null, bool? privateCTEProgram = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<RalvoBexStudentCTEProgramAssociation>>> GetStudentCTEProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string technicalSkillsAssessmentDescriptor = null, bool? nonTraditionalGenderStatus = null, bool? privateCTEProgram = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexStudentCTEProgramAssociation> GetStudentCTEProgramAssociationsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Awaiting yields the single association inside ApiResponse.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexStudentCTEProgramAssociation>> GetStudentCTEProgramAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostStudentCTEProgramAssociationAsync(RalvoBexStudentCTEProgramAssociation studentCTEProgramAssociation);
        /// <summary>
        /// Returns Task&lt;ApiResponse&lt;Object&gt;&gt;, as the blocking create with ApiResponse
        /// returns ApiResponse&lt;Object&gt;.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> PostStudentCTEProgramAssociationAsyncWithHttpInfo(RalvoBexStudentCTEProgramAssociation studentCTEProgramAssociation);
        System.Threading.Tasks.Task PutStudentCTEProgramAssociationAsync(string id, RalvoBexStudentCTEProgramAssociation studentCTEProgramAssociation, string ifMatch = null);
        /// <summary>
        /// Async replace with ApiResponse, taking the same id, model and ifMatch as
        /// PutStudentCTEProgramAssociation.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutStudentCTEProgramAssociationAsyncWithHttpInfo(string id, RalvoBexStudentCTEProgramAssociation studentCTEProgramAssociation, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
