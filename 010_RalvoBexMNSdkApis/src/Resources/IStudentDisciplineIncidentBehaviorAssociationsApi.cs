/*
 * Declares the contract for a client of student discipline incident behavior association records:
 * listing them with filters, fetching one by id, creating, replacing and deleting one, and paging
 * through their tracked deletes and key changes. The record type
 * RalvoBexStudentDisciplineIncidentBehaviorAssociation is both the Post and Put body and the
 * result of the two Get operations. The Deletes and KeyChanges listings return TrackedChanges
 * element types instead. All seven operations come in four forms with identical parameter lists
 * and null defaults, so a caller can switch between sync and async, or between plain and wrapped
 * results, without changing its arguments.
 */
using System;
using System.Collections.Generic;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Resources;

namespace RalvoBex.MN.Sdk.Apis.Resources
{
    /// <summary>
    /// The operations on studentDisciplineIncidentBehaviorAssociations, each plain and WithHttpInfo, sync and async.
    /// </summary>
    public interface IStudentDisciplineIncidentBehaviorAssociationsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// id has no default and must always be passed. ifMatch defaults to null, and calls bound
        /// to this interface use that null regardless of any default the implementing class
        /// declares.
        /// </summary>
        void DeleteStudentDisciplineIncidentBehaviorAssociationById (string id, string ifMatch = null);
        /// <summary>
        /// Returns ApiResponse&lt;Object&gt; instead of void. The Object payload type means no
        /// typed record comes back from a delete.
        /// </summary>
        ApiResponse<Object> DeleteStudentDisciplineIncidentBehaviorAssociationByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Takes offset and limit as int? and minChangeVersion and maxChangeVersion as long?, so
        /// change versions beyond int.MaxValue can be expressed. totalCount is bool?, so null is
        /// distinct from false.
        /// </summary>
        List<TrackedChangesRalvoBexStudentDisciplineIncidentBehaviorAssociationDelete> DeletesStudentDisciplineIncidentBehaviorAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexStudentDisciplineIncidentBehaviorAssociationDelete>> DeletesStudentDisciplineIncidentBehaviorAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// This list query has twelve parameters: the six shared ones, then behaviorDescriptor,
        /// incidentIdentifier, schoolId, studentUniqueId, behaviorDetailedDescription and id, with
        /// snapshotIdentifier last. behaviorDescriptor and incidentIdentifier are adjacent strings,
        /// so swapping them in a positional call compiles and silently binds each value to the
        /// other filter. Named arguments avoid this. For example,
        /// GetStudentDisciplineIncidentBehaviorAssociations(0, 25) binds offset 0 and limit 25 and
        /// leaves the ten others null.
        /// </summary>
        List<RalvoBexStudentDisciplineIncidentBehaviorAssociation> GetStudentDisciplineIncidentBehaviorAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string behaviorDescriptor = null, string incidentIdentifier = null, int? schoolId = null, string studentUniqueId = null, string behaviorDetailedDescription = null, string id = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexStudentDisciplineIncidentBehaviorAssociation>> GetStudentDisciplineIncidentBehaviorAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string behaviorDescriptor = null, string incidentIdentifier = null, int? schoolId = null, string studentUniqueId = null, string behaviorDetailedDescription = null, string id = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns one record rather than a list. It takes ifNoneMatch and snapshotIdentifier, and
        /// neither of these appears on the Post, Put or delete members.
        /// </summary>
        RalvoBexStudentDisciplineIncidentBehaviorAssociation GetStudentDisciplineIncidentBehaviorAssociationsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexStudentDisciplineIncidentBehaviorAssociation> GetStudentDisciplineIncidentBehaviorAssociationsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Has the same six parameters as the Deletes listing. Only the result element type
        /// differs, so a call site that mixes up the two names still compiles until the result is
        /// used.
        /// </summary>
        List<TrackedChangesRalvoBexStudentDisciplineIncidentBehaviorAssociationKeyChange> KeyChangesStudentDisciplineIncidentBehaviorAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexStudentDisciplineIncidentBehaviorAssociationKeyChange>> KeyChangesStudentDisciplineIncidentBehaviorAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The record is the only parameter and has no default. Post takes no id, in contrast to
        /// Put.
        /// </summary>
        void PostStudentDisciplineIncidentBehaviorAssociation (RalvoBexStudentDisciplineIncidentBehaviorAssociation studentDisciplineIncidentBehaviorAssociation);
        ApiResponse<Object> PostStudentDisciplineIncidentBehaviorAssociationWithHttpInfo (RalvoBexStudentDisciplineIncidentBehaviorAssociation studentDisciplineIncidentBehaviorAssociation);
        /// <summary>
        /// id and the record are both required and come before the optional ifMatch. A positional
        /// call therefore always passes them first.
        /// </summary>
        void PutStudentDisciplineIncidentBehaviorAssociation (string id, RalvoBexStudentDisciplineIncidentBehaviorAssociation studentDisciplineIncidentBehaviorAssociation, string ifMatch = null);
        ApiResponse<Object> PutStudentDisciplineIncidentBehaviorAssociationWithHttpInfo (string id, RalvoBexStudentDisciplineIncidentBehaviorAssociation studentDisciplineIncidentBehaviorAssociation, string ifMatch = null);
        #endregion Synchronous Operations

