/*
 * Lists twelve synchronous signatures followed by twelve async ones in matching order, so each
 * async member sits twelve lines after its sync counterpart and has the same parameters and
 * defaults. The async names put Async before WithHttpInfo, as in
 * DeletePopulationServedDescriptorByIdAsyncWithHttpInfo, and return Task or Task<T>, where T is
 * the sync return type. Because the interface extends IApiAccessor, any implementation must also
 * supply that interface's members. All optional arguments default to null.
 */
using System.Net.Mime;
using System.Collections.Generic;

using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Descriptors;
using System.Threading.Tasks;

namespace MelbeLix.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Contract for the population served descriptor endpoints. It offers list, fetch by id,
    /// create, update, delete and a deleted-records listing, each in sync and async forms with and
    /// without HttpInfo. Its model type is RalvoBexPopulationServedDescriptor.
    /// </summary>
    public interface IPopulationServedDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// The sync delete returns void; its WithHttpInfo twin below returns
        /// ApiResponse&lt;object&gt; for callers who need the wrapped response.
        /// </summary>
        void DeletePopulationServedDescriptorById(string id, string ifMatch = null);
        ApiResponse<object> DeletePopulationServedDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Takes nullable offset, limit, minChangeVersion and maxChangeVersion but no totalCount,
        /// so a count flag is available only on the list call.
        /// </summary>
        List<RalvoBexPopulationServedDescriptor> DeletesPopulationServedDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        ApiResponse<List<RalvoBexPopulationServedDescriptor>> DeletesPopulationServedDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// populationServedDescriptorId is a nullable int filter, unlike the string id used by the
        /// by-id, update and delete calls.
        /// </summary>
        List<RalvoBexPopulationServedDescriptor> GetPopulationServedDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? populationServedDescriptorId = null);
        ApiResponse<List<RalvoBexPopulationServedDescriptor>> GetPopulationServedDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? populationServedDescriptorId = null);
        /// <summary>
        /// ifNoneMatch is optional and last; with the default null the call is made with the id
        /// alone.
        /// </summary>
        RalvoBexPopulationServedDescriptor GetPopulationServedDescriptorsById(string id, string ifNoneMatch = null);
        ApiResponse<RalvoBexPopulationServedDescriptor> GetPopulationServedDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null);
        /// <summary>
        /// Create passes the model with no id or ifMatch; returns void here and
        /// ApiResponse&lt;object&gt; in the WithHttpInfo twin.
        /// </summary>
        void PostPopulationServedDescriptor(RalvoBexPopulationServedDescriptor populationServedDescriptor);
        ApiResponse<object> PostPopulationServedDescriptorWithHttpInfo(RalvoBexPopulationServedDescriptor populationServedDescriptor);
        /// <summary>
        /// id and model are required and ifMatch is optional; keep ifMatch last so callers can
        /// still omit it.
        /// </summary>
        void PutPopulationServedDescriptor(string id, RalvoBexPopulationServedDescriptor populationServedDescriptor, string ifMatch = null);
        ApiResponse<object> PutPopulationServedDescriptorWithHttpInfo(string id, RalvoBexPopulationServedDescriptor populationServedDescriptor, string ifMatch = null);
        /// <summary>
        /// Async counterparts start here, in the same order as the sync block above.
        /// </summary>
        Task DeletePopulationServedDescriptorByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<object>> DeletePopulationServedDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Returns Task&lt;List&lt;RalvoBexPopulationServedDescriptor&gt;&gt;, the same list type
        /// as the async list call.
        /// </summary>
        Task<List<RalvoBexPopulationServedDescriptor>> DeletesPopulationServedDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        Task<ApiResponse<List<RalvoBexPopulationServedDescriptor>>> DeletesPopulationServedDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        Task<List<RalvoBexPopulationServedDescriptor>> GetPopulationServedDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? populationServedDescriptorId = null);
        Task<ApiResponse<List<RalvoBexPopulationServedDescriptor>>> GetPopulationServedDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? populationServedDescriptorId = null);
        /// <summary>
        /// Returns Task&lt;RalvoBexPopulationServedDescriptor&gt;, wrapping the sync by-id result
        /// type.
        /// </summary>
        Task<RalvoBexPopulationServedDescriptor> GetPopulationServedDescriptorsByIdAsync(string id, string ifNoneMatch = null);
        Task<ApiResponse<RalvoBexPopulationServedDescriptor>> GetPopulationServedDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
        Task PostPopulationServedDescriptorAsync(RalvoBexPopulationServedDescriptor populationServedDescriptor);
        Task<ApiResponse<object>> PostPopulationServedDescriptorAsyncWithHttpInfo(RalvoBexPopulationServedDescriptor populationServedDescriptor);
        /// <summary>
        /// Same argument order as the sync update: id, model, then the optional ifMatch.
        /// </summary>
        Task PutPopulationServedDescriptorAsync(string id, RalvoBexPopulationServedDescriptor populationServedDescriptor, string ifMatch = null);
        Task<ApiResponse<object>> PutPopulationServedDescriptorAsyncWithHttpInfo(string id, RalvoBexPopulationServedDescriptor populationServedDescriptor, string ifMatch = null);
    }
}
