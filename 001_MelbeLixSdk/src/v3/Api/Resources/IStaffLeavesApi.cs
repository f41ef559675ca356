/*
 * Declares the client contract for RalvoBexStaffLeave records: delete by id, list deletions,
 * filtered query, single read by id, create and replace. Each of the six operations appears as a
 * blocking and a Task-returning member, and each of those in a plain and a WithHttpInfo variant
 * that wraps its result in ApiResponse, for twenty-four members in all.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Resources;

namespace MelbeLix.Sdk.v3.Api.Resources
{
    /// <summary>
    /// Like the other resource contracts it extends IApiAccessor, and its optional-parameter
    /// defaults apply only when callers invoke members through this interface type.
    /// </summary>
    public interface IStaffLeavesApi : IApiAccessor
    {
        void DeleteStaffLeaveById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteStaffLeaveByIdWithHttpInfo(string id, string ifMatch = null);
        List<RalvoBexStaffLeave> DeletesStaffLeaves(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        ApiResponse<List<RalvoBexStaffLeave>> DeletesStaffLeavesWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Takes twelve optional query arguments. substituteAssigned is bool?, so a null left by an
        /// omitted argument stays distinct from an explicit false; beginDate and endDate are
        /// DateTime? for the same reason.
        /// </summary>
        List<RalvoBexStaffLeave> GetStaffLeaves(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string staffLeaveEventCategoryDescriptor = null, DateTime? beginDate = null, string staffUniqueId = null, DateTime? endDate = null, string id = null, string reason = null, bool? substituteAssigned = null);
        ApiResponse<List<RalvoBexStaffLeave>> GetStaffLeavesWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string staffLeaveEventCategoryDescriptor = null, DateTime? beginDate = null, string staffUniqueId = null, DateTime? endDate = null, string id = null, string reason = null, bool? substituteAssigned = null);
        RalvoBexStaffLeave GetStaffLeavesById(string id, string ifNoneMatch = null);
        ApiResponse<RalvoBexStaffLeave> GetStaffLeavesByIdWithHttpInfo(string id, string ifNoneMatch = null);
        void PostStaffLeave(RalvoBexStaffLeave staffLeave);
        ApiResponse<Object> PostStaffLeaveWithHttpInfo(RalvoBexStaffLeave staffLeave);
        /// <summary>
        /// Replace needs the record id separately from the RalvoBexStaffLeave body, plus an
        /// optional ifMatch that defaults to null.
        /// </summary>
        void PutStaffLeave(string id, RalvoBexStaffLeave staffLeave, string ifMatch = null);
        ApiResponse<Object> PutStaffLeaveWithHttpInfo(string id, RalvoBexStaffLeave staffLeave, string ifMatch = null);
        /// <summary>
        /// The Task-based members below repeat the blocking ones above in the same order and with
        /// the same parameters and defaults.
        /// </summary>
        Task DeleteStaffLeaveByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteStaffLeaveByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<RalvoBexStaffLeave>> DeletesStaffLeavesAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        Task<ApiResponse<List<RalvoBexStaffLeave>>> DeletesStaffLeavesAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        Task<List<RalvoBexStaffLeave>> GetStaffLeavesAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string staffLeaveEventCategoryDescriptor = null, DateTime? beginDate = null, string staffUniqueId = null, DateTime? endDate = null, string id = null, string reason = null, bool? substituteAssigned = null);
        Task<ApiResponse<List<RalvoBexStaffLeave>>> GetStaffLeavesAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string staffLeaveEventCategoryDescriptor = null, DateTime? beginDate = null, string staffUniqueId = null, DateTime? endDate = null, string id = null, string reason = null, bool? substituteAssigned = null);
        Task<RalvoBexStaffLeave> GetStaffLeavesByIdAsync(string id, string ifNoneMatch = null);
        Task<ApiResponse<RalvoBexStaffLeave>> GetStaffLeavesByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
        Task PostStaffLeaveAsync(RalvoBexStaffLeave staffLeave);
        Task<ApiResponse<Object>> PostStaffLeaveAsyncWithHttpInfo(RalvoBexStaffLeave staffLeave);
        Task PutStaffLeaveAsync(string id, RalvoBexStaffLeave staffLeave, string ifMatch = null);
        Task<ApiResponse<Object>> PutStaffLeaveAsyncWithHttpInfo(string id, RalvoBexStaffLeave staffLeave, string ifMatch = null);
    }
}
