/*
 * Declares the client contract for indicator level descriptors through six operations (DeleteById,
 * Deletes, Get, GetById, Post, Put), each in a synchronous and a Task-returning form. Each of
 * those forms comes with and without an ApiResponse wrapper, giving four methods per operation.
 * The four methods of one operation accept exactly the same parameters, so they are
 * interchangeable apart from how the result is delivered. Implementations supply all behaviour;
 * this interface pins down only names, types and defaults.
 */
using System.Collections.Generic;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Descriptors;

namespace MelbeLix.Sdk.v3.Api.Descriptors {
    /// <summary>
    /// IApiAccessor is inherited, so implementers carry its members as well. A change to any
    /// signature here must be mirrored in every implementing class.
    /// </summary>
    public interface IIndicatorLevelDescriptorsApi : IApiAccessor {
        /// <summary>
        /// Delete needs a string id and accepts an optional ifMatch, in that order. The void and
        /// Task forms return no value, while the WithHttpInfo forms return
        /// ApiResponse&lt;object&gt;.
        /// </summary>
        void DeleteIndicatorLevelDescriptorById(string id, string ifMatch = null);
        ApiResponse<object> DeleteIndicatorLevelDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task DeleteIndicatorLevelDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteIndicatorLevelDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// All four parameters are nullable ints defaulting to null, so the parameterless call is
        /// valid. There is no totalCount or indicatorLevelDescriptorId here, unlike
        /// GetIndicatorLevelDescriptors.
        /// </summary>
        List<RalvoBexIndicatorLevelDescriptor> DeletesIndicatorLevelDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        ApiResponse<List<RalvoBexIndicatorLevelDescriptor>> DeletesIndicatorLevelDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<List<RalvoBexIndicatorLevelDescriptor>> DeletesIndicatorLevelDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexIndicatorLevelDescriptor>>> DeletesIndicatorLevelDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Six optional parameters: four int? values in the same order as the Deletes methods, then
        /// totalCount (bool?) and indicatorLevelDescriptorId (int?).
        /// </summary>
        List<RalvoBexIndicatorLevelDescriptor> GetIndicatorLevelDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? indicatorLevelDescriptorId = null);
        ApiResponse<List<RalvoBexIndicatorLevelDescriptor>> GetIndicatorLevelDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? indicatorLevelDescriptorId = null);
        System.Threading.Tasks.Task<List<RalvoBexIndicatorLevelDescriptor>> GetIndicatorLevelDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? indicatorLevelDescriptorId = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexIndicatorLevelDescriptor>>> GetIndicatorLevelDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? indicatorLevelDescriptorId = null);
        /// <summary>
        /// Keyed by a string id, whereas the list filter indicatorLevelDescriptorId is an int?. Its
        /// optional argument is ifNoneMatch rather than ifMatch.
        /// </summary>
        RalvoBexIndicatorLevelDescriptor GetIndicatorLevelDescriptorsById(string id, string ifNoneMatch = null);
        ApiResponse<RalvoBexIndicatorLevelDescriptor> GetIndicatorLevelDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task<RalvoBexIndicatorLevelDescriptor> GetIndicatorLevelDescriptorsByIdAsync(string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexIndicatorLevelDescriptor>> GetIndicatorLevelDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
        /// <summary>
        /// The model is the only argument and it is required, so no Post call can omit it.
        /// </summary>
        void PostIndicatorLevelDescriptor(RalvoBexIndicatorLevelDescriptor indicatorLevelDescriptor);
        ApiResponse<object> PostIndicatorLevelDescriptorWithHttpInfo(RalvoBexIndicatorLevelDescriptor indicatorLevelDescriptor);
        System.Threading.Tasks.Task PostIndicatorLevelDescriptorAsync(RalvoBexIndicatorLevelDescriptor indicatorLevelDescriptor);
        System.Threading.Tasks.Task<ApiResponse<object>> PostIndicatorLevelDescriptorAsyncWithHttpInfo(RalvoBexIndicatorLevelDescriptor indicatorLevelDescriptor);
        /// <summary>
        /// Requires both the string id and the model. The optional ifMatch comes last, as C#
        /// requires of optional parameters.
        /// </summary>
        void PutIndicatorLevelDescriptor(string id, RalvoBexIndicatorLevelDescriptor indicatorLevelDescriptor, string ifMatch = null);
        ApiResponse<object> PutIndicatorLevelDescriptorWithHttpInfo(string id, RalvoBexIndicatorLevelDescriptor indicatorLevelDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task PutIndicatorLevelDescriptorAsync(string id, RalvoBexIndicatorLevelDescriptor indicatorLevelDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> PutIndicatorLevelDescriptorAsyncWithHttpInfo(string id, RalvoBexIndicatorLevelDescriptor indicatorLevelDescriptor, string ifMatch = null);
    }
}
