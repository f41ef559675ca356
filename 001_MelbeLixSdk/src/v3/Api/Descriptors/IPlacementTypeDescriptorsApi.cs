/*
 * Declares the client calls for placement type descriptors, typed with NePlacementTypeDescriptor.
 * There are six operations: delete by id, the Deletes listing, the filtered list, fetch by id,
 * create and update. Each comes in four forms: a sync call returning the plain result, a sync
 * WithHttpInfo call returning that result wrapped in ApiResponse, and async Task versions of both.
 * The interface extends IApiAccessor, so code holding it also reaches that contract's members.
 * Every optional argument defaults to null, so callers may leave any of them out.
 */
using System.Net.Mime;
using System.Collections.Generic;

using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Descriptors;
using System.Threading.Tasks;

namespace MelbeLix.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// The twelve synchronous signatures come first and the twelve async ones follow in the same
    /// order, so each sync member and its async twin sit twelve lines apart.
    /// </summary>
    public interface IPlacementTypeDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Returns nothing; use the WithHttpInfo twin below, which yields ApiResponse&lt;object&gt;
        /// for the same arguments, when the wrapped response is needed.
        /// </summary>
        void DeletePlacementTypeDescriptorById(string id, string ifMatch = null);
        ApiResponse<object> DeletePlacementTypeDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Takes the same four nullable offset, limit and change-version arguments as the list
        /// call, but not totalCount or a descriptor id filter.
        /// </summary>
        List<NePlacementTypeDescriptor> DeletesPlacementTypeDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        ApiResponse<List<NePlacementTypeDescriptor>> DeletesPlacementTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// placementTypeDescriptorId is a nullable int, while the by-id calls take a string id, so
        /// the two identifiers cannot be swapped without conversion.
        /// </summary>
        List<NePlacementTypeDescriptor> GetPlacementTypeDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? placementTypeDescriptorId = null);
        ApiResponse<List<NePlacementTypeDescriptor>> GetPlacementTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? placementTypeDescriptorId = null);
        /// <summary>
        /// ifNoneMatch is optional, so with the default null the call needs only the id.
        /// </summary>
        NePlacementTypeDescriptor GetPlacementTypeDescriptorsById(string id, string ifNoneMatch = null);
        ApiResponse<NePlacementTypeDescriptor> GetPlacementTypeDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null);
        /// <summary>
        /// Create takes only the model, with no id and no ifMatch, unlike Put, which needs the id
        /// as a separate string.
        /// </summary>
        void PostPlacementTypeDescriptor(NePlacementTypeDescriptor placementTypeDescriptor);
        ApiResponse<object> PostPlacementTypeDescriptorWithHttpInfo(NePlacementTypeDescriptor placementTypeDescriptor);
        /// <summary>
        /// The id comes first, then the model, with ifMatch optional and last; changing this order
        /// would break positional callers.
        /// </summary>
        void PutPlacementTypeDescriptor(string id, NePlacementTypeDescriptor placementTypeDescriptor, string ifMatch = null);
        ApiResponse<object> PutPlacementTypeDescriptorWithHttpInfo(string id, NePlacementTypeDescriptor placementTypeDescriptor, string ifMatch = null);
        /// <summary>
        /// Async twins keep the same parameters and defaults; a plain void becomes Task and T
        /// becomes Task&lt;T&gt;.
        /// </summary>
        Task DeletePlacementTypeDescriptorByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<object>> DeletePlacementTypeDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<NePlacementTypeDescriptor>> DeletesPlacementTypeDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        Task<ApiResponse<List<NePlacementTypeDescriptor>>> DeletesPlacementTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        Task<List<NePlacementTypeDescriptor>> GetPlacementTypeDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? placementTypeDescriptorId = null);
        Task<ApiResponse<List<NePlacementTypeDescriptor>>> GetPlacementTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? placementTypeDescriptorId = null);
        Task<NePlacementTypeDescriptor> GetPlacementTypeDescriptorsByIdAsync(string id, string ifNoneMatch = null);
        Task<ApiResponse<NePlacementTypeDescriptor>> GetPlacementTypeDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
        Task PostPlacementTypeDescriptorAsync(NePlacementTypeDescriptor placementTypeDescriptor);
        Task<ApiResponse<object>> PostPlacementTypeDescriptorAsyncWithHttpInfo(NePlacementTypeDescriptor placementTypeDescriptor);
        Task PutPlacementTypeDescriptorAsync(string id, NePlacementTypeDescriptor placementTypeDescriptor, string ifMatch = null);
        Task<ApiResponse<object>> PutPlacementTypeDescriptorAsyncWithHttpInfo(string id, NePlacementTypeDescriptor placementTypeDescriptor, string ifMatch = null);
    }
}
