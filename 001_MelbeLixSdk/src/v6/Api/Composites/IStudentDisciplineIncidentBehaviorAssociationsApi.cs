/*
 * Declares the client contract for the behavior association resource, with the same shape as the
 * discipline incident association interface: blocking and Task-returning twins, each in a plain
 * form and a WithHttpInfo form that wraps its result in ApiResponse. Delete, Put, Post,
 * single-item Get and the two tracked-change queries take the same arguments as their counterparts
 * there. Only the filtering list query differs in its parameters, and its models and
 * tracked-change types are distinct classes.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// Any implementing class must provide all 28 members here plus those inherited from
    /// IApiAccessor; a class implementing both association interfaces needs every member name to
    /// differ, which the resource name in each method provides.
    /// </summary>
    public interface IStudentDisciplineIncidentBehaviorAssociationsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// id is required and ifMatch is optional with a null default; this form returns nothing.
        /// </summary>
        void DeleteStudentDisciplineIncidentBehaviorAssociationById (string id, string ifMatch = null);
        /// <summary>
        /// Yields ApiResponse&lt;Object&gt; for the same call because there is no typed body to
        /// carry.
        /// </summary>
        ApiResponse<Object> DeleteStudentDisciplineIncidentBehaviorAssociationByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// offset, limit, minChangeVersion, maxChangeVersion, totalCount and snapshotIdentifier all
        /// default to null, so a caller can pass none of them; the nullable value types let an
        /// unset value differ from 0 or false.
        /// </summary>
        List<TrackedChangesRalvoBexStudentDisciplineIncidentBehaviorAssociationDelete> DeletesStudentDisciplineIncidentBehaviorAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexStudentDisciplineIncidentBehaviorAssociationDelete>> DeletesStudentDisciplineIncidentBehaviorAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Twelve optional parameters: behaviorDescriptor and behaviorDetailedDescription replace
        /// the sibling's studentParticipationCodeDescriptor, which moves incidentIdentifier from
        /// sixth to seventh position, so positional calls copied between the two interfaces would
        /// misplace their strings without a compile error.
        /// </summary>
        List<RalvoBexStudentDisciplineIncidentBehaviorAssociation> GetStudentDisciplineIncidentBehaviorAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string behaviorDescriptor = null, string incidentIdentifier = null, int? schoolId = null, string studentUniqueId = null, string behaviorDetailedDescription = null, string id = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexStudentDisciplineIncidentBehaviorAssociation>> GetStudentDisciplineIncidentBehaviorAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string behaviorDescriptor = null, string incidentIdentifier = null, int? schoolId = null, string studentUniqueId = null, string behaviorDetailedDescription = null, string id = null, string snapshotIdentifier = null);
        /// <summary>
        /// Requires id and returns a single model rather than a list; ifNoneMatch and
        /// snapshotIdentifier are optional.
        /// </summary>
        RalvoBexStudentDisciplineIncidentBehaviorAssociation GetStudentDisciplineIncidentBehaviorAssociationsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexStudentDisciplineIncidentBehaviorAssociation> GetStudentDisciplineIncidentBehaviorAssociationsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Same six arguments as the Deletes query, but items are of the KeyChange tracked-change
        /// type.
        /// </summary>
        List<TrackedChangesRalvoBexStudentDisciplineIncidentBehaviorAssociationKeyChange> KeyChangesStudentDisciplineIncidentBehaviorAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexStudentDisciplineIncidentBehaviorAssociationKeyChange>> KeyChangesStudentDisciplineIncidentBehaviorAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Only the model is taken; any identifying values travel inside it.
        /// </summary>
        void PostStudentDisciplineIncidentBehaviorAssociation (RalvoBexStudentDisciplineIncidentBehaviorAssociation studentDisciplineIncidentBehaviorAssociation);
        ApiResponse<Object> PostStudentDisciplineIncidentBehaviorAssociationWithHttpInfo (RalvoBexStudentDisciplineIncidentBehaviorAssociation studentDisciplineIncidentBehaviorAssociation);
        /// <summary>
        /// id is passed apart from the model, and the model type is the one the Get methods return.
        /// </summary>
        void PutStudentDisciplineIncidentBehaviorAssociation (string id, RalvoBexStudentDisciplineIncidentBehaviorAssociation studentDisciplineIncidentBehaviorAssociation, string ifMatch = null);
        ApiResponse<Object> PutStudentDisciplineIncidentBehaviorAssociationWithHttpInfo (string id, RalvoBexStudentDisciplineIncidentBehaviorAssociation studentDisciplineIncidentBehaviorAssociation, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// Async members keep the parameter lists and defaults of their synchronous counterparts;
        /// void forms become Task and value-returning forms become Task of the same type.
        /// </summary>
        Task DeleteStudentDisciplineIncidentBehaviorAssociationByIdAsync (string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteStudentDisciplineIncidentBehaviorAssociationByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        Task<List<TrackedChangesRalvoBexStudentDisciplineIncidentBehaviorAssociationDelete>> DeletesStudentDisciplineIncidentBehaviorAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexStudentDisciplineIncidentBehaviorAssociationDelete>>> DeletesStudentDisciplineIncidentBehaviorAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Carries the same twelve-parameter order as the synchronous query, so the
        /// positional-argument concern applies equally here.
        /// </summary>
        Task<List<RalvoBexStudentDisciplineIncidentBehaviorAssociation>> GetStudentDisciplineIncidentBehaviorAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string behaviorDescriptor = null, string incidentIdentifier = null, int? schoolId = null, string studentUniqueId = null, string behaviorDetailedDescription = null, string id = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexStudentDisciplineIncidentBehaviorAssociation>>> GetStudentDisciplineIncidentBehaviorAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string behaviorDescriptor = null, string incidentIdentifier = null, int? schoolId = null, string studentUniqueId = null, string behaviorDetailedDescription = null, string id = null, string snapshotIdentifier = null);
        Task<RalvoBexStudentDisciplineIncidentBehaviorAssociation> GetStudentDisciplineIncidentBehaviorAssociationsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexStudentDisciplineIncidentBehaviorAssociation>> GetStudentDisciplineIncidentBehaviorAssociationsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<List<TrackedChangesRalvoBexStudentDisciplineIncidentBehaviorAssociationKeyChange>> KeyChangesStudentDisciplineIncidentBehaviorAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexStudentDisciplineIncidentBehaviorAssociationKeyChange>>> KeyChangesStudentDisciplineIncidentBehaviorAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns a plain Task, so awaiting it only signals completion; the WithHttpInfo form
        /// below is needed to inspect the response.
        /// </summary>
        Task PostStudentDisciplineIncidentBehaviorAssociationAsync (RalvoBexStudentDisciplineIncidentBehaviorAssociation studentDisciplineIncidentBehaviorAssociation);
        Task<ApiResponse<Object>> PostStudentDisciplineIncidentBehaviorAssociationAsyncWithHttpInfo (RalvoBexStudentDisciplineIncidentBehaviorAssociation studentDisciplineIncidentBehaviorAssociation);
        Task PutStudentDisciplineIncidentBehaviorAssociationAsync (string id, RalvoBexStudentDisciplineIncidentBehaviorAssociation studentDisciplineIncidentBehaviorAssociation, string ifMatch = null);
        Task<ApiResponse<Object>> PutStudentDisciplineIncidentBehaviorAssociationAsyncWithHttpInfo (string id, RalvoBexStudentDisciplineIncidentBehaviorAssociation studentDisciplineIncidentBehaviorAssociation, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
