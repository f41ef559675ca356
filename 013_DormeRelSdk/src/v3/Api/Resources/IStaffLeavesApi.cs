/*
 * Declares the client contract for staff leave records with the same six operations as its sibling
 * interfaces, 24 members in all. Each operation is offered in blocking and Task-returning form,
 * and in plain and WithHttpInfo form. Plain forms return a model, a list or nothing. WithHttpInfo
 * forms return ApiResponse typed over that result, using object where the plain form is void.
 */
using System;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v3.Models.Resources;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DormeRel.Sdk.v3.Api.Resources
{
    /// <summary>
    /// Implementers owe all 24 members plus those of IApiAccessor. The async half repeats the sync
    /// half in the same order, so the two halves change together.
    /// </summary>
    public interface IStaffLeavesApi : IApiAccessor
    {
        void DeleteStaffLeaveById(string id, string ifMatch = null);

        ApiResponse<object> DeleteStaffLeaveByIdWithHttpInfo(string id, string ifMatch = null);

        /// <summary>
        /// Takes paging and change-version bounds only. The bounds are long? while offset and limit
        /// are int?, so passing a version value into the offset slot positionally fails to compile
        /// instead of being silently narrowed.
        /// </summary>
        List<DeletedResource> DeletesStaffLeaves(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

        ApiResponse<List<DeletedResource>> DeletesStaffLeavesWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

        /// <summary>
        /// Takes thirteen optional parameters, five of them strings and two DateTime?. A positional
        /// call that swaps beginDate and endDate, or id and reason, still compiles, so named
        /// arguments keep each value on the intended field. substituteAssigned is bool?, so null
        /// stays distinct from false at the call site.
        /// </summary>
        List<RalvoBexStaffLeave> GetStaffLeaves(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string staffLeaveEventCategoryDescriptor = null, DateTime? beginDate = null, string staffUniqueId = null, DateTime? endDate = null, string id = null, string reason = null, bool? substituteAssigned = null, string snapshotIdentifier = null);

        ApiResponse<List<RalvoBexStaffLeave>> GetStaffLeavesWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string staffLeaveEventCategoryDescriptor = null, DateTime? beginDate = null, string staffUniqueId = null, DateTime? endDate = null, string id = null, string reason = null, bool? substituteAssigned = null, string snapshotIdentifier = null);

        RalvoBexStaffLeave GetStaffLeavesById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        ApiResponse<RalvoBexStaffLeave> GetStaffLeavesByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Create takes only the model. Replace, just below, takes the id separately from the
        /// model, plus an optional ifMatch.
        /// </summary>
        void PostStaffLeave(RalvoBexStaffLeave staffLeave);

        ApiResponse<object> PostStaffLeaveWithHttpInfo(RalvoBexStaffLeave staffLeave);

        void PutStaffLeave(string id, RalvoBexStaffLeave staffLeave, string ifMatch = null);

        ApiResponse<object> PutStaffLeaveWithHttpInfo(string id, RalvoBexStaffLeave staffLeave, string ifMatch = null);

        /// <summary>
        /// Async members start here and follow the sync order. The no-result forms return a bare
        /// Task to match the void sync forms.
        /// </summary>
        Task DeleteStaffLeaveByIdAsync(string id, string ifMatch = null);

        Task<ApiResponse<object>> DeleteStaffLeaveByIdAsyncWithHttpInfo(string id, string ifMatch = null);

        Task<List<DeletedResource>> DeletesStaffLeavesAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

        Task<ApiResponse<List<DeletedResource>>> DeletesStaffLeavesAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

        Task<List<RalvoBexStaffLeave>> GetStaffLeavesAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string staffLeaveEventCategoryDescriptor = null, DateTime? beginDate = null, string staffUniqueId = null, DateTime? endDate = null, string id = null, string reason = null, bool? substituteAssigned = null, string snapshotIdentifier = null);

        Task<ApiResponse<List<RalvoBexStaffLeave>>> GetStaffLeavesAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string staffLeaveEventCategoryDescriptor = null, DateTime? beginDate = null, string staffUniqueId = null, DateTime? endDate = null, string id = null, string reason = null, bool? substituteAssigned = null, string snapshotIdentifier = null);

        Task<RalvoBexStaffLeave> GetStaffLeavesByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        Task<ApiResponse<RalvoBexStaffLeave>> GetStaffLeavesByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        Task PostStaffLeaveAsync(RalvoBexStaffLeave staffLeave);

        Task<ApiResponse<object>> PostStaffLeaveAsyncWithHttpInfo(RalvoBexStaffLeave staffLeave);

        Task PutStaffLeaveAsync(string id, RalvoBexStaffLeave staffLeave, string ifMatch = null);

        Task<ApiResponse<object>> PutStaffLeaveAsyncWithHttpInfo(string id, RalvoBexStaffLeave staffLeave, string ifMatch = null);
    }

}
