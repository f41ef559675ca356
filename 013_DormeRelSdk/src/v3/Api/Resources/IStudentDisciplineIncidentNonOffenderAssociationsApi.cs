/*
 * Declares, in two partial parts of one interface, the client contract for student discipline
 * incident non-offender association records: delete one by id, list deleted entries, list records,
 * fetch one by id, create, and replace by id. The first part extends IApiAccessor and holds the
 * blocking methods. The second part adds one Task-returning counterpart for each blocking method,
 * with the same parameters and defaults. Every operation comes in two shapes: one returns the bare
 * result or nothing, and one, suffixed WithHttpInfo, returns that result wrapped in ApiResponse.
 */
namespace DormeRel.Sdk.v3.Api.Resources
{
	using System.Collections.Generic;
	using DormeRel.Sdk.Client;
    using DormeRel.Sdk.v3.Models.Resources;
        
    public partial interface IStudentDisciplineIncidentNonOffenderAssociationsApi : IApiAccessor
    {
        /// <summary>
        /// Only id is required and ifMatch defaults to null. This method returns void, so the
        /// caller gets nothing back; its WithHttpInfo twin below returns ApiResponse&lt;object&gt;
        /// for the same call.
        /// </summary>
        void DeleteStudentDisciplineIncidentNonOffenderAssociationById(string id, string ifMatch = null);
        ApiResponse<object> DeleteStudentDisciplineIncidentNonOffenderAssociationByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Returns DeletedResource entries rather than association records. Every argument is
        /// optional and null by default: offset and limit are int?, the two change-version bounds
        /// are long?, and snapshotIdentifier is a string. Unlike the Get list below, it has no
        /// totalCount flag and no field filters.
        /// </summary>
        List<DeletedResource> DeletesStudentDisciplineIncidentNonOffenderAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<List<DeletedResource>> DeletesStudentDisciplineIncidentNonOffenderAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes the same paging and change-version arguments as the deletes list, then adds a
        /// totalCount flag and filters on incidentIdentifier, schoolId, studentUniqueId and id.
        /// schoolId is the only int? filter; the rest are strings, so pass them by name, because a
        /// positional call that reorders two strings still compiles.
        /// </summary>
        List<RalvoBexStudentDisciplineIncidentNonOffenderAssociation> GetStudentDisciplineIncidentNonOffenderAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string incidentIdentifier = null, int? schoolId = null, string studentUniqueId = null, string id = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexStudentDisciplineIncidentNonOffenderAssociation>> GetStudentDisciplineIncidentNonOffenderAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string incidentIdentifier = null, int? schoolId = null, string studentUniqueId = null, string id = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns a single record instead of a list. Besides the required id it takes an optional
        /// ifNoneMatch and snapshotIdentifier, both null by default.
        /// </summary>
        RalvoBexStudentDisciplineIncidentNonOffenderAssociation GetStudentDisciplineIncidentNonOffenderAssociationsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexStudentDisciplineIncidentNonOffenderAssociation> GetStudentDisciplineIncidentNonOffenderAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create takes only the record, with no id and no ifMatch. The Put pair below needs both
        /// of those.
        /// </summary>
        void PostStudentDisciplineIncidentNonOffenderAssociation(RalvoBexStudentDisciplineIncidentNonOffenderAssociation studentDisciplineIncidentNonOffenderAssociation);
        ApiResponse<object> PostStudentDisciplineIncidentNonOffenderAssociationWithHttpInfo(RalvoBexStudentDisciplineIncidentNonOffenderAssociation studentDisciplineIncidentNonOffenderAssociation);
        /// <summary>
        /// The target id is passed separately from the record body. id and ifMatch are both
        /// strings, so swapping them in a positional call still compiles and sends each value to
        /// the wrong parameter.
        /// </summary>
        void PutStudentDisciplineIncidentNonOffenderAssociation(string id, RalvoBexStudentDisciplineIncidentNonOffenderAssociation studentDisciplineIncidentNonOffenderAssociation, string ifMatch = null);
        ApiResponse<object> PutStudentDisciplineIncidentNonOffenderAssociationWithHttpInfo(string id, RalvoBexStudentDisciplineIncidentNonOffenderAssociation studentDisciplineIncidentNonOffenderAssociation, string ifMatch = null);
    }
}
namespace DormeRel.Sdk.v3.Api.Resources
{
	using System.Collections.Generic;
	using DormeRel.Sdk.Client;
    using DormeRel.Sdk.v3.Models.Resources;

    public partial interface IStudentDisciplineIncidentNonOffenderAssociationsApi
    {
        /// <summary>
        /// Async half of the interface: each blocking method above has exactly one counterpart here
        /// with an identical parameter list, so a signature change must be made in both halves to
        /// keep them matched.
        /// </summary>
        System.Threading.Tasks.Task DeleteStudentDisciplineIncidentNonOffenderAssociationByIdAsync(string id, string ifMatch = null);
        /// <summary>
        /// In these names Async comes before WithHttpInfo, and the return type is
        /// Task&lt;ApiResponse&lt;object&gt;&gt; instead of a bare Task.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteStudentDisciplineIncidentNonOffenderAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<DeletedResource>> DeletesStudentDisciplineIncidentNonOffenderAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<DeletedResource>>> DeletesStudentDisciplineIncidentNonOffenderAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<RalvoBexStudentDisciplineIncidentNonOffenderAssociation>> GetStudentDisciplineIncidentNonOffenderAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string incidentIdentifier = null, int? schoolId = null, string studentUniqueId = null, string id = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStudentDisciplineIncidentNonOffenderAssociation>>> GetStudentDisciplineIncidentNonOffenderAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string incidentIdentifier = null, int? schoolId = null, string studentUniqueId = null, string id = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexStudentDisciplineIncidentNonOffenderAssociation> GetStudentDisciplineIncidentNonOffenderAssociationsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexStudentDisciplineIncidentNonOffenderAssociation>> GetStudentDisciplineIncidentNonOffenderAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostStudentDisciplineIncidentNonOffenderAssociationAsync(RalvoBexStudentDisciplineIncidentNonOffenderAssociation studentDisciplineIncidentNonOffenderAssociation);
        System.Threading.Tasks.Task<ApiResponse<object>> PostStudentDisciplineIncidentNonOffenderAssociationAsyncWithHttpInfo(RalvoBexStudentDisciplineIncidentNonOffenderAssociation studentDisciplineIncidentNonOffenderAssociation);
        System.Threading.Tasks.Task PutStudentDisciplineIncidentNonOffenderAssociationAsync(string id, RalvoBexStudentDisciplineIncidentNonOffenderAssociation studentDisciplineIncidentNonOffenderAssociation, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> PutStudentDisciplineIncidentNonOffenderAssociationAsyncWithHttpInfo(string id, RalvoBexStudentDisciplineIncidentNonOffenderAssociation studentDisciplineIncidentNonOffenderAssociation, string ifMatch = null);
    }
}
