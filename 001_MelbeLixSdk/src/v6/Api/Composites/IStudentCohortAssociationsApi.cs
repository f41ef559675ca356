/*
 * Declares the client contract for student cohort associations, with the same shape as the class
 * group contract. Seven operations each appear as a plain synchronous call, a synchronous
 * WithHttpInfo call returning ApiResponse, and async versions of both. The models are
 * RalvoBexStudentCohortAssociation and its TrackedChanges Delete and KeyChange record types.
 * Optional parameters are nullable and default to null.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// Extends IApiAccessor and declares 28 members, 14 synchronous followed by 14 async, paired
    /// one to one by name.
    /// </summary>
    public interface IStudentCohortAssociationsApi : IApiAccessor
    {
        /// <summary>
        /// Delete by id takes a required id and an optional ifMatch. Only the WithHttpInfo variant
        /// returns a value, ApiResponse&lt;Object&gt;, since the plain variant is void.
        /// </summary>
        void DeleteStudentCohortAssociationById (string id, string ifMatch = null);
        ApiResponse<Object> DeleteStudentCohortAssociationByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Lists TrackedChangesRalvoBexStudentCohortAssociationDelete records using the shared
        /// six-parameter set: offset, limit, the two long change-version bounds, totalCount and
        /// snapshotIdentifier.
        /// </summary>
        List<TrackedChangesRalvoBexStudentCohortAssociationDelete> DeletesStudentCohortAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexStudentCohortAssociationDelete>> DeletesStudentCohortAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The cohort list query has twelve parameters: the five shared paging and change-version
        /// ones, then beginDate, cohortIdentifier, educationOrganizationId, studentUniqueId,
        /// endDate and id, and finally snapshotIdentifier. This is a shorter filter set than the
        /// class group query.
        /// </summary>
        List<RalvoBexStudentCohortAssociation> GetStudentCohortAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, string cohortIdentifier = null, int? educationOrganizationId = null, string studentUniqueId = null, DateTime? endDate = null, string id = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexStudentCohortAssociation>> GetStudentCohortAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, string cohortIdentifier = null, int? educationOrganizationId = null, string studentUniqueId = null, DateTime? endDate = null, string id = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns a single RalvoBexStudentCohortAssociation for a required id, with optional
        /// ifNoneMatch and snapshotIdentifier strings.
        /// </summary>
        RalvoBexStudentCohortAssociation GetStudentCohortAssociationsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexStudentCohortAssociation> GetStudentCohortAssociationsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Shares its parameter list with the Deletes operation but yields
        /// TrackedChangesRalvoBexStudentCohortAssociationKeyChange elements.
        /// </summary>
        List<TrackedChangesRalvoBexStudentCohortAssociationKeyChange> KeyChangesStudentCohortAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexStudentCohortAssociationKeyChange>> KeyChangesStudentCohortAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Post accepts only the model; Put below requires an id string in addition to the model
        /// and accepts an optional ifMatch.
        /// </summary>
        void PostStudentCohortAssociation (RalvoBexStudentCohortAssociation studentCohortAssociation);
        ApiResponse<Object> PostStudentCohortAssociationWithHttpInfo (RalvoBexStudentCohortAssociation studentCohortAssociation);
        void PutStudentCohortAssociation (string id, RalvoBexStudentCohortAssociation studentCohortAssociation, string ifMatch = null);
        ApiResponse<Object> PutStudentCohortAssociationWithHttpInfo (string id, RalvoBexStudentCohortAssociation studentCohortAssociation, string ifMatch = null);

        /// <summary>
        /// The async half repeats every synchronous signature, wrapping each return type in Task,
        /// or using a plain Task where the synchronous form is void.
        /// </summary>
        Task DeleteStudentCohortAssociationByIdAsync (string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteStudentCohortAssociationByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        Task<List<TrackedChangesRalvoBexStudentCohortAssociationDelete>> DeletesStudentCohortAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexStudentCohortAssociationDelete>>> DeletesStudentCohortAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Any filter added to the cohort list query must be added to this signature, its
        /// WithHttpInfo twin and both synchronous forms, in the same position in all four.
        /// </summary>
        Task<List<RalvoBexStudentCohortAssociation>> GetStudentCohortAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, string cohortIdentifier = null, int? educationOrganizationId = null, string studentUniqueId = null, DateTime? endDate = null, string id = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexStudentCohortAssociation>>> GetStudentCohortAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, string cohortIdentifier = null, int? educationOrganizationId = null, string studentUniqueId = null, DateTime? endDate = null, string id = null, string snapshotIdentifier = null);
        Task<RalvoBexStudentCohortAssociation> GetStudentCohortAssociationsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexStudentCohortAssociation>> GetStudentCohortAssociationsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<List<TrackedChangesRalvoBexStudentCohortAssociationKeyChange>> KeyChangesStudentCohortAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexStudentCohortAssociationKeyChange>>> KeyChangesStudentCohortAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Both async Post forms take only the model; the plain one returns Task and the
        /// WithHttpInfo one returns Task&lt;ApiResponse&lt;Object&gt;&gt;.
        /// </summary>
        Task PostStudentCohortAssociationAsync (RalvoBexStudentCohortAssociation studentCohortAssociation);
        Task<ApiResponse<Object>> PostStudentCohortAssociationAsyncWithHttpInfo (RalvoBexStudentCohortAssociation studentCohortAssociation);
        Task PutStudentCohortAssociationAsync (string id, RalvoBexStudentCohortAssociation studentCohortAssociation, string ifMatch = null);
        Task<ApiResponse<Object>> PutStudentCohortAssociationAsyncWithHttpInfo (string id, RalvoBexStudentCohortAssociation studentCohortAssociation, string ifMatch = null);
    }
}
