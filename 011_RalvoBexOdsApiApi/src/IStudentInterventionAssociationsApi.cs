/*
 * Declares every operation a caller can invoke on student intervention association records: delete
 * by id, list deleted-record entries, query with filters, fetch one by id, create, and replace by
 * id. Each operation has four forms. The plain synchronous form returns just the result. The
 * WithHttpInfo form returns that result wrapped in ApiResponse. Each of those two has a
 * Task-returning async counterpart. All optional arguments are nullable types defaulting to null,
 * so a caller supplies only the subset it needs. Because the interface extends IApiAccessor, an
 * implementer must satisfy that contract as well.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using RalvoBex.OdsApi.Client;
using RalvoBex.OdsApi.Model;

namespace RalvoBex.OdsApi.Api
{
    /// <summary>
    /// Declares twenty-four members: twelve synchronous and twelve async. Adding or changing a
    /// signature here forces the same change in every implementing class.
    /// </summary>
    public interface IStudentInterventionAssociationsApi : IApiAccessor
    {
        /// <summary>
        /// Returns nothing, so a caller who wants the ApiResponse wrapper must call the
        /// WithHttpInfo variant on the next line instead. ifMatch may be omitted.
        /// </summary>
        void DeleteStudentInterventionAssociationById(string id, string ifMatch = null);
        ApiResponse<object> DeleteStudentInterventionAssociationByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Every argument is optional, so calling with none is valid. offset and limit are int?,
        /// while the two change-version bounds are long? and so accept values beyond int range.
        /// </summary>
        List<DeletedResource> DeletesStudentInterventionAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<List<DeletedResource>> DeletesStudentInterventionAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes the same paging and change-version arguments as the deleted-records query, plus
        /// totalCount and fourteen parameters in all. totalCount is bool?, so it has three states:
        /// null leaves it unset, and true or false set it explicitly. With this many same-typed
        /// parameters, named arguments are the way to set one filter without placing nulls before
        /// it. For example, passing studentUniqueId and limit by name leaves the other twelve as
        /// null.
        /// </summary>
        List<RalvoBexStudentInterventionAssociation> GetStudentInterventionAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationId = null, string interventionIdentificationCode = null, string studentUniqueId = null, string cohortIdentifier = null, int? cohortEducationOrganizationId = null, string diagnosticStatement = null, int? dosage = null, string id = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexStudentInterventionAssociation>> GetStudentInterventionAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationId = null, string interventionIdentificationCode = null, string studentUniqueId = null, string cohortIdentifier = null, int? cohortEducationOrganizationId = null, string diagnosticStatement = null, int? dosage = null, string id = null, string snapshotIdentifier = null);
        /// <summary>
        /// Here id is required, unlike the optional id filter in the list query above. The method
        /// returns one model rather than a list.
        /// </summary>
        RalvoBexStudentInterventionAssociation GetStudentInterventionAssociationsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexStudentInterventionAssociation> GetStudentInterventionAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// The model is the only argument and there is no id parameter, which is the difference
        /// from the Put signatures below.
        /// </summary>
        void PostStudentInterventionAssociation(RalvoBexStudentInterventionAssociation studentInterventionAssociation);
        ApiResponse<object> PostStudentInterventionAssociationWithHttpInfo(RalvoBexStudentInterventionAssociation studentInterventionAssociation);
        /// <summary>
        /// Requires both the id and the full model. ifMatch is optional and is positioned the same
        /// way as in the delete-by-id signature.
        /// </summary>
        void PutStudentInterventionAssociation(string id, RalvoBexStudentInterventionAssociation studentInterventionAssociation, string ifMatch = null);
        ApiResponse<object> PutStudentInterventionAssociationWithHttpInfo(string id, RalvoBexStudentInterventionAssociation studentInterventionAssociation, string ifMatch = null);

        /// <summary>
        /// Each async member repeats its synchronous signature one-for-one with identical defaults.
        /// A void return becomes Task, and any other return type T becomes Task&lt;T&gt;.
        /// </summary>
        Task DeleteStudentInterventionAssociationByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<object>> DeleteStudentInterventionAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<DeletedResource>> DeletesStudentInterventionAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<DeletedResource>>> DeletesStudentInterventionAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        Task<List<RalvoBexStudentInterventionAssociation>> GetStudentInterventionAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationId = null, string interventionIdentificationCode = null, string studentUniqueId = null, string cohortIdentifier = null, int? cohortEducationOrganizationId = null, string diagnosticStatement = null, int? dosage = null, string id = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexStudentInterventionAssociation>>> GetStudentInterventionAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationId = null, string interventionIdentificationCode = null, string studentUniqueId = null, string cohortIdentifier = null, int? cohortEducationOrganizationId = null, string diagnosticStatement = null, int? dosage = null, string id = null, string snapshotIdentifier = null);
        Task<RalvoBexStudentInterventionAssociation> GetStudentInterventionAssociationsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexStudentInterventionAssociation>> GetStudentInterventionAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task PostStudentInterventionAssociationAsync(RalvoBexStudentInterventionAssociation studentInterventionAssociation);
        Task<ApiResponse<object>> PostStudentInterventionAssociationAsyncWithHttpInfo(RalvoBexStudentInterventionAssociation studentInterventionAssociation);
        Task PutStudentInterventionAssociationAsync(string id, RalvoBexStudentInterventionAssociation studentInterventionAssociation, string ifMatch = null);
        Task<ApiResponse<object>> PutStudentInterventionAssociationAsyncWithHttpInfo(string id, RalvoBexStudentInterventionAssociation studentInterventionAssociation, string ifMatch = null);
    }
}
