/*
 * Declares the client contract for student homeless program association records: delete one, list
 * deleted ones, query with filters, fetch one, create, and replace. Each of the six operations
 * comes in four forms: synchronous plain, synchronous WithHttpInfo returning an ApiResponse
 * wrapper, and the async Task version of each. Parameters are the same across a group of four,
 * which keeps the sync and async surfaces interchangeable. No shared state or required call order
 * is expressed here.
 */
using System;
using System.Collections.Generic;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v3.Models.Resources;

namespace DormeRel.Sdk.v3.Api.Resources
{
    /// <summary>
    /// Inherits IApiAccessor, so an implementation also satisfies that interface's members in
    /// addition to the twenty-four methods below.
    /// </summary>
    public interface IStudentHomelessProgramAssociationsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// The void form gives the caller no result beyond returning normally.
        /// DeleteStudentHomelessProgramAssociationByIdWithHttpInfo returns
        /// ApiResponse&lt;Object&gt; instead, for callers who need the wrapper.
        /// </summary>
        void DeleteStudentHomelessProgramAssociationById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteStudentHomelessProgramAssociationByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Lists DeletedResource items using only paging, change-version and snapshot parameters.
        /// Unlike GetStudentHomelessProgramAssociations, it has no totalCount or field filters.
        /// </summary>
        List<DeletedResource> DeletesStudentHomelessProgramAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<List<DeletedResource>> DeletesStudentHomelessProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Every parameter is nullable with a null default. For example, awaitingFosterCare can be
        /// left unset (null) or passed as true or false, and educationOrganizationId = null is not
        /// the same argument as 0. A call with no arguments supplies no filter at all.
        /// </summary>
        List<RalvoBexStudentHomelessProgramAssociation> GetStudentHomelessProgramAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string homelessPrimaryNighttimeResidenceDescriptor = null, bool? awaitingFosterCare = null, bool? homelessUnaccompaniedYouth = null, string snapshotIdentifier = null);
        /// <summary>
        /// Accepts exactly the parameters of the plain query. It returns
        /// ApiResponse&lt;List&lt;RalvoBexStudentHomelessProgramAssociation&gt;&gt; where the plain
        /// form returns the bare list.
        /// </summary>
        ApiResponse<List<RalvoBexStudentHomelessProgramAssociation>> GetStudentHomelessProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string homelessPrimaryNighttimeResidenceDescriptor = null, bool? awaitingFosterCare = null, bool? homelessUnaccompaniedYouth = null, string snapshotIdentifier = null);
        /// <summary>
        /// Single-record lookup keyed by the required id. The method name is plural (Associations)
        /// although it returns one RalvoBexStudentHomelessProgramAssociation.
        /// </summary>
        RalvoBexStudentHomelessProgramAssociation GetStudentHomelessProgramAssociationsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexStudentHomelessProgramAssociation> GetStudentHomelessProgramAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Creation takes only the model. Replacement below adds a separate id argument and an
        /// optional ifMatch, so the record's identity is passed alongside the body rather than read
        /// from it by this signature.
        /// </summary>
        void PostStudentHomelessProgramAssociation(RalvoBexStudentHomelessProgramAssociation studentHomelessProgramAssociation);
        ApiResponse<Object> PostStudentHomelessProgramAssociationWithHttpInfo(RalvoBexStudentHomelessProgramAssociation studentHomelessProgramAssociation);
        void PutStudentHomelessProgramAssociation(string id, RalvoBexStudentHomelessProgramAssociation studentHomelessProgramAssociation, string ifMatch = null);
        ApiResponse<Object> PutStudentHomelessProgramAssociationWithHttpInfo(string id, RalvoBexStudentHomelessProgramAssociation studentHomelessProgramAssociation, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// The asynchronous forms repeat the synchronous operations one for one. A plain Task
        /// finishes without a value, and the WithHttpInfo Tasks resolve to the same ApiResponse
        /// types as the synchronous methods.
        /// </summary>
        System.Threading.Tasks.Task DeleteStudentHomelessProgramAssociationByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteStudentHomelessProgramAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<DeletedResource>> DeletesStudentHomelessProgramAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<DeletedResource>>> DeletesStudentHomelessProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Same fifteen optional filters and defaults as the synchronous query, so code can move to
        /// async without touching its arguments.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexStudentHomelessProgramAssociation>> GetStudentHomelessProgramAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string homelessPrimaryNighttimeResidenceDescriptor = null, bool? awaitingFosterCare = null, bool? homelessUnaccompaniedYouth = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStudentHomelessProgramAssociation>>> GetStudentHomelessProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string homelessPrimaryNighttimeResidenceDescriptor = null, bool? awaitingFosterCare = null, bool? homelessUnaccompaniedYouth = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexStudentHomelessProgramAssociation> GetStudentHomelessProgramAssociationsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexStudentHomelessProgramAssociation>> GetStudentHomelessProgramAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostStudentHomelessProgramAssociationAsync(RalvoBexStudentHomelessProgramAssociation studentHomelessProgramAssociation);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostStudentHomelessProgramAssociationAsyncWithHttpInfo(RalvoBexStudentHomelessProgramAssociation studentHomelessProgramAssociation);
        /// <summary>
        /// Same required id and model as the synchronous Put. ifMatch remains optional.
        /// </summary>
        System.Threading.Tasks.Task PutStudentHomelessProgramAssociationAsync(string id, RalvoBexStudentHomelessProgramAssociation studentHomelessProgramAssociation, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutStudentHomelessProgramAssociationAsyncWithHttpInfo(string id, RalvoBexStudentHomelessProgramAssociation studentHomelessProgramAssociation, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
