/*
 * Declares the client contract for indicator descriptors through six operations (DeleteById,
 * Deletes, Get, GetById, Post, Put). Each is exposed four ways: blocking with the bare result,
 * blocking with an ApiResponse wrapper, Task-based with the bare result, and Task-based with the
 * wrapper. Within one operation all four signatures take the same arguments in the same order.
 * What a call actually does is left to the implementing class.
 */
using System.Collections.Generic;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Descriptors;

namespace MelbeLix.Sdk.v3.Api.Descriptors {
    /// <summary>
    /// Any class implementing this must also implement IApiAccessor. Every signature change here
    /// forces the same change in all implementers.
    /// </summary>
    public interface IIndicatorDescriptorsApi : IApiAccessor {
        /// <summary>
        /// The void and Task forms of a delete give the caller no value back. Only the WithHttpInfo
        /// forms return something, an ApiResponse&lt;object&gt;.
        /// </summary>
        void DeleteIndicatorDescriptorById(string id, string ifMatch = null);
        ApiResponse<object> DeleteIndicatorDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task DeleteIndicatorDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteIndicatorDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Four nullable ints, all defaulting to null: offset and limit, plus a minChangeVersion
        /// and maxChangeVersion pair. Omitting every argument is a valid call.
        /// </summary>
        List<RalvoBexIndicatorDescriptor> DeletesIndicatorDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        ApiResponse<List<RalvoBexIndicatorDescriptor>> DeletesIndicatorDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<List<RalvoBexIndicatorDescriptor>> DeletesIndicatorDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexIndicatorDescriptor>>> DeletesIndicatorDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Shares the first four parameters of DeletesIndicatorDescriptors in the same order and
        /// adds totalCount and indicatorDescriptorId at the end. Positional calls that pass the
        /// first four values therefore fit both methods.
        /// </summary>
        List<RalvoBexIndicatorDescriptor> GetIndicatorDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? indicatorDescriptorId = null);
        ApiResponse<List<RalvoBexIndicatorDescriptor>> GetIndicatorDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? indicatorDescriptorId = null);
        System.Threading.Tasks.Task<List<RalvoBexIndicatorDescriptor>> GetIndicatorDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? indicatorDescriptorId = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexIndicatorDescriptor>>> GetIndicatorDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? indicatorDescriptorId = null);
        /// <summary>
        /// The id here is a string, unlike the int? indicatorDescriptorId filter on the list
        /// methods. The optional second argument is ifNoneMatch, not ifMatch.
        /// </summary>
        RalvoBexIndicatorDescriptor GetIndicatorDescriptorsById(string id, string ifNoneMatch = null);
        ApiResponse<RalvoBexIndicatorDescriptor> GetIndicatorDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task<RalvoBexIndicatorDescriptor> GetIndicatorDescriptorsByIdAsync(string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexIndicatorDescriptor>> GetIndicatorDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
        /// <summary>
        /// Takes the RalvoBexIndicatorDescriptor model as its only argument, which is required.
        /// </summary>
        void PostIndicatorDescriptor(RalvoBexIndicatorDescriptor indicatorDescriptor);
        ApiResponse<object> PostIndicatorDescriptorWithHttpInfo(RalvoBexIndicatorDescriptor indicatorDescriptor);
        System.Threading.Tasks.Task PostIndicatorDescriptorAsync(RalvoBexIndicatorDescriptor indicatorDescriptor);
        System.Threading.Tasks.Task<ApiResponse<object>> PostIndicatorDescriptorAsyncWithHttpInfo(RalvoBexIndicatorDescriptor indicatorDescriptor);
        /// <summary>
        /// Takes the id separately from the model. The id and the model are two independent
        /// arguments, and the interface does not tie one to the other.
        /// </summary>
        void PutIndicatorDescriptor(string id, RalvoBexIndicatorDescriptor indicatorDescriptor, string ifMatch = null);
        ApiResponse<object> PutIndicatorDescriptorWithHttpInfo(string id, RalvoBexIndicatorDescriptor indicatorDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task PutIndicatorDescriptorAsync(string id, RalvoBexIndicatorDescriptor indicatorDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> PutIndicatorDescriptorAsyncWithHttpInfo(string id, RalvoBexIndicatorDescriptor indicatorDescriptor, string ifMatch = null);
    }
}
