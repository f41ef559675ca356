/*
 * Declares the client operations for staff school association records, using the same seven
 * operations and four forms of each as the other staff resource interfaces. The four forms are
 * plain synchronous, synchronous WithHttpInfo returning ApiResponse, and async Task versions of
 * both. The three list reads all begin with offset, limit, minChangeVersion, maxChangeVersion and
 * totalCount and end with snapshotIdentifier. GetStaffSchoolAssociations adds six filters in
 * between, and every optional parameter is nullable with a null default.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Resources;

namespace MelbeLix.Sdk.v6.Api.Resources
{
    /// <summary>
    /// Extends IApiAccessor, so the 28 members below are in addition to whatever that interface
    /// requires of an implementation.
    /// </summary>
    public interface IStaffSchoolAssociationsApi : IApiAccessor
    {
        /// <summary>
        /// Delete needs only the string id, with ifMatch optional, and returns nothing; the
        /// WithHttpInfo overload on the next line gives an ApiResponse&lt;Object&gt; instead.
        /// </summary>
        void DeleteStaffSchoolAssociationById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteStaffSchoolAssociationByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Returns TrackedChangesRalvoBexStaffSchoolAssociationDelete items; totalCount is bool?,
        /// so null means no value was passed, distinct from false.
        /// </summary>
        List<TrackedChangesRalvoBexStaffSchoolAssociationDelete> DeletesStaffSchoolAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexStaffSchoolAssociationDelete>> DeletesStaffSchoolAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// schoolId and schoolYear are both int?, and programAssignmentDescriptor, staffUniqueId,
        /// calendarCode and id are all strings. A positional call that mixes up any two of the same
        /// type still compiles, and named arguments avoid that. Here id is an optional filter, not
        /// the required key used by the by-id methods.
        /// </summary>
        List<RalvoBexStaffSchoolAssociation> GetStaffSchoolAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string programAssignmentDescriptor = null, int? schoolId = null, string staffUniqueId = null, string calendarCode = null, int? schoolYear = null, string id = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexStaffSchoolAssociation>> GetStaffSchoolAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string programAssignmentDescriptor = null, int? schoolId = null, string staffUniqueId = null, string calendarCode = null, int? schoolYear = null, string id = null, string snapshotIdentifier = null);
        /// <summary>
        /// Unlike the list reads, this takes no paging or change-version arguments; of the list
        /// parameters only snapshotIdentifier carries over, alongside the optional ifNoneMatch.
        /// </summary>
        RalvoBexStaffSchoolAssociation GetStaffSchoolAssociationsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexStaffSchoolAssociation> GetStaffSchoolAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// The parameter list matches DeletesStaffSchoolAssociations exactly, so a change to the
        /// shared paging or change-version block needs to be made in both methods and in all four
        /// forms of each.
        /// </summary>
        List<TrackedChangesRalvoBexStaffSchoolAssociationKeyChange> KeyChangesStaffSchoolAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexStaffSchoolAssociationKeyChange>> KeyChangesStaffSchoolAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes only the model; the id that the get, put and delete methods use is not an argument
        /// here.
        /// </summary>
        void PostStaffSchoolAssociation(RalvoBexStaffSchoolAssociation staffSchoolAssociation);
        ApiResponse<Object> PostStaffSchoolAssociationWithHttpInfo(RalvoBexStaffSchoolAssociation staffSchoolAssociation);
        /// <summary>
        /// id and staffSchoolAssociation are separate arguments with no link at the signature
        /// level; ifMatch is optional and comes last.
        /// </summary>
        void PutStaffSchoolAssociation(string id, RalvoBexStaffSchoolAssociation staffSchoolAssociation, string ifMatch = null);
        ApiResponse<Object> PutStaffSchoolAssociationWithHttpInfo(string id, RalvoBexStaffSchoolAssociation staffSchoolAssociation, string ifMatch = null);
        /// <summary>
        /// From here the async members repeat the synchronous list in the same order, each with the
        /// parameter list and defaults of its synchronous counterpart; none take a
        /// CancellationToken.
        /// </summary>
        Task DeleteStaffSchoolAssociationByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<object>> DeleteStaffSchoolAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<TrackedChangesRalvoBexStaffSchoolAssociationDelete>> DeletesStaffSchoolAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexStaffSchoolAssociationDelete>>> DeletesStaffSchoolAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes twelve parameters, identical to GetStaffSchoolAssociations, so the same
        /// positional-order concerns apply when calling it.
        /// </summary>
        Task<List<RalvoBexStaffSchoolAssociation>> GetStaffSchoolAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string programAssignmentDescriptor = null, int? schoolId = null, string staffUniqueId = null, string calendarCode = null, int? schoolYear = null, string id = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexStaffSchoolAssociation>>> GetStaffSchoolAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string programAssignmentDescriptor = null, int? schoolId = null, string staffUniqueId = null, string calendarCode = null, int? schoolYear = null, string id = null, string snapshotIdentifier = null);
        Task<RalvoBexStaffSchoolAssociation> GetStaffSchoolAssociationsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexStaffSchoolAssociation>> GetStaffSchoolAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<List<TrackedChangesRalvoBexStaffSchoolAssociationKeyChange>> KeyChangesStaffSchoolAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexStaffSchoolAssociationKeyChange>>> KeyChangesStaffSchoolAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The bare Task mirrors the void PostStaffSchoolAssociation; callers who need the
        /// ApiResponse use the WithHttpInfo twin below.
        /// </summary>
        Task PostStaffSchoolAssociationAsync(RalvoBexStaffSchoolAssociation staffSchoolAssociation);
        Task<ApiResponse<object>> PostStaffSchoolAssociationAsyncWithHttpInfo(RalvoBexStaffSchoolAssociation staffSchoolAssociation);
        Task PutStaffSchoolAssociationAsync(string id, RalvoBexStaffSchoolAssociation staffSchoolAssociation, string ifMatch = null);
        /// <summary>
        /// The async WithHttpInfo form of put returns Task&lt;ApiResponse&lt;object&gt;&gt;, whose
        /// object is the same type as the Object in the synchronous ApiResponse&lt;Object&gt;.
        /// </summary>
        Task<ApiResponse<object>> PutStaffSchoolAssociationAsyncWithHttpInfo(string id, RalvoBexStaffSchoolAssociation staffSchoolAssociation, string ifMatch = null);
    }
}
