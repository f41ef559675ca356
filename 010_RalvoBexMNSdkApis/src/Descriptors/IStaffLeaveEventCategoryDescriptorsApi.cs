/*
 * Declares the client contract for staff leave event category descriptor records: removing one by
 * id, listing deletions, listing records, reading one by id, listing key changes, creating and
 * updating. Each of the seven operations is offered four ways, as a synchronous call, a
 * synchronous WithHttpInfo call returning ApiResponse, and an Async version of each returning
 * Task. List queries accept optional nullable paging, change-version, count and snapshot
 * arguments, all null unless supplied.
 */
using System.Collections.Generic;
using RestSharp;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Descriptors;

namespace RalvoBex.MN.Sdk.Apis.Descriptors
{
    /// <summary>
    /// Inherits IApiAccessor, so implementers carry both contracts; any member added here must be
    /// added to every implementing class.
    /// </summary>
    public interface IStaffLeaveEventCategoryDescriptorsApi : IApiAccessor
    {
        void DeleteStaffLeaveEventCategoryDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// Returns ApiResponse&lt;object&gt; where the plain form is void, so this is the form to
        /// use when the caller needs what the call returns beyond completion.
        /// </summary>
        ApiResponse<object> DeleteStaffLeaveEventCategoryDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        List<TrackedChangesRalvoBexStaffLeaveEventCategoryDescriptorDelete> DeletesStaffLeaveEventCategoryDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexStaffLeaveEventCategoryDescriptorDelete>> DeletesStaffLeaveEventCategoryDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Seven parameters: the shared offset, limit, minChangeVersion, maxChangeVersion and
        /// totalCount, then an int? staffLeaveEventCategoryDescriptorId filter, then
        /// snapshotIdentifier. Positional callers setting only the snapshot identifier pass six
        /// nulls first.
        /// </summary>
        List<RalvoBexStaffLeaveEventCategoryDescriptor> GetStaffLeaveEventCategoryDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? staffLeaveEventCategoryDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexStaffLeaveEventCategoryDescriptor>> GetStaffLeaveEventCategoryDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? staffLeaveEventCategoryDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Reads one record by string id; ifNoneMatch and snapshotIdentifier are optional and null
        /// by default.
        /// </summary>
        RalvoBexStaffLeaveEventCategoryDescriptor GetStaffLeaveEventCategoryDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexStaffLeaveEventCategoryDescriptor> GetStaffLeaveEventCategoryDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        List<TrackedChangesRalvoBexStaffLeaveEventCategoryDescriptorKeyChange> KeyChangesStaffLeaveEventCategoryDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexStaffLeaveEventCategoryDescriptorKeyChange>> KeyChangesStaffLeaveEventCategoryDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Creation takes the record alone; only the update below takes a separate id and ifMatch.
        /// </summary>
        void PostStaffLeaveEventCategoryDescriptor(RalvoBexStaffLeaveEventCategoryDescriptor staffLeaveEventCategoryDescriptor);
        ApiResponse<object> PostStaffLeaveEventCategoryDescriptorWithHttpInfo(RalvoBexStaffLeaveEventCategoryDescriptor staffLeaveEventCategoryDescriptor);
        void PutStaffLeaveEventCategoryDescriptor(string id, RalvoBexStaffLeaveEventCategoryDescriptor staffLeaveEventCategoryDescriptor, string ifMatch = null);
        ApiResponse<object> PutStaffLeaveEventCategoryDescriptorWithHttpInfo(string id, RalvoBexStaffLeaveEventCategoryDescriptor staffLeaveEventCategoryDescriptor, string ifMatch = null);
        /// <summary>
        /// From here the Async members repeat the synchronous ones with identical parameters,
        /// returning Task for void and Task&lt;T&gt; for a result of type T.
        /// </summary>
        System.Threading.Tasks.Task DeleteStaffLeaveEventCategoryDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteStaffLeaveEventCategoryDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStaffLeaveEventCategoryDescriptorDelete>> DeletesStaffLeaveEventCategoryDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStaffLeaveEventCategoryDescriptorDelete>>> DeletesStaffLeaveEventCategoryDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Same seven-parameter order as the synchronous list call, so positional argument lists
        /// carry over unchanged.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexStaffLeaveEventCategoryDescriptor>> GetStaffLeaveEventCategoryDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? staffLeaveEventCategoryDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStaffLeaveEventCategoryDescriptor>>> GetStaffLeaveEventCategoryDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? staffLeaveEventCategoryDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexStaffLeaveEventCategoryDescriptor> GetStaffLeaveEventCategoryDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexStaffLeaveEventCategoryDescriptor>> GetStaffLeaveEventCategoryDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Same six parameters as the deletes listing; only the element type of the result differs.
        /// </summary>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStaffLeaveEventCategoryDescriptorKeyChange>> KeyChangesStaffLeaveEventCategoryDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStaffLeaveEventCategoryDescriptorKeyChange>>> KeyChangesStaffLeaveEventCategoryDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostStaffLeaveEventCategoryDescriptorAsync(RalvoBexStaffLeaveEventCategoryDescriptor staffLeaveEventCategoryDescriptor);
        System.Threading.Tasks.Task<ApiResponse<object>> PostStaffLeaveEventCategoryDescriptorAsyncWithHttpInfo(RalvoBexStaffLeaveEventCategoryDescriptor staffLeaveEventCategoryDescriptor);
        System.Threading.Tasks.Task PutStaffLeaveEventCategoryDescriptorAsync(string id, RalvoBexStaffLeaveEventCategoryDescriptor staffLeaveEventCategoryDescriptor, string ifMatch = null);
        /// <summary>
        /// Async update with ApiResponse&lt;object&gt;, taking id, record and optional ifMatch in
        /// the synchronous order.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<object>> PutStaffLeaveEventCategoryDescriptorAsyncWithHttpInfo(string id, RalvoBexStaffLeaveEventCategoryDescriptor staffLeaveEventCategoryDescriptor, string ifMatch = null);
    }
}
