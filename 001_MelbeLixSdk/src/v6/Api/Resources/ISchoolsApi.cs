/*
 * Declares the client-side contract for school resources as seven operations: delete by id,
 * deleted-record listing, filtered list, get by id, key-change listing, create and replace. Each
 * operation exists as a plain call, as a WithHttpInfo call returning ApiResponse<T>, and as Async
 * Task versions of both. Void operations pair with ApiResponse<object>, and list operations return
 * a List of either RalvoBexSchool or a TrackedChanges record type. The shape matches the
 * restraint-event contract operation for operation, differing only in the resource types and the
 * list query's filters.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Resources;

namespace MelbeLix.Sdk.v6.Api.Resources
{
    /// <summary>
    /// Implementers supply 28 members plus those of IApiAccessor, and the sync and async halves
    /// must keep identical parameter lists.
    /// </summary>
    public interface ISchoolsApi : IApiAccessor
    {
        /// <summary>
        /// DeleteSchoolById(id) binds ifMatch to null; the WithHttpInfo form on the next line
        /// returns ApiResponse&lt;object&gt; for the same call.
        /// </summary>
        void DeleteSchoolById(string id, string ifMatch = null);
        ApiResponse<object> DeleteSchoolByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// This deleted-record listing returns TrackedChangesRalvoBexSchoolDelete. Its six optional
        /// arguments have the same names, types and order as those of KeyChangesSchools.
        /// </summary>
        List<TrackedChangesRalvoBexSchoolDelete> DeletesSchools(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexSchoolDelete>> DeletesSchoolsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// This is the widest signature here, with sixteen optional arguments. The five shared
        /// paging and version arguments come first, then three int? filters (schoolId,
        /// localEducationAgencyId, charterApprovalSchoolYear), then seven descriptor strings, and
        /// snapshotIdentifier last. A positional call such as GetSchools(0, 25) sets only offset
        /// and limit. Reaching a later filter positionally means filling every earlier slot, so
        /// named arguments are the practical way to call it.
        /// </summary>
        List<RalvoBexSchool> GetSchools(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? schoolId = null, int? localEducationAgencyId = null, int? charterApprovalSchoolYear = null, string administrativeFundingControlDescriptor = null, string charterApprovalAgencyTypeDescriptor = null, string charterStatusDescriptor = null, string internetAccessDescriptor = null, string magnetSpecialProgramEmphasisSchoolDescriptor = null, string schoolTypeDescriptor = null, string titleIPartASchoolDesignationDescriptor = null, string snapshotIdentifier = null);
        /// <summary>
        /// Its parameters are identical to those of GetSchools, so any change to one must be copied
        /// here and to both async forms.
        /// </summary>
        ApiResponse<List<RalvoBexSchool>> GetSchoolsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? schoolId = null, int? localEducationAgencyId = null, int? charterApprovalSchoolYear = null, string administrativeFundingControlDescriptor = null, string charterApprovalAgencyTypeDescriptor = null, string charterStatusDescriptor = null, string internetAccessDescriptor = null, string magnetSpecialProgramEmphasisSchoolDescriptor = null, string schoolTypeDescriptor = null, string titleIPartASchoolDesignationDescriptor = null, string snapshotIdentifier = null);
        /// <summary>
        /// The id is required, while ifNoneMatch and snapshotIdentifier default to null.
        /// </summary>
        RalvoBexSchool GetSchoolsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexSchool> GetSchoolsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns TrackedChangesRalvoBexSchoolKeyChange records and takes the same argument list
        /// as DeletesSchools.
        /// </summary>
        List<TrackedChangesRalvoBexSchoolKeyChange> KeyChangesSchools(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexSchoolKeyChange>> KeyChangesSchoolsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Post takes only the body. PutSchool below puts the id first, the body second and an
        /// optional ifMatch last.
        /// </summary>
        void PostSchool(RalvoBexSchool school);
        ApiResponse<object> PostSchoolWithHttpInfo(RalvoBexSchool school);
        void PutSchool(string id, RalvoBexSchool school, string ifMatch = null);
        ApiResponse<object> PutSchoolWithHttpInfo(string id, RalvoBexSchool school, string ifMatch = null);
        /// <summary>
        /// From here each member is the Async twin of one above with the same parameters. Awaiting
        /// it yields what the synchronous method returns, or nothing for a bare Task.
        /// </summary>
        System.Threading.Tasks.Task DeleteSchoolByIdAsync(string id, string ifMatch = null);

        System.Threading.Tasks.Task<ApiResponse<object>> DeleteSchoolByIdAsyncWithHttpInfo(string id, string ifMatch = null);

        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexSchoolDelete>> DeletesSchoolsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexSchoolDelete>>> DeletesSchoolsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<List<RalvoBexSchool>> GetSchoolsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? schoolId = null, int? localEducationAgencyId = null, int? charterApprovalSchoolYear = null, string administrativeFundingControlDescriptor = null, string charterApprovalAgencyTypeDescriptor = null, string charterStatusDescriptor = null, string internetAccessDescriptor = null, string magnetSpecialProgramEmphasisSchoolDescriptor = null, string schoolTypeDescriptor = null, string titleIPartASchoolDesignationDescriptor = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexSchool>>> GetSchoolsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? schoolId = null, int? localEducationAgencyId = null, int? charterApprovalSchoolYear = null, string administrativeFundingControlDescriptor = null, string charterApprovalAgencyTypeDescriptor = null, string charterStatusDescriptor = null, string internetAccessDescriptor = null, string magnetSpecialProgramEmphasisSchoolDescriptor = null, string schoolTypeDescriptor = null, string titleIPartASchoolDesignationDescriptor = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<RalvoBexSchool> GetSchoolsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<RalvoBexSchool>> GetSchoolsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexSchoolKeyChange>> KeyChangesSchoolsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexSchoolKeyChange>>> KeyChangesSchoolsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task PostSchoolAsync(RalvoBexSchool school);

        System.Threading.Tasks.Task<ApiResponse<object>> PostSchoolAsyncWithHttpInfo(RalvoBexSchool school);

        System.Threading.Tasks.Task PutSchoolAsync(string id, RalvoBexSchool school, string ifMatch = null);

        System.Threading.Tasks.Task<ApiResponse<object>> PutSchoolAsyncWithHttpInfo(string id, RalvoBexSchool school, string ifMatch = null);
    }
}
