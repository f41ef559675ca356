/*
 * Declares the client contract for student intervention association records. It covers delete by
 * id, a deleted-records listing, a filtered query, lookup by id, create and replace. Each of the
 * six operations is declared four times: synchronous with a bare result, synchronous WithHttpInfo
 * wrapped in ApiResponse, and an async Task version of both. Corresponding forms take identical
 * parameter lists. The interface carries no state and imposes no call order.
 */
using System;
using System.Collections.Generic;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v3.Models.Resources;

namespace DormeRel.Sdk.v3.Api.Resources
{
    /// <summary>
    /// Adds the six operations to IApiAccessor, so implementers must provide both that interface's
    /// members and all twenty-four methods here.
    /// </summary>
    public interface IStudentInterventionAssociationsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Needs only id; ifMatch defaults to null. The void result means callers who need the
        /// ApiResponse wrapper must use DeleteStudentInterventionAssociationByIdWithHttpInfo.
        /// </summary>
        void DeleteStudentInterventionAssociationById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteStudentInterventionAssociationByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Returns DeletedResource items. Its filters are limited to offset, limit,
        /// minChangeVersion, maxChangeVersion and snapshotIdentifier, so none of the field filters
        /// of the main query apply.
        /// </summary>
        List<DeletedResource> DeletesStudentInterventionAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<List<DeletedResource>> DeletesStudentInterventionAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Fourteen optional parameters, all nullable with null defaults. For example, dosage is
        /// int?, so omitting it differs from passing dosage: 0, and cohortEducationOrganizationId
        /// is likewise separate from educationOrganizationId.
        /// </summary>
        List<RalvoBexStudentInterventionAssociation> GetStudentInterventionAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationId = null, string interventionIdentificationCode = null, string studentUniqueId = null, string cohortIdentifier = null, int? cohortEducationOrganizationId = null, string diagnosticStatement = null, int? dosage = null, string id = null, string snapshotIdentifier = null);
        /// <summary>
        /// Same arguments as GetStudentInterventionAssociations. The list comes back inside
        /// ApiResponse&lt;List&lt;RalvoBexStudentInterventionAssociation&gt;&gt;.
        /// </summary>
        ApiResponse<List<RalvoBexStudentInterventionAssociation>> GetStudentInterventionAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationId = null, string interventionIdentificationCode = null, string studentUniqueId = null, string cohortIdentifier = null, int? cohortEducationOrganizationId = null, string diagnosticStatement = null, int? dosage = null, string id = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns one RalvoBexStudentInterventionAssociation for the required id despite the
        /// plural name. ifNoneMatch and snapshotIdentifier may be left null.
        /// </summary>
        RalvoBexStudentInterventionAssociation GetStudentInterventionAssociationsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexStudentInterventionAssociation> GetStudentInterventionAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Post takes the model alone. Put below requires an id argument as well as the model, plus
        /// an optional ifMatch.
        /// </summary>
        void PostStudentInterventionAssociation(RalvoBexStudentInterventionAssociation studentInterventionAssociation);
        ApiResponse<Object> PostStudentInterventionAssociationWithHttpInfo(RalvoBexStudentInterventionAssociation studentInterventionAssociation);
        void PutStudentInterventionAssociation(string id, RalvoBexStudentInterventionAssociation studentInterventionAssociation, string ifMatch = null);
        ApiResponse<Object> PutStudentInterventionAssociationWithHttpInfo(string id, RalvoBexStudentInterventionAssociation studentInterventionAssociation, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// The async half mirrors the synchronous half method for method. The bare Task forms yield
        /// no value, and the WithHttpInfo Tasks yield the matching ApiResponse type.
        /// </summary>
        System.Threading.Tasks.Task DeleteStudentInterventionAssociationByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteStudentInterventionAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<DeletedResource>> DeletesStudentInterventionAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<DeletedResource>>> DeletesStudentInterventionAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Identical filter list and defaults to the synchronous query.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexStudentInterventionAssociation>> GetStudentInterventionAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationId = null, string interventionIdentificationCode = null, string studentUniqueId = null, string cohortIdentifier = null, int? cohortEducationOrganizationId = null, string diagnosticStatement = null, int? dosage = null, string id = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStudentInterventionAssociation>>> GetStudentInterventionAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationId = null, string interventionIdentificationCode = null, string studentUniqueId = null, string cohortIdentifier = null, int? cohortEducationOrganizationId = null, string diagnosticStatement = null, int? dosage = null, string id = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexStudentInterventionAssociation> GetStudentInterventionAssociationsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexStudentInterventionAssociation>> GetStudentInterventionAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostStudentInterventionAssociationAsync(RalvoBexStudentInterventionAssociation studentInterventionAssociation);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostStudentInterventionAssociationAsyncWithHttpInfo(RalvoBexStudentInterventionAssociation studentInterventionAssociation);
        System.Threading.Tasks.Task PutStudentInterventionAssociationAsync(string id, RalvoBexStudentInterventionAssociation studentInterventionAssociation, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutStudentInterventionAssociationAsyncWithHttpInfo(string id, RalvoBexStudentInterventionAssociation studentInterventionAssociation, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
