/*
 * Declares the client contract for student homeless program association records. It has the same
 * operation set as the other resource interfaces: delete by id, list deletions, filtered query,
 * read by id, create and replace. Each operation appears as a plain sync method, a sync
 * WithHttpInfo method returning ApiResponse, and the async counterparts of both. Apart from the
 * required id or model, every parameter is nullable and defaults to null.
 */
using System;
using System.Collections.Generic;
using RestSharp;

using RalvoBex.OdsApi.Client;
using RalvoBex.OdsApi.Model;

namespace RalvoBex.OdsApi.Api
{
    /// <summary>
    /// Extends IApiAccessor, so implementers must satisfy that contract too. Any member added here
    /// must be added to every implementing class.
    /// </summary>
    public interface IStudentHomelessProgramAssociationsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Only id is required; ifMatch is optional. The void return gives the caller no response
        /// data, which the WithHttpInfo form below provides.
        /// </summary>
        void DeleteStudentHomelessProgramAssociationById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteStudentHomelessProgramAssociationByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Paging uses nullable int offset and limit; the change-version window uses two adjacent
        /// long? values. Because those two share a type, swapping them in a positional call still
        /// compiles.
        /// </summary>
        List<DeletedResource> DeletesStudentHomelessProgramAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<List<DeletedResource>> DeletesStudentHomelessProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Fifteen optional parameters. educationOrganizationId and programEducationOrganizationId
        /// are adjacent int? values, so a positional swap compiles silently. awaitingFosterCare and
        /// homelessUnaccompaniedYouth are nullable bools, and so is totalCount. For these flags
        /// false is an explicit value distinct from the null default, so a caller who wants to
        /// leave a flag out must pass null, not false.
        /// </summary>
        List<RalvoBexStudentHomelessProgramAssociation> GetStudentHomelessProgramAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string homelessPrimaryNighttimeResidenceDescriptor = null, bool? awaitingFosterCare = null, bool? homelessUnaccompaniedYouth = null, string snapshotIdentifier = null);
        /// <summary>
        /// Shares its exact parameter list with the plain query and both async query forms. Keep
        /// all four in step, or positional calls will bind differently across variants.
        /// </summary>
        ApiResponse<List<RalvoBexStudentHomelessProgramAssociation>> GetStudentHomelessProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string homelessPrimaryNighttimeResidenceDescriptor = null, bool? awaitingFosterCare = null, bool? homelessUnaccompaniedYouth = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes the record id as a string. ifNoneMatch and snapshotIdentifier default to null and
        /// can be omitted.
        /// </summary>
        RalvoBexStudentHomelessProgramAssociation GetStudentHomelessProgramAssociationsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexStudentHomelessProgramAssociation> GetStudentHomelessProgramAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create passes only the model; no id argument exists here.
        /// </summary>
        void PostStudentHomelessProgramAssociation(RalvoBexStudentHomelessProgramAssociation studentHomelessProgramAssociation);
        ApiResponse<Object> PostStudentHomelessProgramAssociationWithHttpInfo(RalvoBexStudentHomelessProgramAssociation studentHomelessProgramAssociation);
        /// <summary>
        /// Replace passes the id and the model as separate arguments, followed by an optional
        /// ifMatch.
        /// </summary>
        void PutStudentHomelessProgramAssociation(string id, RalvoBexStudentHomelessProgramAssociation studentHomelessProgramAssociation, string ifMatch = null);
        ApiResponse<Object> PutStudentHomelessProgramAssociationWithHttpInfo(string id, RalvoBexStudentHomelessProgramAssociation studentHomelessProgramAssociation, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// Each async method matches a synchronous one by name plus an Async suffix. Void becomes
        /// Task and T becomes Task&lt;T&gt;.
        /// </summary>
        System.Threading.Tasks.Task DeleteStudentHomelessProgramAssociationByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteStudentHomelessProgramAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<DeletedResource>> DeletesStudentHomelessProgramAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<DeletedResource>>> DeletesStudentHomelessProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Same fifteen-parameter list as the synchronous query, in the same order.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexStudentHomelessProgramAssociation>> GetStudentHomelessProgramAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string homelessPrimaryNighttimeResidenceDescriptor = null, bool? awaitingFosterCare = null, bool? homelessUnaccompaniedYouth = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStudentHomelessProgramAssociation>>> GetStudentHomelessProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string homelessPrimaryNighttimeResidenceDescriptor = null, bool? awaitingFosterCare = null, bool? homelessUnaccompaniedYouth = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexStudentHomelessProgramAssociation> GetStudentHomelessProgramAssociationsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexStudentHomelessProgramAssociation>> GetStudentHomelessProgramAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostStudentHomelessProgramAssociationAsync(RalvoBexStudentHomelessProgramAssociation studentHomelessProgramAssociation);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostStudentHomelessProgramAssociationAsyncWithHttpInfo(RalvoBexStudentHomelessProgramAssociation studentHomelessProgramAssociation);
        System.Threading.Tasks.Task PutStudentHomelessProgramAssociationAsync(string id, RalvoBexStudentHomelessProgramAssociation studentHomelessProgramAssociation, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutStudentHomelessProgramAssociationAsyncWithHttpInfo(string id, RalvoBexStudentHomelessProgramAssociation studentHomelessProgramAssociation, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
