/*
 * Declares the client contract for RalvoBexStudentDisciplineIncidentNonOffenderAssociation, with
 * the same shape as the behavior-association interface: seven operations, each in synchronous,
 * synchronous WithHttpInfo, asynchronous and asynchronous WithHttpInfo forms. The WithHttpInfo
 * forms wrap their result in ApiResponse, and the plain forms return the body or nothing. Compared
 * with the behavior-association interface, the only differences are the model types and a shorter
 * filter list on the list read, which has no behaviorDescriptor or behaviorDetailedDescription.
 * Optional parameters default to null, and the interface extends IApiAccessor.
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
    public interface IStudentDisciplineIncidentNonOffenderAssociationsApi : MelbeLix.Sdk.Client.IApiAccessor
    {
        #region Synchronous Operations

        /// <summary>
        /// Identifies the record by the required string id, with an optional ifMatch; the void form
        /// returns no response data.
        /// </summary>
        void DeleteStudentDisciplineIncidentNonOffenderAssociationById(string id, string ifMatch = null);

        /// <summary>
        /// Takes the same inputs as the delete above but returns ApiResponse&lt;Object&gt;, so the
        /// caller gets the wrapped response.
        /// </summary>
        ApiResponse<Object> DeleteStudentDisciplineIncidentNonOffenderAssociationByIdWithHttpInfo(string id, string ifMatch = null);

        /// <summary>
        /// Takes six optional parameters: int? offset and limit, long? change-version bounds, bool?
        /// totalCount and snapshotIdentifier; KeyChanges repeats this list exactly.
        /// </summary>
        List<TrackedChangesRalvoBexStudentDisciplineIncidentNonOffenderAssociationDelete> DeletesStudentDisciplineIncidentNonOffenderAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        ApiResponse<List<TrackedChangesRalvoBexStudentDisciplineIncidentNonOffenderAssociationDelete>> DeletesStudentDisciplineIncidentNonOffenderAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Takes ten optional parameters, in the order offset, limit, minChangeVersion,
        /// maxChangeVersion, totalCount, incidentIdentifier, schoolId, studentUniqueId, id,
        /// snapshotIdentifier. A sixth positional argument therefore binds to incidentIdentifier
        /// here, but to behaviorDescriptor in the behavior-association list read, so positional
        /// calls copied between the two interfaces bind differently. A call (0, 25) sets offset 0
        /// and limit 25 and leaves the other eight null.
        /// </summary>
        List<RalvoBexStudentDisciplineIncidentNonOffenderAssociation> GetStudentDisciplineIncidentNonOffenderAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string incidentIdentifier = null, int? schoolId = null, string studentUniqueId = null, string id = null, string snapshotIdentifier = null);

        /// <summary>
        /// The optional id filter comes just before snapshotIdentifier and is separate from the
        /// required id of the single-record calls.
        /// </summary>
        ApiResponse<List<RalvoBexStudentDisciplineIncidentNonOffenderAssociation>> GetStudentDisciplineIncidentNonOffenderAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string incidentIdentifier = null, int? schoolId = null, string studentUniqueId = null, string id = null, string snapshotIdentifier = null);

        /// <summary>
        /// Takes ifNoneMatch, not ifMatch, together with an optional snapshotIdentifier, and
        /// returns a single record.
        /// </summary>
        RalvoBexStudentDisciplineIncidentNonOffenderAssociation GetStudentDisciplineIncidentNonOffenderAssociationsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        ApiResponse<RalvoBexStudentDisciplineIncidentNonOffenderAssociation> GetStudentDisciplineIncidentNonOffenderAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Has the same parameters as the Deletes call; only the element type of the returned list
        /// differs.
        /// </summary>
        List<TrackedChangesRalvoBexStudentDisciplineIncidentNonOffenderAssociationKeyChange> KeyChangesStudentDisciplineIncidentNonOffenderAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        ApiResponse<List<TrackedChangesRalvoBexStudentDisciplineIncidentNonOffenderAssociationKeyChange>> KeyChangesStudentDisciplineIncidentNonOffenderAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Takes only the record, with no id or ifMatch, which separates it from put.
        /// </summary>
        void PostStudentDisciplineIncidentNonOffenderAssociation(RalvoBexStudentDisciplineIncidentNonOffenderAssociation studentDisciplineIncidentNonOffenderAssociation);

        ApiResponse<Object> PostStudentDisciplineIncidentNonOffenderAssociationWithHttpInfo(RalvoBexStudentDisciplineIncidentNonOffenderAssociation studentDisciplineIncidentNonOffenderAssociation);

        /// <summary>
        /// Requires both the id and the record, with an optional trailing ifMatch, in the same
        /// order as the behavior-association put.
        /// </summary>
        void PutStudentDisciplineIncidentNonOffenderAssociation(string id, RalvoBexStudentDisciplineIncidentNonOffenderAssociation studentDisciplineIncidentNonOffenderAssociation, string ifMatch = null);

        ApiResponse<Object> PutStudentDisciplineIncidentNonOffenderAssociationWithHttpInfo(string id, RalvoBexStudentDisciplineIncidentNonOffenderAssociation studentDisciplineIncidentNonOffenderAssociation, string ifMatch = null);

        #endregion Synchronous Operations
        #region Asynchronous Operations

        /// <summary>
        /// Each asynchronous member repeats the parameters and defaults of its synchronous
        /// namesake; plain forms return Task or Task&lt;T&gt;, and AsyncWithHttpInfo forms return
        /// Task&lt;ApiResponse&lt;T&gt;&gt;.
        /// </summary>
        System.Threading.Tasks.Task DeleteStudentDisciplineIncidentNonOffenderAssociationByIdAsync(string id, string ifMatch = null);

        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteStudentDisciplineIncidentNonOffenderAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null);

        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentDisciplineIncidentNonOffenderAssociationDelete>> DeletesStudentDisciplineIncidentNonOffenderAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentDisciplineIncidentNonOffenderAssociationDelete>>> DeletesStudentDisciplineIncidentNonOffenderAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Uses the same ten-parameter order as the synchronous list read, so positional arguments
        /// bind identically.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexStudentDisciplineIncidentNonOffenderAssociation>> GetStudentDisciplineIncidentNonOffenderAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string incidentIdentifier = null, int? schoolId = null, string studentUniqueId = null, string id = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStudentDisciplineIncidentNonOffenderAssociation>>> GetStudentDisciplineIncidentNonOffenderAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string incidentIdentifier = null, int? schoolId = null, string studentUniqueId = null, string id = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<RalvoBexStudentDisciplineIncidentNonOffenderAssociation> GetStudentDisciplineIncidentNonOffenderAssociationsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<RalvoBexStudentDisciplineIncidentNonOffenderAssociation>> GetStudentDisciplineIncidentNonOffenderAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentDisciplineIncidentNonOffenderAssociationKeyChange>> KeyChangesStudentDisciplineIncidentNonOffenderAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentDisciplineIncidentNonOffenderAssociationKeyChange>>> KeyChangesStudentDisciplineIncidentNonOffenderAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task PostStudentDisciplineIncidentNonOffenderAssociationAsync(RalvoBexStudentDisciplineIncidentNonOffenderAssociation studentDisciplineIncidentNonOffenderAssociation);

        System.Threading.Tasks.Task<ApiResponse<Object>> PostStudentDisciplineIncidentNonOffenderAssociationAsyncWithHttpInfo(RalvoBexStudentDisciplineIncidentNonOffenderAssociation studentDisciplineIncidentNonOffenderAssociation);

        /// <summary>
        /// Like its synchronous counterpart, takes the id first, the record second and ifMatch
        /// last.
        /// </summary>
        System.Threading.Tasks.Task PutStudentDisciplineIncidentNonOffenderAssociationAsync(string id, RalvoBexStudentDisciplineIncidentNonOffenderAssociation studentDisciplineIncidentNonOffenderAssociation, string ifMatch = null);

        System.Threading.Tasks.Task<ApiResponse<Object>> PutStudentDisciplineIncidentNonOffenderAssociationAsyncWithHttpInfo(string id, RalvoBexStudentDisciplineIncidentNonOffenderAssociation studentDisciplineIncidentNonOffenderAssociation, string ifMatch = null);

        #endregion Asynchronous Operations
    }
}
