/*
 * Declares the same four-form contract for RalvoBexEducationServiceCenter: delete by id, list
 * deletions, filtered list, get by id, create and replace. Each form is synchronous or
 * asynchronous, plain or WithHttpInfo returning ApiResponse. Optional arguments are nullable with
 * null defaults, and the asynchronous members repeat the synchronous parameter lists unchanged.
 */
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Resources;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace MelbeLix.Sdk.v3.Api.Resources
{
    /// <summary>
    /// Implementers must also satisfy IApiAccessor, whose members are inherited by this contract.
    /// </summary>
    public interface IEducationServiceCentersApi : IApiAccessor
    {
        /// <summary>
        /// The key is a string, whereas the list filters below take integer keys; ifMatch may be
        /// left out and then arrives as null.
        /// </summary>
        void DeleteEducationServiceCenterById (string id, string ifMatch = null);
        /// <summary>
        /// The void form above gives the caller nothing back. This form returns
        /// ApiResponse&lt;Object&gt;, the only way through this interface for a delete caller to
        /// receive the wrapped response.
        /// </summary>
        ApiResponse<Object> DeleteEducationServiceCenterByIdWithHttpInfo (string id, string ifMatch = null);
        List<RalvoBexEducationServiceCenter> DeletesEducationServiceCenters (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        ApiResponse<List<RalvoBexEducationServiceCenter>> DeletesEducationServiceCentersWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// This list call has no string id filter, only educationServiceCenterId and
        /// stateEducationAgencyId as int?. A call such as
        /// GetEducationServiceCenters(stateEducationAgencyId: 3) leaves the other six parameters at
        /// null.
        /// </summary>
        List<RalvoBexEducationServiceCenter> GetEducationServiceCenters (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? educationServiceCenterId = null, int? stateEducationAgencyId = null);
        ApiResponse<List<RalvoBexEducationServiceCenter>> GetEducationServiceCentersWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? educationServiceCenterId = null, int? stateEducationAgencyId = null);
        /// <summary>
        /// The single-item read takes ifNoneMatch, while delete and replace take ifMatch, so the
        /// two optional strings are not interchangeable between these members.
        /// </summary>
        RalvoBexEducationServiceCenter GetEducationServiceCentersById (string id, string ifNoneMatch = null);
        ApiResponse<RalvoBexEducationServiceCenter> GetEducationServiceCentersByIdWithHttpInfo (string id, string ifNoneMatch = null);
        void PostEducationServiceCenter (RalvoBexEducationServiceCenter educationServiceCenter);
        ApiResponse<Object> PostEducationServiceCenterWithHttpInfo (RalvoBexEducationServiceCenter educationServiceCenter);
        /// <summary>
        /// The order is id, then model, then the optional ifMatch, so positional callers must keep
        /// the model second.
        /// </summary>
        void PutEducationServiceCenter (string id, RalvoBexEducationServiceCenter educationServiceCenter, string ifMatch = null);
        ApiResponse<Object> PutEducationServiceCenterWithHttpInfo (string id, RalvoBexEducationServiceCenter educationServiceCenter, string ifMatch = null);
        Task DeleteEducationServiceCenterByIdAsync (string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteEducationServiceCenterByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBexEducationServiceCenter>> DeletesEducationServiceCentersAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<RalvoBexEducationServiceCenter>>> DeletesEducationServiceCentersAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// This asynchronous twin keeps the seven parameters in the same order with the same null
        /// defaults, so callers can switch forms without reordering arguments.
        /// </summary>
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBexEducationServiceCenter>> GetEducationServiceCentersAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? educationServiceCenterId = null, int? stateEducationAgencyId = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<RalvoBexEducationServiceCenter>>> GetEducationServiceCentersAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? educationServiceCenterId = null, int? stateEducationAgencyId = null);
        System.Threading.Tasks.Task<RalvoBexEducationServiceCenter> GetEducationServiceCentersByIdAsync (string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexEducationServiceCenter>> GetEducationServiceCentersByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task PostEducationServiceCenterAsync (RalvoBexEducationServiceCenter educationServiceCenter);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostEducationServiceCenterAsyncWithHttpInfo (RalvoBexEducationServiceCenter educationServiceCenter);
        Task PutEducationServiceCenterAsync (string id, RalvoBexEducationServiceCenter educationServiceCenter, string ifMatch = null);
        Task<ApiResponse<Object>> PutEducationServiceCenterAsyncWithHttpInfo (string id, RalvoBexEducationServiceCenter educationServiceCenter, string ifMatch = null);
    }
}
