/*
 * Declares the same seven-operation shape for responsibility associations: delete by id, deletions
 * feed, filtered listing, get by id, key-changes feed, create and replace. Each operation is
 * offered as blocking and Task-returning calls, each with a WithHttpInfo variant typed
 * ApiResponse<T>. Its listing query differs from the student-association contract by filtering on
 * nullable DateTime values, which is why System is imported. Every optional parameter defaults to
 * null, and implementers also take on IApiAccessor's members.
 */
using RestSharp;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Resources;

namespace RalvoBex.MN.Sdk.Apis.Resources
{
    /// <summary>
    /// Any implementer must supply all 28 members. As in the sibling contract, the four forms of
    /// each operation share one parameter list, so edits must stay in step across all four.
    /// </summary>
    public interface IStudentEducationOrganizationResponsibilityAssociationsApi : IApiAccessor
    {
        /// <summary>
        /// Takes a required id and an optional ifMatch and returns void. Use the WithHttpInfo
        /// sibling when the response must be inspected.
        /// </summary>
        void DeleteStudentEducationOrganizationResponsibilityAssociationById(string id, string ifMatch = null);
        ApiResponse<object> DeleteStudentEducationOrganizationResponsibilityAssociationByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// This feed's parameters are the six paging, window, count and snapshot values used by
        /// every feed here. The element type is the responsibility-association Delete record.
        /// </summary>
        List<TrackedChangesRalvoBexStudentEducationOrganizationResponsibilityAssociationDelete> DeletesStudentEducationOrganizationResponsibilityAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexStudentEducationOrganizationResponsibilityAssociationDelete>> DeletesStudentEducationOrganizationResponsibilityAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes 12 parameters: five paging, window and count values, then
        /// responsibilityDescriptor, beginDate, educationOrganizationId, studentUniqueId, endDate,
        /// id and snapshotIdentifier. beginDate and endDate are not adjacent, so positional callers
        /// can easily misplace them; prefer named arguments. Because the dates are DateTime?, null
        /// differs from DateTime.MinValue.
        /// </summary>
        List<RalvoBexStudentEducationOrganizationResponsibilityAssociation> GetStudentEducationOrganizationResponsibilityAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string responsibilityDescriptor = null, DateTime? beginDate = null, int? educationOrganizationId = null, string studentUniqueId = null, DateTime? endDate = null, string id = null, string snapshotIdentifier = null);
        /// <summary>
        /// Must keep the same 12-parameter order as the plain listing above.
        /// </summary>
        ApiResponse<List<RalvoBexStudentEducationOrganizationResponsibilityAssociation>> GetStudentEducationOrganizationResponsibilityAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string responsibilityDescriptor = null, DateTime? beginDate = null, int? educationOrganizationId = null, string studentUniqueId = null, DateTime? endDate = null, string id = null, string snapshotIdentifier = null);
        /// <summary>
        /// A single-entity lookup in which the id is required and the other two arguments are
        /// optional.
        /// </summary>
        RalvoBexStudentEducationOrganizationResponsibilityAssociation GetStudentEducationOrganizationResponsibilityAssociationsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexStudentEducationOrganizationResponsibilityAssociation> GetStudentEducationOrganizationResponsibilityAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Mirrors the deletions feed's parameters but yields KeyChange records.
        /// </summary>
        List<TrackedChangesRalvoBexStudentEducationOrganizationResponsibilityAssociationKeyChange> KeyChangesStudentEducationOrganizationResponsibilityAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexStudentEducationOrganizationResponsibilityAssociationKeyChange>> KeyChangesStudentEducationOrganizationResponsibilityAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create takes only the body; no id or ifMatch is accepted here.
        /// </summary>
        void PostStudentEducationOrganizationResponsibilityAssociation(RalvoBexStudentEducationOrganizationResponsibilityAssociation studentEducationOrganizationResponsibilityAssociation);
        ApiResponse<object> PostStudentEducationOrganizationResponsibilityAssociationWithHttpInfo(RalvoBexStudentEducationOrganizationResponsibilityAssociation studentEducationOrganizationResponsibilityAssociation);
        /// <summary>
        /// Replace requires both the id and the body, with ifMatch as the optional trailing
        /// argument.
        /// </summary>
        void PutStudentEducationOrganizationResponsibilityAssociation(string id, RalvoBexStudentEducationOrganizationResponsibilityAssociation studentEducationOrganizationResponsibilityAssociation, string ifMatch = null);
        ApiResponse<object> PutStudentEducationOrganizationResponsibilityAssociationWithHttpInfo(string id, RalvoBexStudentEducationOrganizationResponsibilityAssociation studentEducationOrganizationResponsibilityAssociation, string ifMatch = null);
        /// <summary>
        /// Async members start here, each keeping its sync counterpart's parameters and wrapping
        /// its result in Task.
        /// </summary>
        Task DeleteStudentEducationOrganizationResponsibilityAssociationByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<object>> DeleteStudentEducationOrganizationResponsibilityAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<TrackedChangesRalvoBexStudentEducationOrganizationResponsibilityAssociationDelete>> DeletesStudentEducationOrganizationResponsibilityAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexStudentEducationOrganizationResponsibilityAssociationDelete>>> DeletesStudentEducationOrganizationResponsibilityAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// This is the async form of the 12-parameter listing, so the same caution about the
        /// separated beginDate and endDate applies.
        /// </summary>
        Task<List<RalvoBexStudentEducationOrganizationResponsibilityAssociation>> GetStudentEducationOrganizationResponsibilityAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string responsibilityDescriptor = null, DateTime? beginDate = null, int? educationOrganizationId = null, string studentUniqueId = null, DateTime? endDate = null, string id = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexStudentEducationOrganizationResponsibilityAssociation>>> GetStudentEducationOrganizationResponsibilityAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string responsibilityDescriptor = null, DateTime? beginDate = null, int? educationOrganizationId = null, string studentUniqueId = null, DateTime? endDate = null, string id = null, string snapshotIdentifier = null);
        /// <summary>
        /// Awaiting this yields one entity or whatever the implementation produces for an id
        /// lookup; the id is the only required argument.
        /// </summary>
        Task<RalvoBexStudentEducationOrganizationResponsibilityAssociation> GetStudentEducationOrganizationResponsibilityAssociationsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexStudentEducationOrganizationResponsibilityAssociation>> GetStudentEducationOrganizationResponsibilityAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<List<TrackedChangesRalvoBexStudentEducationOrganizationResponsibilityAssociationKeyChange>> KeyChangesStudentEducationOrganizationResponsibilityAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexStudentEducationOrganizationResponsibilityAssociationKeyChange>>> KeyChangesStudentEducationOrganizationResponsibilityAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns a plain Task with no value; the WithHttpInfo twin below carries
        /// ApiResponse&lt;object&gt;.
        /// </summary>
        Task PostStudentEducationOrganizationResponsibilityAssociationAsync(RalvoBexStudentEducationOrganizationResponsibilityAssociation studentEducationOrganizationResponsibilityAssociation);
        Task<ApiResponse<object>> PostStudentEducationOrganizationResponsibilityAssociationAsyncWithHttpInfo(RalvoBexStudentEducationOrganizationResponsibilityAssociation studentEducationOrganizationResponsibilityAssociation);
        /// <summary>
        /// This is the async replace, whose argument order (id, body, ifMatch) matches the
        /// synchronous form.
        /// </summary>
        Task PutStudentEducationOrganizationResponsibilityAssociationAsync(string id, RalvoBexStudentEducationOrganizationResponsibilityAssociation studentEducationOrganizationResponsibilityAssociation, string ifMatch = null);
        Task<ApiResponse<object>> PutStudentEducationOrganizationResponsibilityAssociationAsyncWithHttpInfo(string id, RalvoBexStudentEducationOrganizationResponsibilityAssociation studentEducationOrganizationResponsibilityAssociation, string ifMatch = null);
    }
}