        #region Asynchronous Operations
        /// <summary>
        /// The async members repeat the sync ones in the same order. Each returns Task for a void
        /// sync form and Task&lt;T&gt; for a form that returns T, with identical parameters and
        /// defaults.
        /// </summary>
        System.Threading.Tasks.Task DeleteStudentDisciplineIncidentBehaviorAssociationByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteStudentDisciplineIncidentBehaviorAssociationByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentDisciplineIncidentBehaviorAssociationDelete>> DeletesStudentDisciplineIncidentBehaviorAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentDisciplineIncidentBehaviorAssociationDelete>>> DeletesStudentDisciplineIncidentBehaviorAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Carries the same twelve-parameter list as the sync list query. Any change to one must be
        /// made to all four list-query forms and to every implementing class, or the code stops
        /// compiling.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexStudentDisciplineIncidentBehaviorAssociation>> GetStudentDisciplineIncidentBehaviorAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string behaviorDescriptor = null, string incidentIdentifier = null, int? schoolId = null, string studentUniqueId = null, string behaviorDetailedDescription = null, string id = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStudentDisciplineIncidentBehaviorAssociation>>> GetStudentDisciplineIncidentBehaviorAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string behaviorDescriptor = null, string incidentIdentifier = null, int? schoolId = null, string studentUniqueId = null, string behaviorDetailedDescription = null, string id = null, string snapshotIdentifier = null);
        /// <summary>
        /// Awaiting this yields the single record that the sync by-id form returns directly.
        /// </summary>
        System.Threading.Tasks.Task<RalvoBexStudentDisciplineIncidentBehaviorAssociation> GetStudentDisciplineIncidentBehaviorAssociationsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexStudentDisciplineIncidentBehaviorAssociation>> GetStudentDisciplineIncidentBehaviorAssociationsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentDisciplineIncidentBehaviorAssociationKeyChange>> KeyChangesStudentDisciplineIncidentBehaviorAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentDisciplineIncidentBehaviorAssociationKeyChange>>> KeyChangesStudentDisciplineIncidentBehaviorAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Completes without a value. The AsyncWithHttpInfo form below is the way to get the
        /// ApiResponse&lt;Object&gt; asynchronously.
        /// </summary>
        System.Threading.Tasks.Task PostStudentDisciplineIncidentBehaviorAssociationAsync (RalvoBexStudentDisciplineIncidentBehaviorAssociation studentDisciplineIncidentBehaviorAssociation);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostStudentDisciplineIncidentBehaviorAssociationAsyncWithHttpInfo (RalvoBexStudentDisciplineIncidentBehaviorAssociation studentDisciplineIncidentBehaviorAssociation);
        /// <summary>
        /// Takes id, the record and ifMatch in the same order as the sync Put, so positional
        /// arguments carry over unchanged.
        /// </summary>
        System.Threading.Tasks.Task PutStudentDisciplineIncidentBehaviorAssociationAsync (string id, RalvoBexStudentDisciplineIncidentBehaviorAssociation studentDisciplineIncidentBehaviorAssociation, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutStudentDisciplineIncidentBehaviorAssociationAsyncWithHttpInfo (string id, RalvoBexStudentDisciplineIncidentBehaviorAssociation studentDisciplineIncidentBehaviorAssociation, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
