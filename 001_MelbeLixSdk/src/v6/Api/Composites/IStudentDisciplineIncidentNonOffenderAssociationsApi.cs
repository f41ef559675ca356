/*
 * Declares the client contract for one record type,
 * RalvoBexStudentDisciplineIncidentNonOffenderAssociation, and for two tracked-change types built
 * on it, one for deletes and one for key changes. Every operation comes in four forms. There is a
 * blocking call that returns the payload and a blocking WithHttpInfo call that wraps it in
 * ApiResponse, and each has a Task-returning Async twin. The listing operations share the same
 * optional parameters (offset, limit, minChangeVersion, maxChangeVersion, totalCount,
 * snapshotIdentifier), and each defaults to null. An implementing class must supply all of these
 * members plus those of IApiAccessor, so an operation added here has to be added to every
 * implementation.
 */
using System.Collections.Generic;

using MelbeLix.Sdk.v6.Models.Composites;
using MelbeLix.Sdk.Client;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// Because it extends IApiAccessor, any implementation can also be passed wherever that
    /// accessor interface is expected.
    /// </summary>
    public interface IStudentDisciplineIncidentNonOffenderAssociationsApi : IApiAccessor
    {
        /// <summary>
        /// Delete by id returns nothing to the caller; ifMatch is optional, so a caller that omits
        /// it passes null.
        /// </summary>
        void DeleteStudentDisciplineIncidentNonOffenderAssociationById (string id, string ifMatch = null);
        /// <summary>
        /// Takes the same inputs as the void form but returns ApiResponse&lt;object&gt;, which
        /// makes it the only synchronous delete that hands back the response wrapper.
        /// </summary>
        ApiResponse<object> DeleteStudentDisciplineIncidentNonOffenderAssociationByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Returns a list of delete-tracking entries; every parameter is nullable and defaults to
        /// null, so a call with no arguments leaves paging, both change-version bounds and
        /// snapshotIdentifier unset.
        /// </summary>
        List<TrackedChangesRalvoBexStudentDisciplineIncidentNonOffenderAssociationDelete> DeletesStudentDisciplineIncidentNonOffenderAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexStudentDisciplineIncidentNonOffenderAssociationDelete>> DeletesStudentDisciplineIncidentNonOffenderAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// After the shared paging parameters come the record filters incidentIdentifier, schoolId,
        /// studentUniqueId and id; with ten optional positional slots, named arguments such as
        /// (schoolId: 42, limit: 25) keep a value from landing in the wrong slot.
        /// </summary>
        List<RalvoBexStudentDisciplineIncidentNonOffenderAssociation> GetStudentDisciplineIncidentNonOffenderAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string incidentIdentifier = null, int? schoolId = null, string studentUniqueId = null, string id = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexStudentDisciplineIncidentNonOffenderAssociation>> GetStudentDisciplineIncidentNonOffenderAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string incidentIdentifier = null, int? schoolId = null, string studentUniqueId = null, string id = null, string snapshotIdentifier = null);
        /// <summary>
        /// Fetches one record by id; ifNoneMatch comes before snapshotIdentifier, so a caller that
        /// wants only a snapshot must name it or pass null for ifNoneMatch.
        /// </summary>
        RalvoBexStudentDisciplineIncidentNonOffenderAssociation GetStudentDisciplineIncidentNonOffenderAssociationsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexStudentDisciplineIncidentNonOffenderAssociation> GetStudentDisciplineIncidentNonOffenderAssociationsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes exactly the same parameters as the deletes listing and differs only in its element
        /// type, the KeyChange tracked-change type.
        /// </summary>
        List<TrackedChangesRalvoBexStudentDisciplineIncidentNonOffenderAssociationKeyChange> KeyChangesStudentDisciplineIncidentNonOffenderAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexStudentDisciplineIncidentNonOffenderAssociationKeyChange>> KeyChangesStudentDisciplineIncidentNonOffenderAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Post takes only the record object and no separate id, unlike Put below.
        /// </summary>
        void PostStudentDisciplineIncidentNonOffenderAssociation (RalvoBexStudentDisciplineIncidentNonOffenderAssociation studentDisciplineIncidentNonOffenderAssociation);
        ApiResponse<object> PostStudentDisciplineIncidentNonOffenderAssociationWithHttpInfo (RalvoBexStudentDisciplineIncidentNonOffenderAssociation studentDisciplineIncidentNonOffenderAssociation);
        /// <summary>
        /// Put takes the id apart from the record object and adds an optional ifMatch, so the
        /// target id and the payload are two separate arguments.
        /// </summary>
        void PutStudentDisciplineIncidentNonOffenderAssociation (string id, RalvoBexStudentDisciplineIncidentNonOffenderAssociation studentDisciplineIncidentNonOffenderAssociation, string ifMatch = null);
        ApiResponse<object> PutStudentDisciplineIncidentNonOffenderAssociationWithHttpInfo (string id, RalvoBexStudentDisciplineIncidentNonOffenderAssociation studentDisciplineIncidentNonOffenderAssociation, string ifMatch = null);

        /// <summary>
        /// The asynchronous members match the synchronous ones one for one: each void method
        /// becomes Task, and each method returning T becomes Task&lt;T&gt; of the same T.
        /// </summary>
        System.Threading.Tasks.Task DeleteStudentDisciplineIncidentNonOffenderAssociationByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteStudentDisciplineIncidentNonOffenderAssociationByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentDisciplineIncidentNonOffenderAssociationDelete>> DeletesStudentDisciplineIncidentNonOffenderAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentDisciplineIncidentNonOffenderAssociationDelete>>> DeletesStudentDisciplineIncidentNonOffenderAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes the same ten optional parameters in the same order as the synchronous listing, so
        /// switching to this form needs only the name change and an await.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexStudentDisciplineIncidentNonOffenderAssociation>> GetStudentDisciplineIncidentNonOffenderAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string incidentIdentifier = null, int? schoolId = null, string studentUniqueId = null, string id = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStudentDisciplineIncidentNonOffenderAssociation>>> GetStudentDisciplineIncidentNonOffenderAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string incidentIdentifier = null, int? schoolId = null, string studentUniqueId = null, string id = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexStudentDisciplineIncidentNonOffenderAssociation> GetStudentDisciplineIncidentNonOffenderAssociationsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexStudentDisciplineIncidentNonOffenderAssociation>> GetStudentDisciplineIncidentNonOffenderAssociationsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentDisciplineIncidentNonOffenderAssociationKeyChange>> KeyChangesStudentDisciplineIncidentNonOffenderAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentDisciplineIncidentNonOffenderAssociationKeyChange>>> KeyChangesStudentDisciplineIncidentNonOffenderAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostStudentDisciplineIncidentNonOffenderAssociationAsync (RalvoBexStudentDisciplineIncidentNonOffenderAssociation studentDisciplineIncidentNonOffenderAssociation);
        System.Threading.Tasks.Task<ApiResponse<object>> PostStudentDisciplineIncidentNonOffenderAssociationAsyncWithHttpInfo (RalvoBexStudentDisciplineIncidentNonOffenderAssociation studentDisciplineIncidentNonOffenderAssociation);
        /// <summary>
        /// The bare Task only signals completion; the WithHttpInfo form below is needed to get the
        /// ApiResponse&lt;object&gt;.
        /// </summary>
        System.Threading.Tasks.Task PutStudentDisciplineIncidentNonOffenderAssociationAsync (string id, RalvoBexStudentDisciplineIncidentNonOffenderAssociation studentDisciplineIncidentNonOffenderAssociation, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> PutStudentDisciplineIncidentNonOffenderAssociationAsyncWithHttpInfo (string id, RalvoBexStudentDisciplineIncidentNonOffenderAssociation studentDisciplineIncidentNonOffenderAssociation, string ifMatch = null);
    }
}
