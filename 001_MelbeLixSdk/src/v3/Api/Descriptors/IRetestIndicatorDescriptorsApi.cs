/*
 * Lists the operations a client exposes for retest indicator descriptors: reads, Post, Put and
 * deletes. Single-record calls take a string id, and list calls take nullable paging and
 * change-version bounds. Each call has a plain form and a WithHttpInfo form returning ApiResponse.
 * Both appear first as blocking methods and then, in matching order, as Task-returning ones.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Descriptors;

namespace MelbeLix.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Contract for retest indicator descriptors, with RalvoBexRetestIndicatorDescriptor models. Its
    /// members match the other descriptor contracts one for one.
    /// </summary>
    public interface IRetestIndicatorDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Only the string id is required; the optional ifMatch defaults to null.
        /// </summary>
        void DeleteRetestIndicatorDescriptorById (string id, string ifMatch = null);
        ApiResponse<Object> DeleteRetestIndicatorDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Returns a list of the descriptor model even though it is a Deletes call. With no
        /// arguments, all four bounds are null.
        /// </summary>
        List<RalvoBexRetestIndicatorDescriptor> DeletesRetestIndicatorDescriptors (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        ApiResponse<List<RalvoBexRetestIndicatorDescriptor>> DeletesRetestIndicatorDescriptorsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// The list query's extra arguments are totalCount and retestIndicatorDescriptorId. The
        /// latter is an int? filter, distinct from the string id of the by-id calls.
        /// </summary>
        List<RalvoBexRetestIndicatorDescriptor> GetRetestIndicatorDescriptors (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? retestIndicatorDescriptorId = null);
        ApiResponse<List<RalvoBexRetestIndicatorDescriptor>> GetRetestIndicatorDescriptorsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? retestIndicatorDescriptorId = null);
        /// <summary>
        /// Takes ifNoneMatch instead of ifMatch; leaving it out passes null.
        /// </summary>
        RalvoBexRetestIndicatorDescriptor GetRetestIndicatorDescriptorsById (string id, string ifNoneMatch = null);
        ApiResponse<RalvoBexRetestIndicatorDescriptor> GetRetestIndicatorDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null);
        /// <summary>
        /// Only the model is passed, with no id and no ifMatch, unlike Put.
        /// </summary>
        void PostRetestIndicatorDescriptor (RalvoBexRetestIndicatorDescriptor retestIndicatorDescriptor);
        ApiResponse<Object> PostRetestIndicatorDescriptorWithHttpInfo (RalvoBexRetestIndicatorDescriptor retestIndicatorDescriptor);
        void PutRetestIndicatorDescriptor (string id, RalvoBexRetestIndicatorDescriptor retestIndicatorDescriptor, string ifMatch = null);
        /// <summary>
        /// Takes the same id, model and ifMatch as the plain Put, with the outcome wrapped in
        /// ApiResponse&lt;Object&gt;.
        /// </summary>
        ApiResponse<Object> PutRetestIndicatorDescriptorWithHttpInfo (string id, RalvoBexRetestIndicatorDescriptor retestIndicatorDescriptor, string ifMatch = null);
        /// <summary>
        /// The async forms begin here, one for each sync member above and in the same order.
        /// </summary>
        Task DeleteRetestIndicatorDescriptorByIdAsync (string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteRetestIndicatorDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        Task<List<RalvoBexRetestIndicatorDescriptor>> DeletesRetestIndicatorDescriptorsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        Task<ApiResponse<List<RalvoBexRetestIndicatorDescriptor>>> DeletesRetestIndicatorDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Awaiting returns List&lt;RalvoBexRetestIndicatorDescriptor&gt;, and the six optional
        /// arguments mirror the sync list query.
        /// </summary>
        Task<List<RalvoBexRetestIndicatorDescriptor>> GetRetestIndicatorDescriptorsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? retestIndicatorDescriptorId = null);
        Task<ApiResponse<List<RalvoBexRetestIndicatorDescriptor>>> GetRetestIndicatorDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? retestIndicatorDescriptorId = null);
        Task<RalvoBexRetestIndicatorDescriptor> GetRetestIndicatorDescriptorsByIdAsync (string id, string ifNoneMatch = null);
        /// <summary>
        /// The nesting is Task, ApiResponse, then the model, so awaiting gives the wrapper rather
        /// than the bare model.
        /// </summary>
        Task<ApiResponse<RalvoBexRetestIndicatorDescriptor>> GetRetestIndicatorDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null);
        Task PostRetestIndicatorDescriptorAsync (RalvoBexRetestIndicatorDescriptor retestIndicatorDescriptor);
        Task<ApiResponse<Object>> PostRetestIndicatorDescriptorAsyncWithHttpInfo (RalvoBexRetestIndicatorDescriptor retestIndicatorDescriptor);
        /// <summary>
        /// As in the sync Put, ifMatch comes last so it can be omitted.
        /// </summary>
        Task PutRetestIndicatorDescriptorAsync (string id, RalvoBexRetestIndicatorDescriptor retestIndicatorDescriptor, string ifMatch = null);
        Task<ApiResponse<Object>> PutRetestIndicatorDescriptorAsyncWithHttpInfo (string id, RalvoBexRetestIndicatorDescriptor retestIndicatorDescriptor, string ifMatch = null);
    }
}
