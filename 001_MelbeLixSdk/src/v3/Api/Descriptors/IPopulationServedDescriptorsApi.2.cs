/*
 * Declares the client contract for population served descriptors. It follows the pattern of the
 * sibling descriptor interfaces: delete by id, the Deletes listing, list, get by id, create and
 * update. Each is offered synchronously and asynchronously, both with and without the ApiResponse
 * wrapper. Every model passed or returned is RalvoBexPopulationServedDescriptor or a List of it.
 * Any implementation must supply all twenty-four members as well as whatever IApiAccessor
 * declares.
 */
using System.Collections.Generic;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Descriptors;

namespace MelbeLix.Sdk.v3.Api.Descriptors
{
    public interface IPopulationServedDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// The id is a string with no typed constraint, and ifMatch is optional with a null
        /// default.
        /// </summary>
        void DeletePopulationServedDescriptorById(string id, string ifMatch = null);
        ApiResponse<object> DeletePopulationServedDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Unlike the by-id delete, this call takes no id and returns
        /// List&lt;RalvoBexPopulationServedDescriptor&gt;. Its filters are offset, limit,
        /// minChangeVersion and maxChangeVersion only, without totalCount.
        /// </summary>
        List<RalvoBexPopulationServedDescriptor> DeletesPopulationServedDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        ApiResponse<List<RalvoBexPopulationServedDescriptor>> DeletesPopulationServedDescriptorsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// The list call takes the four filters of the Deletes listing plus totalCount and
        /// populationServedDescriptorId. That id filter is int?, while the by-id calls take a
        /// string id, so moving between them needs a conversion by the caller.
        /// </summary>
        List<RalvoBexPopulationServedDescriptor> GetPopulationServedDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? populationServedDescriptorId = null);
        ApiResponse<List<RalvoBexPopulationServedDescriptor>> GetPopulationServedDescriptorsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? populationServedDescriptorId = null);
        /// <summary>
        /// Returns a single RalvoBexPopulationServedDescriptor rather than a List. Its optional
        /// header-style argument is ifNoneMatch, not ifMatch.
        /// </summary>
        RalvoBexPopulationServedDescriptor GetPopulationServedDescriptorsById(string id, string ifNoneMatch = null);
        ApiResponse<RalvoBexPopulationServedDescriptor> GetPopulationServedDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null);
        /// <summary>
        /// Create takes only the model, with no separate id and no ifMatch. By contrast, the update
        /// below takes an id, the model and an optional ifMatch.
        /// </summary>
        void PostPopulationServedDescriptor(RalvoBexPopulationServedDescriptor populationServedDescriptor);
        ApiResponse<object> PostPopulationServedDescriptorWithHttpInfo (RalvoBexPopulationServedDescriptor populationServedDescriptor);
        void PutPopulationServedDescriptor(string id, RalvoBexPopulationServedDescriptor populationServedDescriptor, string ifMatch = null);
        ApiResponse<object> PutPopulationServedDescriptorWithHttpInfo (string id, RalvoBexPopulationServedDescriptor populationServedDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task DeletePopulationServedDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> DeletePopulationServedDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Yields the same List&lt;RalvoBexPopulationServedDescriptor&gt; as the synchronous
        /// Deletes listing, but wrapped in a Task that must be awaited to reach it.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexPopulationServedDescriptor>> DeletesPopulationServedDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexPopulationServedDescriptor>>> DeletesPopulationServedDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<List<RalvoBexPopulationServedDescriptor>> GetPopulationServedDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? populationServedDescriptorId = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexPopulationServedDescriptor>>> GetPopulationServedDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? populationServedDescriptorId = null);
        System.Threading.Tasks.Task<RalvoBexPopulationServedDescriptor> GetPopulationServedDescriptorsByIdAsync(string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexPopulationServedDescriptor>> GetPopulationServedDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task PostPopulationServedDescriptorAsync(RalvoBexPopulationServedDescriptor populationServedDescriptor);
        System.Threading.Tasks.Task<ApiResponse<object>> PostPopulationServedDescriptorAsyncWithHttpInfo (RalvoBexPopulationServedDescriptor populationServedDescriptor);
        System.Threading.Tasks.Task PutPopulationServedDescriptorAsync(string id, RalvoBexPopulationServedDescriptor populationServedDescriptor, string ifMatch = null);
        /// <summary>
        /// This final member completes the async WithHttpInfo form for update, so each of the six
        /// operations has all four forms.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<object>> PutPopulationServedDescriptorAsyncWithHttpInfo (string id, RalvoBexPopulationServedDescriptor populationServedDescriptor, string ifMatch = null);
    }
}
