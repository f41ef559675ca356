/*
 * Declares the client operations for one resource collection: delete by id, list deleted entries,
 * query with paging and filters, read by id, create, and replace. Each has a blocking and an
 * awaitable form, and each of those has a plain result and an ApiResponse-wrapped WithHttpInfo
 * result. The contract holds no state.
 */
using System.Collections.Generic;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v3.Models.Resources;

namespace DormeRel.Sdk.v3.Api.Resources
{
    /// <summary>
    /// Inherits IApiAccessor, so code holding this interface can also reach the members declared
    /// there. Its twenty-four own members come in four-way groups per operation.
    /// </summary>
    public interface IStudentDisciplineIncidentAssociationsApi : IApiAccessor
    {
		/// <summary>
		/// Only id is required. ifMatch defaults to null, and the same optional argument appears on
		/// replacement.
		/// </summary>
		void DeleteStudentDisciplineIncidentAssociationById (string id, string ifMatch = null);
        ApiResponse<object> DeleteStudentDisciplineIncidentAssociationByIdWithHttpInfo (string id, string ifMatch = null);
		/// <summary>
		/// The listing of removed entries shares its first four parameters and snapshotIdentifier
		/// with the query method. Paging and change-version arguments therefore read the same way
		/// in both.
		/// </summary>
		List<DeletedResource> DeletesStudentDisciplineIncidentAssociations (int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), string snapshotIdentifier = null);
        ApiResponse<List<DeletedResource>> DeletesStudentDisciplineIncidentAssociationsWithHttpInfo (int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), string snapshotIdentifier = null);
		/// <summary>
		/// Eleven optional parameters. studentUniqueId, studentParticipationCodeDescriptor and id
		/// are adjacent strings, so swapping their order in the declaration would compile yet send
		/// a caller's values to the wrong filters.
		/// </summary>
		List<RalvoBexStudentDisciplineIncidentAssociation> GetStudentDisciplineIncidentAssociations (int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string incidentIdentifier = null, int? schoolId = default(int?), string studentUniqueId = null, string studentParticipationCodeDescriptor = null, string id = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexStudentDisciplineIncidentAssociation>> GetStudentDisciplineIncidentAssociationsWithHttpInfo (int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string incidentIdentifier = null, int? schoolId = default(int?), string studentUniqueId = null, string studentParticipationCodeDescriptor = null, string id = null, string snapshotIdentifier = null);
		/// <summary>
		/// Returns a single model rather than a list. Besides id, it accepts an optional
		/// ifNoneMatch and snapshotIdentifier, both null when left out.
		/// </summary>
		RalvoBexStudentDisciplineIncidentAssociation GetStudentDisciplineIncidentAssociationsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexStudentDisciplineIncidentAssociation> GetStudentDisciplineIncidentAssociationsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
		/// <summary>
		/// The WithHttpInfo variant returns ApiResponse&lt;object&gt;, as for every operation here
		/// whose plain form is void.
		/// </summary>
		void PostStudentDisciplineIncidentAssociation (RalvoBexStudentDisciplineIncidentAssociation studentDisciplineIncidentAssociation);
        ApiResponse<object> PostStudentDisciplineIncidentAssociationWithHttpInfo (RalvoBexStudentDisciplineIncidentAssociation studentDisciplineIncidentAssociation);
		/// <summary>
		/// The id and the model are separate arguments, so nothing in the signature makes them
		/// agree. ifMatch is optional.
		/// </summary>
		void PutStudentDisciplineIncidentAssociation (string id, RalvoBexStudentDisciplineIncidentAssociation studentDisciplineIncidentAssociation, string ifMatch = null);
        ApiResponse<object> PutStudentDisciplineIncidentAssociationWithHttpInfo (string id, RalvoBexStudentDisciplineIncidentAssociation studentDisciplineIncidentAssociation, string ifMatch = null);
		System.Threading.Tasks.Task DeleteStudentDisciplineIncidentAssociationByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteStudentDisciplineIncidentAssociationByIdAsyncWithHttpInfo (string id, string ifMatch = null);
		System.Threading.Tasks.Task<List<DeletedResource>> DeletesStudentDisciplineIncidentAssociationsAsync (int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<DeletedResource>>> DeletesStudentDisciplineIncidentAssociationsAsyncWithHttpInfo (int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), string snapshotIdentifier = null);
		/// <summary>
		/// Returns Task&lt;List&lt;...&gt;&gt; with the same eleven parameters and defaults as the
		/// blocking query. A change to one signature has to be repeated in all four query variants.
		/// </summary>
		System.Threading.Tasks.Task<List<RalvoBexStudentDisciplineIncidentAssociation>> GetStudentDisciplineIncidentAssociationsAsync (int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string incidentIdentifier = null, int? schoolId = default(int?), string studentUniqueId = null, string studentParticipationCodeDescriptor = null, string id = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStudentDisciplineIncidentAssociation>>> GetStudentDisciplineIncidentAssociationsAsyncWithHttpInfo (int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string incidentIdentifier = null, int? schoolId = default(int?), string studentUniqueId = null, string studentParticipationCodeDescriptor = null, string id = null, string snapshotIdentifier = null);
		System.Threading.Tasks.Task<RalvoBexStudentDisciplineIncidentAssociation> GetStudentDisciplineIncidentAssociationsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexStudentDisciplineIncidentAssociation>> GetStudentDisciplineIncidentAssociationsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
		System.Threading.Tasks.Task PostStudentDisciplineIncidentAssociationAsync (RalvoBexStudentDisciplineIncidentAssociation studentDisciplineIncidentAssociation);
        System.Threading.Tasks.Task<ApiResponse<object>> PostStudentDisciplineIncidentAssociationAsyncWithHttpInfo (RalvoBexStudentDisciplineIncidentAssociation studentDisciplineIncidentAssociation);
		System.Threading.Tasks.Task PutStudentDisciplineIncidentAssociationAsync (string id, RalvoBexStudentDisciplineIncidentAssociation studentDisciplineIncidentAssociation, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> PutStudentDisciplineIncidentAssociationAsyncWithHttpInfo (string id, RalvoBexStudentDisciplineIncidentAssociation studentDisciplineIncidentAssociation, string ifMatch = null);
    }
}
