/*
 * Declares the operations on staff program association records: delete by id, list deletions, list
 * or fetch records, list key changes, create, and replace. Each operation comes in four shapes.
 * There is a synchronous call that returns the bare result and a synchronous WithHttpInfo call
 * that returns that result inside ApiResponse, plus Task-returning async versions of both with
 * identical parameters. Operations that return nothing are void or Task in the plain shape and
 * ApiResponse<object> in the WithHttpInfo shape. Every parameter other than id and the record body
 * is optional and defaults to null.
 */
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// Extends IApiAccessor, so any implementation can also be handed to code that takes that base
    /// type; this interface adds only the resource operations below.
    /// </summary>
    public interface IStaffProgramAssociationsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Only id is required, and ifMatch stays null when omitted. This form returns nothing, so
        /// a caller that needs the reply uses DeleteStaffProgramAssociationByIdWithHttpInfo with
        /// the same arguments to get ApiResponse&lt;object&gt;.
        /// </summary>
        void DeleteStaffProgramAssociationById(string id, string ifMatch = null);
        ApiResponse<object> DeleteStaffProgramAssociationByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// All six parameters are optional. For an int?, limit = default is null, just like the
        /// explicit nulls, so DeletesStaffProgramAssociations() with no arguments leaves paging,
        /// the change-version range, totalCount and snapshotIdentifier all unset.
        /// </summary>
        List<TrackedChangesRalvoBexStaffProgramAssociationDelete> DeletesStaffProgramAssociations(int? offset = null, int? limit = default, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexStaffProgramAssociationDelete>> DeletesStaffProgramAssociationsWithHttpInfo(int? offset = null, int? limit = default, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The first five parameters match the deletes and key-change queries; then eight filters,
        /// beginDate through studentRecordAccess, come before snapshotIdentifier, which is
        /// fourteenth. Passing it by position would need thirteen earlier arguments, so passing it
        /// by name is the practical way. Nullable filters keep null distinct from values such as
        /// false or 0.
        /// </summary>
        List<RalvoBexStaffProgramAssociation> GetStaffProgramAssociations(int? offset = null, int? limit = default, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = default, int? programEducationOrganizationId = default, string programName = null, string programTypeDescriptor = null, string staffUniqueId = null, DateTime? endDate = null, string id = null, bool? studentRecordAccess = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexStaffProgramAssociation>> GetStaffProgramAssociationsWithHttpInfo(int? offset = null, int? limit = default, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = default, int? programEducationOrganizationId = default, string programName = null, string programTypeDescriptor = null, string staffUniqueId = null, DateTime? endDate = null, string id = null, bool? studentRecordAccess = null, string snapshotIdentifier = null);
        /// <summary>
        /// Fetches one record by id and returns it directly rather than in a list; ifNoneMatch and
        /// snapshotIdentifier stay null when omitted.
        /// </summary>
        RalvoBexStaffProgramAssociation GetStaffProgramAssociationsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexStaffProgramAssociation> GetStaffProgramAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Same parameter list and defaults as DeletesStaffProgramAssociations; only the element
        /// type of the returned list differs.
        /// </summary>
        List<TrackedChangesRalvoBexStaffProgramAssociationKeyChange> KeyChangesStaffProgramAssociations(int? offset = null, int? limit = default, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexStaffProgramAssociationKeyChange>> KeyChangesStaffProgramAssociationsWithHttpInfo(int? offset = null, int? limit = default, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes the full record and no id, unlike PutStaffProgramAssociation, and this form
        /// returns nothing.
        /// </summary>
        void PostStaffProgramAssociation(RalvoBexStaffProgramAssociation staffProgramAssociation);
        ApiResponse<object> PostStaffProgramAssociationWithHttpInfo(RalvoBexStaffProgramAssociation staffProgramAssociation);
        /// <summary>
        /// The id and the body are separate required arguments, and ifMatch is optional, as in the
        /// delete by id.
        /// </summary>
        void PutStaffProgramAssociation(string id, RalvoBexStaffProgramAssociation staffProgramAssociation, string ifMatch = null);
        ApiResponse<object> PutStaffProgramAssociationWithHttpInfo(string id, RalvoBexStaffProgramAssociation staffProgramAssociation, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// Each async member keeps the parameters and defaults of its synchronous twin and wraps
        /// the same result in Task or Task&lt;T&gt;. In these names the WithHttpInfo suffix comes
        /// after Async.
        /// </summary>
        Task DeleteStaffProgramAssociationByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<object>> DeleteStaffProgramAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<TrackedChangesRalvoBexStaffProgramAssociationDelete>> DeletesStaffProgramAssociationsAsync(int? offset = null, int? limit = default, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexStaffProgramAssociationDelete>>> DeletesStaffProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = default, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<List<RalvoBexStaffProgramAssociation>> GetStaffProgramAssociationsAsync(int? offset = null, int? limit = default, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = default, int? programEducationOrganizationId = default, string programName = null, string programTypeDescriptor = null, string staffUniqueId = null, DateTime? endDate = null, string id = null, bool? studentRecordAccess = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexStaffProgramAssociation>>> GetStaffProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = default, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = default, int? programEducationOrganizationId = default, string programName = null, string programTypeDescriptor = null, string staffUniqueId = null, DateTime? endDate = null, string id = null, bool? studentRecordAccess = null, string snapshotIdentifier = null);
        Task<RalvoBexStaffProgramAssociation> GetStaffProgramAssociationsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexStaffProgramAssociation>> GetStaffProgramAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<List<TrackedChangesRalvoBexStaffProgramAssociationKeyChange>> KeyChangesStaffProgramAssociationsAsync(int? offset = null, int? limit = default, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexStaffProgramAssociationKeyChange>>> KeyChangesStaffProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = default, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task PostStaffProgramAssociationAsync(RalvoBexStaffProgramAssociation staffProgramAssociation);
        Task<ApiResponse<object>> PostStaffProgramAssociationAsyncWithHttpInfo(RalvoBexStaffProgramAssociation staffProgramAssociation);
        Task PutStaffProgramAssociationAsync(string id, RalvoBexStaffProgramAssociation staffProgramAssociation, string ifMatch = null);
        Task<ApiResponse<object>> PutStaffProgramAssociationAsyncWithHttpInfo(string id, RalvoBexStaffProgramAssociation staffProgramAssociation, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
