/*
 * Declares the client operations for staff program association records, with the same seven
 * operations and four-signature pattern as the staff leave interface. Each operation has a
 * synchronous plain form, a synchronous WithHttpInfo form that wraps the result in ApiResponse,
 * and Task-returning async twins of both. GetStaffProgramAssociations has the longest parameter
 * list of the three interfaces, fourteen, because it adds eight filters between the shared paging
 * block and snapshotIdentifier. Lookup, replace and delete are keyed by a string id, while create
 * takes only the model.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Resources;

namespace MelbeLix.Sdk.v6.Api.Resources
{
    /// <summary>
    /// As with the other resource interfaces, IApiAccessor's members come along with the 28
    /// operations declared here, so a mock or alternate implementation has to provide both.
    /// </summary>
    public interface IStaffProgramAssociationsApi : IApiAccessor
    {
        /// <summary>
        /// Keyed by the string id only, not by the beginDate, program and staffUniqueId fields that
        /// GetStaffProgramAssociations can filter on; ifMatch is the sole optional argument.
        /// </summary>
        void DeleteStaffProgramAssociationById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteStaffProgramAssociationByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// This six-parameter change-tracking signature is identical to
        /// KeyChangesStaffProgramAssociations. offset and limit are both int?, and minChangeVersion
        /// and maxChangeVersion are both long?. A positional call that swaps either pair still
        /// compiles, so named arguments are the safer way to call these.
        /// </summary>
        List<TrackedChangesRalvoBexStaffProgramAssociationDelete> DeletesStaffProgramAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexStaffProgramAssociationDelete>> DeletesStaffProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// programEducationOrganizationId is int? while programName and programTypeDescriptor are
        /// strings, so the compiler catches some positional mix-ups. It does not catch beginDate
        /// and endDate, which are both DateTime?. studentRecordAccess as bool? lets null mean no
        /// value passed, separate from false.
        /// </summary>
        List<RalvoBexStaffProgramAssociation> GetStaffProgramAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string staffUniqueId = null, DateTime? endDate = null, string id = null, bool? studentRecordAccess = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexStaffProgramAssociation>> GetStaffProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string staffUniqueId = null, DateTime? endDate = null, string id = null, bool? studentRecordAccess = null, string snapshotIdentifier = null);
        /// <summary>
        /// A single-record read by id that returns RalvoBexStaffProgramAssociation. It takes an
        /// optional ifNoneMatch and shares the optional snapshotIdentifier with every list read in
        /// this interface.
        /// </summary>
        RalvoBexStaffProgramAssociation GetStaffProgramAssociationsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexStaffProgramAssociation> GetStaffProgramAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns TrackedChangesRalvoBexStaffProgramAssociationKeyChange items instead of the
        /// Delete variant, with the same six parameters as DeletesStaffProgramAssociations.
        /// </summary>
        List<TrackedChangesRalvoBexStaffProgramAssociationKeyChange> KeyChangesStaffProgramAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexStaffProgramAssociationKeyChange>> KeyChangesStaffProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Creation takes just the model; there is no id or ifMatch argument, unlike the put
        /// overloads.
        /// </summary>
        void PostStaffProgramAssociation(RalvoBexStaffProgramAssociation staffProgramAssociation);
        ApiResponse<Object> PostStaffProgramAssociationWithHttpInfo(RalvoBexStaffProgramAssociation staffProgramAssociation);
        /// <summary>
        /// The id and the model are passed separately, and nothing in the signature links the id to
        /// a field of staffProgramAssociation; ifMatch is optional and comes last.
        /// </summary>
        void PutStaffProgramAssociation(string id, RalvoBexStaffProgramAssociation staffProgramAssociation, string ifMatch = null);
        ApiResponse<Object> PutStaffProgramAssociationWithHttpInfo(string id, RalvoBexStaffProgramAssociation staffProgramAssociation, string ifMatch = null);
        /// <summary>
        /// The async members repeat the synchronous ones in the same order with identical parameter
        /// lists and defaults, returning Task or Task&lt;T&gt; in place of void or T; none accept a
        /// CancellationToken.
        /// </summary>
        Task DeleteStaffProgramAssociationByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<object>> DeleteStaffProgramAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<TrackedChangesRalvoBexStaffProgramAssociationDelete>> DeletesStaffProgramAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexStaffProgramAssociationDelete>>> DeletesStaffProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Must stay aligned parameter for parameter with GetStaffProgramAssociations and its
        /// WithHttpInfo forms, so that callers can move between sync and async with the same
        /// argument list.
        /// </summary>
        Task<List<RalvoBexStaffProgramAssociation>> GetStaffProgramAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string staffUniqueId = null, DateTime? endDate = null, string id = null, bool? studentRecordAccess = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexStaffProgramAssociation>>> GetStaffProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string staffUniqueId = null, DateTime? endDate = null, string id = null, bool? studentRecordAccess = null, string snapshotIdentifier = null);
        Task<RalvoBexStaffProgramAssociation> GetStaffProgramAssociationsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexStaffProgramAssociation>> GetStaffProgramAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<List<TrackedChangesRalvoBexStaffProgramAssociationKeyChange>> KeyChangesStaffProgramAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexStaffProgramAssociationKeyChange>>> KeyChangesStaffProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns a bare Task matching the void PostStaffProgramAssociation; through this
        /// interface the ApiResponse is reachable only via the WithHttpInfo twin on the next line.
        /// </summary>
        Task PostStaffProgramAssociationAsync(RalvoBexStaffProgramAssociation staffProgramAssociation);
        Task<ApiResponse<object>> PostStaffProgramAssociationAsyncWithHttpInfo(RalvoBexStaffProgramAssociation staffProgramAssociation);
        /// <summary>
        /// As in the synchronous put, id and the model are distinct arguments and ifMatch defaults
        /// to null.
        /// </summary>
        Task PutStaffProgramAssociationAsync(string id, RalvoBexStaffProgramAssociation staffProgramAssociation, string ifMatch = null);
        Task<ApiResponse<object>> PutStaffProgramAssociationAsyncWithHttpInfo(string id, RalvoBexStaffProgramAssociation staffProgramAssociation, string ifMatch = null);
    }
}
