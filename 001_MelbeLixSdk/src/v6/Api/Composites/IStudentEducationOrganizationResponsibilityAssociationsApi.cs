/*
 * Declares the operations on student education organization responsibility association records
 * with the same layout as the association interface: delete by id, deletion and key-change
 * listings, a filtered query, fetch by id, create and replace. Each operation has a blocking form,
 * a blocking WithHttpInfo form that returns an ApiResponse wrapper, and Task-returning versions of
 * both, all four taking the same arguments. Only id and the model are ever required, and every
 * other argument defaults to null. The query differs from its sibling in its filters, which
 * include two DateTime? bounds and a responsibility descriptor.
 */
using System;
using System.Collections.Generic;
using MelbeLix.Sdk.v6.Models.Composites;
using MelbeLix.Sdk.Client;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// As an IApiAccessor, an implementation must satisfy that interface's members along with these
    /// operations.
    /// </summary>
    public interface IStudentEducationOrganizationResponsibilityAssociationsApi : IApiAccessor
    {
        /// <summary>
        /// Only id is required. ifMatch is optional and defaults to null. The void return gives
        /// nothing to inspect, so callers that need the response use the WithHttpInfo form.
        /// </summary>
        void DeleteStudentEducationOrganizationResponsibilityAssociationById(string id, string ifMatch = null);
        /// <summary>
        /// Same arguments as the void form. It differs only in returning ApiResponse&lt;Object&gt;.
        /// </summary>
        ApiResponse<Object> DeleteStudentEducationOrganizationResponsibilityAssociationByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// All arguments are nullable with null defaults. For example,
        /// DeletesStudentEducationOrganizationResponsibilityAssociations(offset: 50, limit: 25)
        /// leaves both change versions, totalCount and snapshotIdentifier null.
        /// </summary>
        List<TrackedChangesRalvoBexStudentEducationOrganizationResponsibilityAssociationDelete> DeletesStudentEducationOrganizationResponsibilityAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexStudentEducationOrganizationResponsibilityAssociationDelete>> DeletesStudentEducationOrganizationResponsibilityAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// beginDate and endDate are both DateTime?, so a positional call can swap them without a
        /// compile error. The same goes for the string filters responsibilityDescriptor,
        /// studentUniqueId and id. Naming the arguments, as in beginDate: start, endDate: end,
        /// keeps each value on the intended filter.
        /// </summary>
        List<RalvoBexStudentEducationOrganizationResponsibilityAssociation> GetStudentEducationOrganizationResponsibilityAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string responsibilityDescriptor = null, DateTime? beginDate = null, int? educationOrganizationId = null, string studentUniqueId = null, DateTime? endDate = null, string id = null, string snapshotIdentifier = null);
        /// <summary>
        /// Must keep the same parameter list and order as the query above and its two async
        /// versions.
        /// </summary>
        ApiResponse<List<RalvoBexStudentEducationOrganizationResponsibilityAssociation>> GetStudentEducationOrganizationResponsibilityAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string responsibilityDescriptor = null, DateTime? beginDate = null, int? educationOrganizationId = null, string studentUniqueId = null, DateTime? endDate = null, string id = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns one model instead of a list. ifNoneMatch and snapshotIdentifier may both be
        /// omitted.
        /// </summary>
        RalvoBexStudentEducationOrganizationResponsibilityAssociation GetStudentEducationOrganizationResponsibilityAssociationsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexStudentEducationOrganizationResponsibilityAssociation> GetStudentEducationOrganizationResponsibilityAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Same six optional arguments as the deletion listing. Only the list's element type,
        /// KeyChange instead of Delete, differs.
        /// </summary>
        List<TrackedChangesRalvoBexStudentEducationOrganizationResponsibilityAssociationKeyChange> KeyChangesStudentEducationOrganizationResponsibilityAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexStudentEducationOrganizationResponsibilityAssociationKeyChange>> KeyChangesStudentEducationOrganizationResponsibilityAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes only the model. Put below takes an id as well.
        /// </summary>
        void PostStudentEducationOrganizationResponsibilityAssociation(RalvoBexStudentEducationOrganizationResponsibilityAssociation studentEducationOrganizationResponsibilityAssociation);
        ApiResponse<Object> PostStudentEducationOrganizationResponsibilityAssociationWithHttpInfo(RalvoBexStudentEducationOrganizationResponsibilityAssociation studentEducationOrganizationResponsibilityAssociation);
        /// <summary>
        /// id first, then the model, then an optional ifMatch, the same order the association
        /// interface uses for its replace operation.
        /// </summary>
        void PutStudentEducationOrganizationResponsibilityAssociation(string id, RalvoBexStudentEducationOrganizationResponsibilityAssociation studentEducationOrganizationResponsibilityAssociation, string ifMatch = null);
        ApiResponse<Object> PutStudentEducationOrganizationResponsibilityAssociationWithHttpInfo(string id, RalvoBexStudentEducationOrganizationResponsibilityAssociation studentEducationOrganizationResponsibilityAssociation, string ifMatch = null);

        /// <summary>
        /// The Task-returning block lists the same operations in the same order as the blocking
        /// block above. Adding or changing one means changing its counterpart too.
        /// </summary>
        System.Threading.Tasks.Task DeleteStudentEducationOrganizationResponsibilityAssociationByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteStudentEducationOrganizationResponsibilityAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Awaiting this gives the same list type the blocking deletion listing returns.
        /// </summary>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentEducationOrganizationResponsibilityAssociationDelete>> DeletesStudentEducationOrganizationResponsibilityAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentEducationOrganizationResponsibilityAssociationDelete>>> DeletesStudentEducationOrganizationResponsibilityAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Task version of the filtered query. Its parameter order, including the two DateTime?
        /// bounds, must match the blocking query exactly.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexStudentEducationOrganizationResponsibilityAssociation>> GetStudentEducationOrganizationResponsibilityAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string responsibilityDescriptor = null, DateTime? beginDate = null, int? educationOrganizationId = null, string studentUniqueId = null, DateTime? endDate = null, string id = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStudentEducationOrganizationResponsibilityAssociation>>> GetStudentEducationOrganizationResponsibilityAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string responsibilityDescriptor = null, DateTime? beginDate = null, int? educationOrganizationId = null, string studentUniqueId = null, DateTime? endDate = null, string id = null, string snapshotIdentifier = null);
        /// <summary>
        /// Task version of the fetch by id. Only id is required.
        /// </summary>
        System.Threading.Tasks.Task<RalvoBexStudentEducationOrganizationResponsibilityAssociation> GetStudentEducationOrganizationResponsibilityAssociationsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexStudentEducationOrganizationResponsibilityAssociation>> GetStudentEducationOrganizationResponsibilityAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Task version of the key-change listing, with the same optional arguments.
        /// </summary>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentEducationOrganizationResponsibilityAssociationKeyChange>> KeyChangesStudentEducationOrganizationResponsibilityAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentEducationOrganizationResponsibilityAssociationKeyChange>>> KeyChangesStudentEducationOrganizationResponsibilityAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The plain Task carries no result. The next member wraps the response in
        /// ApiResponse&lt;Object&gt; for callers that need it.
        /// </summary>
        System.Threading.Tasks.Task PostStudentEducationOrganizationResponsibilityAssociationAsync(RalvoBexStudentEducationOrganizationResponsibilityAssociation studentEducationOrganizationResponsibilityAssociation);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostStudentEducationOrganizationResponsibilityAssociationAsyncWithHttpInfo(RalvoBexStudentEducationOrganizationResponsibilityAssociation studentEducationOrganizationResponsibilityAssociation);
        /// <summary>
        /// Task version of replace, with the same required id and model and the same optional
        /// ifMatch.
        /// </summary>
        System.Threading.Tasks.Task PutStudentEducationOrganizationResponsibilityAssociationAsync(string id, RalvoBexStudentEducationOrganizationResponsibilityAssociation studentEducationOrganizationResponsibilityAssociation, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutStudentEducationOrganizationResponsibilityAssociationAsyncWithHttpInfo(string id, RalvoBexStudentEducationOrganizationResponsibilityAssociation studentEducationOrganizationResponsibilityAssociation, string ifMatch = null);
    }
}
