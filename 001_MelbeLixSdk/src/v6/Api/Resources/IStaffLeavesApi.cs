/*
 * Declares what a client for staff leave records must provide: seven operations (delete by id,
 * list deletions, list, get by id, list key changes, create, replace), each in four signatures.
 * The plain synchronous form returns only the model or nothing. The WithHttpInfo form wraps the
 * same payload in ApiResponse. Each of the two has a Task-returning Async twin with identical
 * parameters. The three list-style reads share a leading run of paging and change-version
 * parameters and end with snapshotIdentifier; only GetStaffLeaves inserts resource filters between
 * them.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Resources;

namespace MelbeLix.Sdk.v6.Api.Resources
{
    /// <summary>
    /// Inheriting IApiAccessor means an implementation must also supply that interface's members on
    /// top of the 28 declared here, and code holding an IStaffLeavesApi can reach them without a
    /// cast.
    /// </summary>
    public interface IStaffLeavesApi : IApiAccessor
    {
        /// <summary>
        /// Only id is required and ifMatch is optional; the void return gives the caller nothing
        /// back, so a caller who needs the response wrapper uses the WithHttpInfo form on the next
        /// line.
        /// </summary>
        void DeleteStaffLeaveById(string id, string ifMatch = null);
        /// <summary>
        /// Returns ApiResponse&lt;Object&gt; because there is no typed body to carry; Object here
        /// and object in the async forms are the same type.
        /// </summary>
        ApiResponse<Object> DeleteStaffLeaveByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// These six parameters, in this order, are shared by DeletesStaffLeaves,
        /// KeyChangesStaffLeaves and the head and tail of GetStaffLeaves. Because all are optional,
        /// positional callers depend on that order. offset and limit are both int?, so swapping
        /// them in a call still compiles; named arguments avoid that.
        /// </summary>
        List<TrackedChangesRalvoBexStaffLeaveDelete> DeletesStaffLeaves(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexStaffLeaveDelete>> DeletesStaffLeavesWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Resource filters sit between totalCount and snapshotIdentifier. Each is nullable, so
        /// null means no value was passed, as distinct from false for substituteAssigned or a
        /// default DateTime for beginDate and endDate. Here id is an optional filter rather than a
        /// required key.
        /// </summary>
        List<RalvoBexStaffLeave> GetStaffLeaves(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string staffLeaveEventCategoryDescriptor = null, DateTime? beginDate = null, string staffUniqueId = null, DateTime? endDate = null, string id = null, string reason = null, bool? substituteAssigned = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexStaffLeave>> GetStaffLeavesWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string staffLeaveEventCategoryDescriptor = null, DateTime? beginDate = null, string staffUniqueId = null, DateTime? endDate = null, string id = null, string reason = null, bool? substituteAssigned = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns one RalvoBexStaffLeave rather than a list, and takes ifNoneMatch instead of the
        /// ifMatch used by delete and put, plus the same optional snapshotIdentifier as the list
        /// reads.
        /// </summary>
        RalvoBexStaffLeave GetStaffLeavesById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexStaffLeave> GetStaffLeavesByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Same parameter list as DeletesStaffLeaves; only the element type of the returned list
        /// differs, so a caller switching between the two needs no argument changes.
        /// </summary>
        List<TrackedChangesRalvoBexStaffLeaveKeyChange> KeyChangesStaffLeaves(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexStaffLeaveKeyChange>> KeyChangesStaffLeavesWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes only the model, with no separate id or ifMatch, unlike PutStaffLeave below, which
        /// takes the id as its own argument alongside the body.
        /// </summary>
        void PostStaffLeave(RalvoBexStaffLeave staffLeave);
        ApiResponse<Object> PostStaffLeaveWithHttpInfo(RalvoBexStaffLeave staffLeave);
        /// <summary>
        /// id and the body are separate arguments, and nothing in the signature ties the id to a
        /// field of staffLeave; ifMatch is optional, as in DeleteStaffLeaveById.
        /// </summary>
        void PutStaffLeave(string id, RalvoBexStaffLeave staffLeave, string ifMatch = null);
        ApiResponse<Object> PutStaffLeaveWithHttpInfo(string id, RalvoBexStaffLeave staffLeave, string ifMatch = null);
        /// <summary>
        /// The async block mirrors the synchronous one member for member, in the same order and
        /// with identical parameters and defaults; none of these methods take a CancellationToken.
        /// </summary>
        Task DeleteStaffLeaveByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<object>> DeleteStaffLeaveByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<TrackedChangesRalvoBexStaffLeaveDelete>> DeletesStaffLeavesAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexStaffLeaveDelete>>> DeletesStaffLeavesAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes the same thirteen parameters as GetStaffLeaves, so a change to the filter list has
        /// to be made in all four list signatures to keep them aligned.
        /// </summary>
        Task<List<RalvoBexStaffLeave>> GetStaffLeavesAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string staffLeaveEventCategoryDescriptor = null, DateTime? beginDate = null, string staffUniqueId = null, DateTime? endDate = null, string id = null, string reason = null, bool? substituteAssigned = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexStaffLeave>>> GetStaffLeavesAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string staffLeaveEventCategoryDescriptor = null, DateTime? beginDate = null, string staffUniqueId = null, DateTime? endDate = null, string id = null, string reason = null, bool? substituteAssigned = null, string snapshotIdentifier = null);
        Task<RalvoBexStaffLeave> GetStaffLeavesByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexStaffLeave>> GetStaffLeavesByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<List<TrackedChangesRalvoBexStaffLeaveKeyChange>> KeyChangesStaffLeavesAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexStaffLeaveKeyChange>>> KeyChangesStaffLeavesAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns a bare Task, matching the void synchronous form; the WithHttpInfo twin below
        /// returns Task&lt;ApiResponse&lt;object&gt;&gt; instead.
        /// </summary>
        Task PostStaffLeaveAsync(RalvoBexStaffLeave staffLeave);
        Task<ApiResponse<object>> PostStaffLeaveAsyncWithHttpInfo(RalvoBexStaffLeave staffLeave);
        Task PutStaffLeaveAsync(string id, RalvoBexStaffLeave staffLeave, string ifMatch = null);
        Task<ApiResponse<object>> PutStaffLeaveAsyncWithHttpInfo(string id, RalvoBexStaffLeave staffLeave, string ifMatch = null);
    }
}
