/*
 * Declares the client contract for staff-to-program links using the same six operations and four
 * call forms as its sibling interfaces, 24 members in total. The plain forms return a model, a
 * list or nothing. The WithHttpInfo forms return ApiResponse typed over the same result, with
 * object standing in for void. All filters, paging values and version bounds are nullable and
 * default to null, so a caller supplies only what it needs.
 */
using System;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v3.Models.Resources;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DormeRel.Sdk.v3.Api.Resources
{
    /// <summary>
    /// An implementation must provide every member below plus those inherited from IApiAccessor.
    /// Each sync member has a Task-returning twin with an identical parameter list.
    /// </summary>
    public interface IStaffProgramAssociationsApi : IApiAccessor
    {
        void DeleteStaffProgramAssociationById(string id, string ifMatch = null);

        ApiResponse<object> DeleteStaffProgramAssociationByIdWithHttpInfo(string id, string ifMatch = null);

        /// <summary>
        /// Returns DeletedResource entries rather than full models and accepts no field filters.
        /// Paging is int? and the change-version range is long?, matching the list query, so both
        /// queries can use the same bounds.
        /// </summary>
        List<DeletedResource> DeletesStaffProgramAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

        ApiResponse<List<DeletedResource>> DeletesStaffProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

        /// <summary>
        /// Takes fourteen optional parameters: five strings, three int? (offset, limit,
        /// programEducationOrganizationId), two DateTime? and two bool? (totalCount,
        /// studentRecordAccess). Because types repeat, a positional call that puts an organization
        /// id into the limit slot still compiles, which is why named arguments are the safer call
        /// style. The three other list-query forms repeat this exact order.
        /// </summary>
        List<RalvoBexStaffProgramAssociation> GetStaffProgramAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string staffUniqueId = null, DateTime? endDate = null, string id = null, bool? studentRecordAccess = null, string snapshotIdentifier = null);

        ApiResponse<List<RalvoBexStaffProgramAssociation>> GetStaffProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string staffUniqueId = null, DateTime? endDate = null, string id = null, bool? studentRecordAccess = null, string snapshotIdentifier = null);

        /// <summary>
        /// Returns a single model. Only id is required; ifNoneMatch and snapshotIdentifier are
        /// optional strings that default to null.
        /// </summary>
        RalvoBexStaffProgramAssociation GetStaffProgramAssociationsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        ApiResponse<RalvoBexStaffProgramAssociation> GetStaffProgramAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        void PostStaffProgramAssociation(RalvoBexStaffProgramAssociation staffProgramAssociation);

        ApiResponse<object> PostStaffProgramAssociationWithHttpInfo(RalvoBexStaffProgramAssociation staffProgramAssociation);

        /// <summary>
        /// Replace needs both the id and the full model; ifMatch is the only optional argument.
        /// Create, just above, takes the model alone.
        /// </summary>
        void PutStaffProgramAssociation(string id, RalvoBexStaffProgramAssociation staffProgramAssociation, string ifMatch = null);

        ApiResponse<object> PutStaffProgramAssociationWithHttpInfo(string id, RalvoBexStaffProgramAssociation staffProgramAssociation, string ifMatch = null);

        /// <summary>
        /// The Task-based forms begin here, in the same order as above. Void operations map to a
        /// bare Task, and their WithHttpInfo twins to Task&lt;ApiResponse&lt;object&gt;&gt;.
        /// </summary>
        Task DeleteStaffProgramAssociationByIdAsync(string id, string ifMatch = null);

        Task<ApiResponse<object>> DeleteStaffProgramAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null);

        Task<List<DeletedResource>> DeletesStaffProgramAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

        Task<ApiResponse<List<DeletedResource>>> DeletesStaffProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

        Task<List<RalvoBexStaffProgramAssociation>> GetStaffProgramAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string staffUniqueId = null, DateTime? endDate = null, string id = null, bool? studentRecordAccess = null, string snapshotIdentifier = null);

        Task<ApiResponse<List<RalvoBexStaffProgramAssociation>>> GetStaffProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string staffUniqueId = null, DateTime? endDate = null, string id = null, bool? studentRecordAccess = null, string snapshotIdentifier = null);

        Task<RalvoBexStaffProgramAssociation> GetStaffProgramAssociationsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        Task<ApiResponse<RalvoBexStaffProgramAssociation>> GetStaffProgramAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        Task PostStaffProgramAssociationAsync(RalvoBexStaffProgramAssociation staffProgramAssociation);

        Task<ApiResponse<object>> PostStaffProgramAssociationAsyncWithHttpInfo(RalvoBexStaffProgramAssociation staffProgramAssociation);

        Task PutStaffProgramAssociationAsync(string id, RalvoBexStaffProgramAssociation staffProgramAssociation, string ifMatch = null);

        Task<ApiResponse<object>> PutStaffProgramAssociationAsyncWithHttpInfo(string id, RalvoBexStaffProgramAssociation staffProgramAssociation, string ifMatch = null);
    }

}
