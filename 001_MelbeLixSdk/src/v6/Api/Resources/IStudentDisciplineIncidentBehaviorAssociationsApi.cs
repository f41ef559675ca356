/*
 * Declares the client contract for RalvoBexStudentDisciplineIncidentBehaviorAssociation as seven
 * operations, each offered in four forms: a synchronous call that returns the body or nothing, a
 * synchronous WithHttpInfo call that returns the same result wrapped in ApiResponse, and
 * Task-returning asynchronous versions of both. Single-record operations take a required string id
 * or a record. List operations take paging and change-version bounds, and the plain list read also
 * takes field filters. Every parameter after id or the record is optional and defaults to null, so
 * a caller supplies only the ones it needs. The interface extends IApiAccessor, so an
 * implementation must satisfy that contract as well.
 */
using System;
using System.Collections.Generic;
using MelbeLix.Sdk.v6.Models.Resources;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;

namespace MelbeLix.Sdk.v6.Api.Resources
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IStudentDisciplineIncidentBehaviorAssociationsApi : MelbeLix.Sdk.Client.IApiAccessor
    {
        #region Synchronous Operations

        /// <summary>
        /// Identifies the record only by the required string id, and ifMatch is null when omitted;
        /// the void return gives the caller no response data, unlike the WithHttpInfo form below.
        /// </summary>
        void DeleteStudentDisciplineIncidentBehaviorAssociationById(string id, string ifMatch = null);

        /// <summary>
        /// Takes the same inputs as the delete above but returns ApiResponse&lt;Object&gt;, so the
        /// caller receives the wrapped response instead of nothing.
        /// </summary>
        ApiResponse<Object> DeleteStudentDisciplineIncidentBehaviorAssociationByIdWithHttpInfo(string id, string ifMatch = null);

        /// <summary>
        /// Returns a list of TrackedChanges…Delete records; offset and limit are int? while
        /// minChangeVersion and maxChangeVersion are long?, and KeyChanges uses the same six
        /// parameters in the same order.
        /// </summary>
        List<TrackedChangesRalvoBexStudentDisciplineIncidentBehaviorAssociationDelete> DeletesStudentDisciplineIncidentBehaviorAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        ApiResponse<List<TrackedChangesRalvoBexStudentDisciplineIncidentBehaviorAssociationDelete>> DeletesStudentDisciplineIncidentBehaviorAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Takes twelve optional parameters in a fixed order: offset, limit, minChangeVersion,
        /// maxChangeVersion, totalCount, then the filters behaviorDescriptor, incidentIdentifier,
        /// schoolId, studentUniqueId, behaviorDetailedDescription and id, with snapshotIdentifier
        /// last; a positional call (0, 25) sets offset 0 and limit 25 and leaves the other ten
        /// null. schoolId is the only filter typed int?, and the rest are strings.
        /// </summary>
        List<RalvoBexStudentDisciplineIncidentBehaviorAssociation> GetStudentDisciplineIncidentBehaviorAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string behaviorDescriptor = null, string incidentIdentifier = null, int? schoolId = null, string studentUniqueId = null, string behaviorDetailedDescription = null, string id = null, string snapshotIdentifier = null);

        /// <summary>
        /// Here id is one optional filter among the others and defaults to null, unlike the
        /// required id of the ById, delete and put calls.
        /// </summary>
        ApiResponse<List<RalvoBexStudentDisciplineIncidentBehaviorAssociation>> GetStudentDisciplineIncidentBehaviorAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string behaviorDescriptor = null, string incidentIdentifier = null, int? schoolId = null, string studentUniqueId = null, string behaviorDetailedDescription = null, string id = null, string snapshotIdentifier = null);

        /// <summary>
        /// Takes ifNoneMatch instead of the ifMatch used by delete and put, plus an optional
        /// snapshotIdentifier, and returns one record instead of a list.
        /// </summary>
        RalvoBexStudentDisciplineIncidentBehaviorAssociation GetStudentDisciplineIncidentBehaviorAssociationsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        ApiResponse<RalvoBexStudentDisciplineIncidentBehaviorAssociation> GetStudentDisciplineIncidentBehaviorAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Has the same parameter list as the Deletes call; only the element type of the returned
        /// list differs, TrackedChanges…KeyChange in place of TrackedChanges…Delete.
        /// </summary>
        List<TrackedChangesRalvoBexStudentDisciplineIncidentBehaviorAssociationKeyChange> KeyChangesStudentDisciplineIncidentBehaviorAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        ApiResponse<List<TrackedChangesRalvoBexStudentDisciplineIncidentBehaviorAssociationKeyChange>> KeyChangesStudentDisciplineIncidentBehaviorAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Takes only the record, with no id and no ifMatch, which sets it apart from put; this
        /// form returns nothing.
        /// </summary>
        void PostStudentDisciplineIncidentBehaviorAssociation(RalvoBexStudentDisciplineIncidentBehaviorAssociation studentDisciplineIncidentBehaviorAssociation);

        ApiResponse<Object> PostStudentDisciplineIncidentBehaviorAssociationWithHttpInfo(RalvoBexStudentDisciplineIncidentBehaviorAssociation studentDisciplineIncidentBehaviorAssociation);

        /// <summary>
        /// Requires both the id and the record, and ifMatch is optional as it is in delete.
        /// </summary>
        void PutStudentDisciplineIncidentBehaviorAssociation(string id, RalvoBexStudentDisciplineIncidentBehaviorAssociation studentDisciplineIncidentBehaviorAssociation, string ifMatch = null);

        ApiResponse<Object> PutStudentDisciplineIncidentBehaviorAssociationWithHttpInfo(string id, RalvoBexStudentDisciplineIncidentBehaviorAssociation studentDisciplineIncidentBehaviorAssociation, string ifMatch = null);

        #endregion Synchronous Operations
        #region Asynchronous Operations

        /// <summary>
        /// Each asynchronous member mirrors the synchronous member with the same base name, with
        /// identical parameters and defaults; the plain forms return Task or Task&lt;T&gt;, and the
        /// AsyncWithHttpInfo forms return Task&lt;ApiResponse&lt;T&gt;&gt;.
        /// </summary>
        System.Threading.Tasks.Task DeleteStudentDisciplineIncidentBehaviorAssociationByIdAsync(string id, string ifMatch = null);

        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteStudentDisciplineIncidentBehaviorAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null);

        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentDisciplineIncidentBehaviorAssociationDelete>> DeletesStudentDisciplineIncidentBehaviorAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentDisciplineIncidentBehaviorAssociationDelete>>> DeletesStudentDisciplineIncidentBehaviorAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Uses the same twelve-parameter order as the synchronous list read, so the positional
        /// call (0, 25) binds offset and limit the same way here.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexStudentDisciplineIncidentBehaviorAssociation>> GetStudentDisciplineIncidentBehaviorAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string behaviorDescriptor = null, string incidentIdentifier = null, int? schoolId = null, string studentUniqueId = null, string behaviorDetailedDescription = null, string id = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStudentDisciplineIncidentBehaviorAssociation>>> GetStudentDisciplineIncidentBehaviorAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string behaviorDescriptor = null, string incidentIdentifier = null, int? schoolId = null, string studentUniqueId = null, string behaviorDetailedDescription = null, string id = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<RalvoBexStudentDisciplineIncidentBehaviorAssociation> GetStudentDisciplineIncidentBehaviorAssociationsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<RalvoBexStudentDisciplineIncidentBehaviorAssociation>> GetStudentDisciplineIncidentBehaviorAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentDisciplineIncidentBehaviorAssociationKeyChange>> KeyChangesStudentDisciplineIncidentBehaviorAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentDisciplineIncidentBehaviorAssociationKeyChange>>> KeyChangesStudentDisciplineIncidentBehaviorAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task PostStudentDisciplineIncidentBehaviorAssociationAsync(RalvoBexStudentDisciplineIncidentBehaviorAssociation studentDisciplineIncidentBehaviorAssociation);

        System.Threading.Tasks.Task<ApiResponse<Object>> PostStudentDisciplineIncidentBehaviorAssociationAsyncWithHttpInfo(RalvoBexStudentDisciplineIncidentBehaviorAssociation studentDisciplineIncidentBehaviorAssociation);

        /// <summary>
        /// Like its synchronous counterpart, takes the id before the record and ifMatch last.
        /// </summary>
        System.Threading.Tasks.Task PutStudentDisciplineIncidentBehaviorAssociationAsync(string id, RalvoBexStudentDisciplineIncidentBehaviorAssociation studentDisciplineIncidentBehaviorAssociation, string ifMatch = null);

        System.Threading.Tasks.Task<ApiResponse<Object>> PutStudentDisciplineIncidentBehaviorAssociationAsyncWithHttpInfo(string id, RalvoBexStudentDisciplineIncidentBehaviorAssociation studentDisciplineIncidentBehaviorAssociation, string ifMatch = null);

        #endregion Asynchronous Operations
    }
}
