/*
 * Declares the client contract for indicator group descriptors as six operations, each available
 * in four variants. The variants are a synchronous call returning the payload or nothing, a
 * synchronous call returning ApiResponse<T>, and the awaitable counterparts of both. The variants
 * of one operation have identical parameter lists, so only the name and the return type change
 * between them. The interface carries no logic; results and failures depend entirely on whichever
 * class implements it.
 */
using System.Collections.Generic;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Descriptors;

namespace MelbeLix.Sdk.v3.Api.Descriptors {
    /// <summary>
    /// Extending IApiAccessor adds that interface's members to the contract every implementer must
    /// fulfil.
    /// </summary>
    public interface IIndicatorGroupDescriptorsApi : IApiAccessor {
        /// <summary>
        /// Optional-parameter defaults declared on an interface take effect only for calls made
        /// through the interface. Calls through the concrete type use the defaults written there.
        /// </summary>
        void DeleteIndicatorGroupDescriptorById(string id, string ifMatch = null);
        ApiResponse<object> DeleteIndicatorGroupDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task DeleteIndicatorGroupDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteIndicatorGroupDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Returns List&lt;RalvoBexIndicatorGroupDescriptor&gt; from the same element type used by
        /// the Get and Post methods. Its parameters are the four nullable ints, with no count flag
        /// and no id filter.
        /// </summary>
        List<RalvoBexIndicatorGroupDescriptor> DeletesIndicatorGroupDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        ApiResponse<List<RalvoBexIndicatorGroupDescriptor>> DeletesIndicatorGroupDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<List<RalvoBexIndicatorGroupDescriptor>> DeletesIndicatorGroupDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexIndicatorGroupDescriptor>>> DeletesIndicatorGroupDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// The last two parameters, totalCount (bool?) and indicatorGroupDescriptorId (int?),
        /// appear only on these four list methods. Named arguments avoid misplacing them among the
        /// four preceding int? values.
        /// </summary>
        List<RalvoBexIndicatorGroupDescriptor> GetIndicatorGroupDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? indicatorGroupDescriptorId = null);
        ApiResponse<List<RalvoBexIndicatorGroupDescriptor>> GetIndicatorGroupDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? indicatorGroupDescriptorId = null);
        System.Threading.Tasks.Task<List<RalvoBexIndicatorGroupDescriptor>> GetIndicatorGroupDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? indicatorGroupDescriptorId = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexIndicatorGroupDescriptor>>> GetIndicatorGroupDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? indicatorGroupDescriptorId = null);
        /// <summary>
        /// The string id and optional ifNoneMatch make this the only read method without paging
        /// arguments. It yields a single RalvoBexIndicatorGroupDescriptor.
        /// </summary>
        RalvoBexIndicatorGroupDescriptor GetIndicatorGroupDescriptorsById(string id, string ifNoneMatch = null);
        ApiResponse<RalvoBexIndicatorGroupDescriptor> GetIndicatorGroupDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task<RalvoBexIndicatorGroupDescriptor> GetIndicatorGroupDescriptorsByIdAsync(string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexIndicatorGroupDescriptor>> GetIndicatorGroupDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
        /// <summary>
        /// The model parameter has no default, so every Post call must supply one.
        /// </summary>
        void PostIndicatorGroupDescriptor(RalvoBexIndicatorGroupDescriptor indicatorGroupDescriptor);
        ApiResponse<object> PostIndicatorGroupDescriptorWithHttpInfo(RalvoBexIndicatorGroupDescriptor indicatorGroupDescriptor);
        System.Threading.Tasks.Task PostIndicatorGroupDescriptorAsync(RalvoBexIndicatorGroupDescriptor indicatorGroupDescriptor);
        System.Threading.Tasks.Task<ApiResponse<object>> PostIndicatorGroupDescriptorAsyncWithHttpInfo(RalvoBexIndicatorGroupDescriptor indicatorGroupDescriptor);
        /// <summary>
        /// Put is the only operation that takes both an id and a model. ifMatch stays last so it
        /// can be left off.
        /// </summary>
        void PutIndicatorGroupDescriptor(string id, RalvoBexIndicatorGroupDescriptor indicatorGroupDescriptor, string ifMatch = null);
        ApiResponse<object> PutIndicatorGroupDescriptorWithHttpInfo(string id, RalvoBexIndicatorGroupDescriptor indicatorGroupDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task PutIndicatorGroupDescriptorAsync(string id, RalvoBexIndicatorGroupDescriptor indicatorGroupDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> PutIndicatorGroupDescriptorAsyncWithHttpInfo(string id, RalvoBexIndicatorGroupDescriptor indicatorGroupDescriptor, string ifMatch = null);
    }
}
