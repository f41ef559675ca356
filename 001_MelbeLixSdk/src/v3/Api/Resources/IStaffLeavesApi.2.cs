/*
 * Declares the client contract for RalvoBexStaffLeave records: delete by id, a paged Deletes
 * listing, a filtered list, read by id, create and replace. Each operation exists as a blocking
 * payload call, a blocking ApiResponse call, and Task versions of both. The async members repeat
 * the blocking ones in the same order with identical parameters.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using MelbeLix.Sdk.v3.Models.Resources;
using MelbeLix.Sdk.Client;
using Polly;
using Polly.Registry;

namespace MelbeLix.Sdk.v3.Api.Resources
{
    public interface IStaffLeavesApi : IApiAccessor
    {
        /// <summary>
        /// Only id is required. ifMatch defaults to null, as it does on the Put members.
        /// </summary>
        void DeleteStaffLeaveById (string id, string ifMatch = null);

        ApiResponse<object> DeleteStaffLeaveByIdWithHttpInfo(string id, string ifMatch = null);

        /// <summary>
        /// Returns a list of RalvoBexStaffLeave rather than nothing. Its four parameters are the
        /// opening paging and change-version values of GetStaffLeaves.
        /// </summary>
        List<RalvoBexStaffLeave> DeletesStaffLeaves (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        ApiResponse<List<RalvoBexStaffLeave>> DeletesStaffLeavesWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        /// <summary>
        /// Twelve optional parameters. beginDate and endDate are DateTime? and substituteAssigned
        /// is bool?, so each can be left unset with null rather than forced to false or a default
        /// date. A positional call such as (0, 100) fills only offset and limit.
        /// </summary>
        List<RalvoBexStaffLeave> GetStaffLeaves (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string staffLeaveEventCategoryDescriptor = null, DateTime? beginDate = null, string staffUniqueId = null, DateTime? endDate = null, string id = null, string reason = null, bool? substituteAssigned = null);

        ApiResponse<List<RalvoBexStaffLeave>> GetStaffLeavesWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string staffLeaveEventCategoryDescriptor = null, DateTime? beginDate = null, string staffUniqueId = null, DateTime? endDate = null, string id = null, string reason = null, bool? substituteAssigned = null);

        /// <summary>
        /// Returns a single model. ifNoneMatch appears on no other operation here.
        /// </summary>
        RalvoBexStaffLeave GetStaffLeavesById (string id, string ifNoneMatch = null);

        ApiResponse<RalvoBexStaffLeave> GetStaffLeavesByIdWithHttpInfo(string id, string ifNoneMatch = null);

        /// <summary>
        /// Post takes only the model. Put below also needs the id and accepts an optional ifMatch.
        /// </summary>
        void PostStaffLeave (RalvoBexStaffLeave staffLeave);

        ApiResponse<object> PostStaffLeaveWithHttpInfo(RalvoBexStaffLeave staffLeave);

        void PutStaffLeave (string id, RalvoBexStaffLeave staffLeave, string ifMatch = null);

        ApiResponse<object> PutStaffLeaveWithHttpInfo(string id, RalvoBexStaffLeave staffLeave, string ifMatch = null);

        /// <summary>
        /// The Task-returning mirror of the members above, in the same order with the same
        /// defaults.
        /// </summary>
        Task DeleteStaffLeaveByIdAsync (string id, string ifMatch = null);

        Task<ApiResponse<object>> DeleteStaffLeaveByIdAsyncWithHttpInfo(string id, string ifMatch = null);

        Task<List<RalvoBexStaffLeave>> DeletesStaffLeavesAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        Task<ApiResponse<List<RalvoBexStaffLeave>>> DeletesStaffLeavesAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        Task<List<RalvoBexStaffLeave>> GetStaffLeavesAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string staffLeaveEventCategoryDescriptor = null, DateTime? beginDate = null, string staffUniqueId = null, DateTime? endDate = null, string id = null, string reason = null, bool? substituteAssigned = null);

        Task<ApiResponse<List<RalvoBexStaffLeave>>> GetStaffLeavesAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string staffLeaveEventCategoryDescriptor = null, DateTime? beginDate = null, string staffUniqueId = null, DateTime? endDate = null, string id = null, string reason = null, bool? substituteAssigned = null);

        Task<RalvoBexStaffLeave> GetStaffLeavesByIdAsync (string id, string ifNoneMatch = null);

        Task<ApiResponse<RalvoBexStaffLeave>> GetStaffLeavesByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);

        Task PostStaffLeaveAsync (RalvoBexStaffLeave staffLeave);

        Task<ApiResponse<object>> PostStaffLeaveAsyncWithHttpInfo(RalvoBexStaffLeave staffLeave);

        Task PutStaffLeaveAsync (string id, RalvoBexStaffLeave staffLeave, string ifMatch = null);

        Task<ApiResponse<object>> PutStaffLeaveAsyncWithHttpInfo(string id, RalvoBexStaffLeave staffLeave, string ifMatch = null);
    }
}
