/*
 * Declares the client contract for associations between students and migrant education programs,
 * with the same six operations as the other resource interfaces: delete by id, list deletions,
 * filtered query, fetch by id, create, and replace. Each operation has blocking,
 * blocking-with-ApiResponse, Task, and Task-with-ApiResponse forms sharing one parameter list. The
 * System import is needed because several query filters are nullable DateTime values.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Resources;

namespace MelbeLix.Sdk.v3.Api.Resources
{
    /// <summary>
    /// Also an IApiAccessor, so it must keep whatever that base interface declares alongside the
    /// twenty-four members listed here.
    /// </summary>
    public interface IStudentMigrantEducationProgramAssociationsApi : IApiAccessor
    {
        /// <summary>
        /// Only id is required; ifMatch may be left null. The WithHttpInfo twin on the next line
        /// returns ApiResponse&lt;object&gt; for callers who need status details.
        /// </summary>
        void DeleteStudentMigrantEducationProgramAssociationById(string id, string ifMatch = null);
        ApiResponse<object> DeleteStudentMigrantEducationProgramAssociationByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Accepts paging and change-version arguments only. None of the association filters from
        /// the query method apply to this call.
        /// </summary>
        List<RalvoBexStudentMigrantEducationProgramAssociation> DeletesStudentMigrantEducationProgramAssociations(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        ApiResponse<List<RalvoBexStudentMigrantEducationProgramAssociation>> DeletesStudentMigrantEducationProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Takes twenty optional arguments, all defaulting to null, and eight of them are DateTime?
        /// values. Both educationOrganizationId and programEducationOrganizationId are int?, so
        /// swapping them by position still compiles; named arguments prevent that mistake. For the
        /// bool? arguments totalCount and priorityForServices, passing false is a different value
        /// from leaving them null.
        /// </summary>
        List<RalvoBexStudentMigrantEducationProgramAssociation> GetStudentMigrantEducationProgramAssociations(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string continuationOfServicesReasonDescriptor = null, DateTime? eligibilityExpirationDate = null, DateTime? lastQualifyingMove = null, bool? priorityForServices = null, DateTime? qualifyingArrivalDate = null, DateTime? stateResidencyDate = null, DateTime? usInitialEntry = null, DateTime? usInitialSchoolEntry = null, DateTime? usMostRecentEntry = null);
        /// <summary>
        /// Must list exactly the same twenty parameters as
        /// GetStudentMigrantEducationProgramAssociations. A positional call to either form then
        /// binds each value to the same filter.
        /// </summary>
        ApiResponse<List<RalvoBexStudentMigrantEducationProgramAssociation>> GetStudentMigrantEducationProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string continuationOfServicesReasonDescriptor = null, DateTime? eligibilityExpirationDate = null, DateTime? lastQualifyingMove = null, bool? priorityForServices = null, DateTime? qualifyingArrivalDate = null, DateTime? stateResidencyDate = null, DateTime? usInitialEntry = null, DateTime? usInitialSchoolEntry = null, DateTime? usMostRecentEntry = null);
        /// <summary>
        /// id is mandatory and ifNoneMatch is optional. The result is one association, not a list.
        /// </summary>
        RalvoBexStudentMigrantEducationProgramAssociation GetStudentMigrantEducationProgramAssociationsById(string id, string ifNoneMatch = null);
        ApiResponse<RalvoBexStudentMigrantEducationProgramAssociation> GetStudentMigrantEducationProgramAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null);
        /// <summary>
        /// The association model has no default and must be supplied. The call carries no id, in
        /// contrast to the Put method below it.
        /// </summary>
        void PostStudentMigrantEducationProgramAssociation(RalvoBexStudentMigrantEducationProgramAssociation studentMigrantEducationProgramAssociation);
        ApiResponse<object> PostStudentMigrantEducationProgramAssociationWithHttpInfo(RalvoBexStudentMigrantEducationProgramAssociation studentMigrantEducationProgramAssociation);
        /// <summary>
        /// Takes the id as its own argument ahead of the model, then an optional ifMatch string in
        /// the last position, as in the delete-by-id call.
        /// </summary>
        void PutStudentMigrantEducationProgramAssociation(string id, RalvoBexStudentMigrantEducationProgramAssociation studentMigrantEducationProgramAssociation, string ifMatch = null);
        ApiResponse<object> PutStudentMigrantEducationProgramAssociationWithHttpInfo(string id, RalvoBexStudentMigrantEducationProgramAssociation studentMigrantEducationProgramAssociation, string ifMatch = null);
        /// <summary>
        /// From here the async members repeat the blocking ones in the same order. Void becomes
        /// Task, and any result T becomes Task&lt;T&gt;, with parameters unchanged.
        /// </summary>
        Task DeleteStudentMigrantEducationProgramAssociationByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<object>> DeleteStudentMigrantEducationProgramAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<RalvoBexStudentMigrantEducationProgramAssociation>> DeletesStudentMigrantEducationProgramAssociationsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        Task<ApiResponse<List<RalvoBexStudentMigrantEducationProgramAssociation>>> DeletesStudentMigrantEducationProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Uses the same twenty filters, in the same order, as the blocking query, so positional
        /// arguments move between the two without edits.
        /// </summary>
        Task<List<RalvoBexStudentMigrantEducationProgramAssociation>> GetStudentMigrantEducationProgramAssociationsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string continuationOfServicesReasonDescriptor = null, DateTime? eligibilityExpirationDate = null, DateTime? lastQualifyingMove = null, bool? priorityForServices = null, DateTime? qualifyingArrivalDate = null, DateTime? stateResidencyDate = null, DateTime? usInitialEntry = null, DateTime? usInitialSchoolEntry = null, DateTime? usMostRecentEntry = null);
        Task<ApiResponse<List<RalvoBexStudentMigrantEducationProgramAssociation>>> GetStudentMigrantEducationProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string continuationOfServicesReasonDescriptor = null, DateTime? eligibilityExpirationDate = null, DateTime? lastQualifyingMove = null, bool? priorityForServices = null, DateTime? qualifyingArrivalDate = null, DateTime? stateResidencyDate = null, DateTime? usInitialEntry = null, DateTime? usInitialSchoolEntry = null, DateTime? usMostRecentEntry = null);
        Task<RalvoBexStudentMigrantEducationProgramAssociation> GetStudentMigrantEducationProgramAssociationsByIdAsync(string id, string ifNoneMatch = null);
        Task<ApiResponse<RalvoBexStudentMigrantEducationProgramAssociation>> GetStudentMigrantEducationProgramAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
        Task PostStudentMigrantEducationProgramAssociationAsync(RalvoBexStudentMigrantEducationProgramAssociation studentMigrantEducationProgramAssociation);
        Task<ApiResponse<object>> PostStudentMigrantEducationProgramAssociationAsyncWithHttpInfo(RalvoBexStudentMigrantEducationProgramAssociation studentMigrantEducationProgramAssociation);
        Task PutStudentMigrantEducationProgramAssociationAsync(string id, RalvoBexStudentMigrantEducationProgramAssociation studentMigrantEducationProgramAssociation, string ifMatch = null);
        Task<ApiResponse<object>> PutStudentMigrantEducationProgramAssociationAsyncWithHttpInfo(string id, RalvoBexStudentMigrantEducationProgramAssociation studentMigrantEducationProgramAssociation, string ifMatch = null);
    }
}
