/*
 * Declares the client contract for one resource collection, in the same shape as the interfaces
 * above it. Records can be deleted by id, listed as deleted entries, queried with paging,
 * change-version bounds and field filters, read by id, created and replaced. Each operation has
 * blocking and awaitable forms, and each offers either the bare result or one wrapped in
 * ApiResponse<T> through a WithHttpInfo name. No state or call order is defined here.
 */
using System.Collections.Generic;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v3.Models.Resources;

namespace DormeRel.Sdk.v3.Api.Resources
{
    /// <summary>
    /// Every member below must be implemented along with IApiAccessor's, since the interface
    /// declares no default bodies.
    /// </summary>
    public interface IStudentDisciplineIncidentBehaviorAssociationsApi : IApiAccessor
    {
		/// <summary>
		/// Void result. Callers wanting the response object use the WithHttpInfo form, which
		/// carries the same id and optional ifMatch.
		/// </summary>
		void DeleteStudentDisciplineIncidentBehaviorAssociationById (string id, string ifMatch = null);
        ApiResponse<object> DeleteStudentDisciplineIncidentBehaviorAssociationByIdWithHttpInfo (string id, string ifMatch = null);
		/// <summary>
		/// Returns DeletedResource entries. It accepts no resource field filters, only offset,
		/// limit, the two change-version bounds and snapshotIdentifier, each optional.
		/// </summary>
		List<DeletedResource> DeletesStudentDisciplineIncidentBehaviorAssociations (int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), string snapshotIdentifier = null);
        ApiResponse<List<DeletedResource>> DeletesStudentDisciplineIncidentBehaviorAssociationsWithHttpInfo (int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), string snapshotIdentifier = null);
		/// <summary>
		/// Twelve optional parameters. The first five (offset, limit, minChangeVersion,
		/// maxChangeVersion, totalCount) match the other query methods, followed by this
		/// collection's own filters, then id and snapshotIdentifier. totalCount is a bool? that
		/// exists only on the query, not on the deleted listing.
		/// </summary>
		List<RalvoBexStudentDisciplineIncidentBehaviorAssociation> GetStudentDisciplineIncidentBehaviorAssociations (int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string behaviorDescriptor = null, string incidentIdentifier = null, int? schoolId = default(int?), string studentUniqueId = null, string behaviorDetailedDescription = null, string id = null, string snapshotIdentifier = null);
        /// <summary>
        /// Same twelve parameters in the same order. The defaults given here are compiled into any
        /// call made through the interface, so changing one alters callers only when they are
        /// rebuilt.
        /// </summary>
        ApiResponse<List<RalvoBexStudentDisciplineIncidentBehaviorAssociation>> GetStudentDisciplineIncidentBehaviorAssociationsWithHttpInfo (int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string behaviorDescriptor = null, string incidentIdentifier = null, int? schoolId = default(int?), string studentUniqueId = null, string behaviorDetailedDescription = null, string id = null, string snapshotIdentifier = null);
		/// <summary>
		/// Single read. id is required, while ifNoneMatch and snapshotIdentifier default to null.
		/// </summary>
		RalvoBexStudentDisciplineIncidentBehaviorAssociation GetStudentDisciplineIncidentBehaviorAssociationsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexStudentDisciplineIncidentBehaviorAssociation> GetStudentDisciplineIncidentBehaviorAssociationsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
		/// <summary>
		/// Creation passes just the model and returns nothing.
		/// </summary>
		void PostStudentDisciplineIncidentBehaviorAssociation (RalvoBexStudentDisciplineIncidentBehaviorAssociation studentDisciplineIncidentBehaviorAssociation);
        ApiResponse<object> PostStudentDisciplineIncidentBehaviorAssociationWithHttpInfo (RalvoBexStudentDisciplineIncidentBehaviorAssociation studentDisciplineIncidentBehaviorAssociation);
		/// <summary>
		/// Replacement passes the id separately from the model, plus an optional ifMatch.
		/// </summary>
		void PutStudentDisciplineIncidentBehaviorAssociation (string id, RalvoBexStudentDisciplineIncidentBehaviorAssociation studentDisciplineIncidentBehaviorAssociation, string ifMatch = null);
        ApiResponse<object> PutStudentDisciplineIncidentBehaviorAssociationWithHttpInfo (string id, RalvoBexStudentDisciplineIncidentBehaviorAssociation studentDisciplineIncidentBehaviorAssociation, string ifMatch = null);
		/// <summary>
		/// From here the members are awaitable duplicates of the blocking ones. Task stands in for
		/// void, and Task&lt;ApiResponse&lt;T&gt;&gt; for each WithHttpInfo result.
		/// </summary>
		System.Threading.Tasks.Task DeleteStudentDisciplineIncidentBehaviorAssociationByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteStudentDisciplineIncidentBehaviorAssociationByIdAsyncWithHttpInfo (string id, string ifMatch = null);
		System.Threading.Tasks.Task<List<DeletedResource>> DeletesStudentDisciplineIncidentBehaviorAssociationsAsync (int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<DeletedResource>>> DeletesStudentDisciplineIncidentBehaviorAssociationsAsyncWithHttpInfo (int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), string snapshotIdentifier = null);
		/// <summary>
		/// Its parameter list must stay identical to the blocking query at the top of the
		/// interface, because the two are declared independently and nothing enforces the match.
		/// </summary>
		System.Threading.Tasks.Task<List<RalvoBexStudentDisciplineIncidentBehaviorAssociation>> GetStudentDisciplineIncidentBehaviorAssociationsAsync (int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string behaviorDescriptor = null, string incidentIdentifier = null, int? schoolId = default(int?), string studentUniqueId = null, string behaviorDetailedDescription = null, string id = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStudentDisciplineIncidentBehaviorAssociation>>> GetStudentDisciplineIncidentBehaviorAssociationsAsyncWithHttpInfo (int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string behaviorDescriptor = null, string incidentIdentifier = null, int? schoolId = default(int?), string studentUniqueId = null, string behaviorDetailedDescription = null, string id = null, string snapshotIdentifier = null);
		System.Threading.Tasks.Task<RalvoBexStudentDisciplineIncidentBehaviorAssociation> GetStudentDisciplineIncidentBehaviorAssociationsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexStudentDisciplineIncidentBehaviorAssociation>> GetStudentDisciplineIncidentBehaviorAssociationsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
		System.Threading.Tasks.Task PostStudentDisciplineIncidentBehaviorAssociationAsync (RalvoBexStudentDisciplineIncidentBehaviorAssociation studentDisciplineIncidentBehaviorAssociation);
        System.Threading.Tasks.Task<ApiResponse<object>> PostStudentDisciplineIncidentBehaviorAssociationAsyncWithHttpInfo (RalvoBexStudentDisciplineIncidentBehaviorAssociation studentDisciplineIncidentBehaviorAssociation);
		System.Threading.Tasks.Task PutStudentDisciplineIncidentBehaviorAssociationAsync (string id, RalvoBexStudentDisciplineIncidentBehaviorAssociation studentDisciplineIncidentBehaviorAssociation, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> PutStudentDisciplineIncidentBehaviorAssociationAsyncWithHttpInfo (string id, RalvoBexStudentDisciplineIncidentBehaviorAssociation studentDisciplineIncidentBehaviorAssociation, string ifMatch = null);
    }
}
