/*
 * Declares the client-side operations for event circumstance descriptor records: remove by id,
 * list removals, list and fetch, create and replace. Each operation exists as a plain call and a
 * WithHttpInfo call returning ApiResponse, and each of those has a Task-based Async form. That
 * makes twelve synchronous and twelve asynchronous members whose parameter lists correspond one to
 * one.
 */
using System;
using System.Collections.Generic;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Descriptors;

namespace MelbeLix.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Inheriting IApiAccessor means any object passed around as this interface also meets that
    /// contract.
    /// </summary>
    public interface IEventCircumstanceDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Removal keyed by a string id, with an optional ifMatch string that is null unless given.
        /// The WithHttpInfo twin returns ApiResponse&lt;Object&gt; in place of void.
        /// </summary>
        void DeleteEventCircumstanceDescriptorById (string id, string ifMatch = null);
        ApiResponse<Object> DeleteEventCircumstanceDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Returns a List of descriptors. Each of the four int? filters defaults to null, so a call
        /// with no arguments passes null for every one.
        /// </summary>
        List<RalvoBexEventCircumstanceDescriptor> DeletesEventCircumstanceDescriptors (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        ApiResponse<List<RalvoBexEventCircumstanceDescriptor>> DeletesEventCircumstanceDescriptorsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Same four filters as above, plus bool? totalCount and an int?
        /// eventCircumstanceDescriptorId. That id is typed as an integer, whereas the by-id lookup
        /// takes a string.
        /// </summary>
        List<RalvoBexEventCircumstanceDescriptor> GetEventCircumstanceDescriptors (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? eventCircumstanceDescriptorId = null);
        ApiResponse<List<RalvoBexEventCircumstanceDescriptor>> GetEventCircumstanceDescriptorsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? eventCircumstanceDescriptorId = null);
        /// <summary>
        /// Fetches one descriptor by string id. ifNoneMatch is an optional string parameter.
        /// </summary>
        RalvoBexEventCircumstanceDescriptor GetEventCircumstanceDescriptorsById (string id, string ifNoneMatch = null);
        ApiResponse<RalvoBexEventCircumstanceDescriptor> GetEventCircumstanceDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null);
        /// <summary>
        /// Create takes the descriptor alone and returns nothing in its plain form. The
        /// WithHttpInfo form gives an ApiResponse&lt;Object&gt; wrapper.
        /// </summary>
        void PostEventCircumstanceDescriptor (RalvoBexEventCircumstanceDescriptor eventCircumstanceDescriptor);
        ApiResponse<Object> PostEventCircumstanceDescriptorWithHttpInfo (RalvoBexEventCircumstanceDescriptor eventCircumstanceDescriptor);
        /// <summary>
        /// Replace takes the string id first, then the descriptor, then the optional ifMatch.
        /// Because the optional value is last, positional callers may omit it.
        /// </summary>
        void PutEventCircumstanceDescriptor (string id, RalvoBexEventCircumstanceDescriptor eventCircumstanceDescriptor, string ifMatch = null);
        ApiResponse<Object> PutEventCircumstanceDescriptorWithHttpInfo (string id, RalvoBexEventCircumstanceDescriptor eventCircumstanceDescriptor, string ifMatch = null);
        /// <summary>
        /// Async forms start here. Each uses the same parameters and defaults as its synchronous
        /// counterpart and returns Task or Task&lt;T&gt; instead of void or T.
        /// </summary>
        System.Threading.Tasks.Task DeleteEventCircumstanceDescriptorByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteEventCircumstanceDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<RalvoBexEventCircumstanceDescriptor>> DeletesEventCircumstanceDescriptorsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexEventCircumstanceDescriptor>>> DeletesEventCircumstanceDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<List<RalvoBexEventCircumstanceDescriptor>> GetEventCircumstanceDescriptorsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? eventCircumstanceDescriptorId = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexEventCircumstanceDescriptor>>> GetEventCircumstanceDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? eventCircumstanceDescriptorId = null);
        System.Threading.Tasks.Task<RalvoBexEventCircumstanceDescriptor> GetEventCircumstanceDescriptorsByIdAsync (string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexEventCircumstanceDescriptor>> GetEventCircumstanceDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task PostEventCircumstanceDescriptorAsync (RalvoBexEventCircumstanceDescriptor eventCircumstanceDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostEventCircumstanceDescriptorAsyncWithHttpInfo (RalvoBexEventCircumstanceDescriptor eventCircumstanceDescriptor);
        /// <summary>
        /// Async replace. It keeps the id, body and optional ifMatch order of the synchronous
        /// replace.
        /// </summary>
        System.Threading.Tasks.Task PutEventCircumstanceDescriptorAsync (string id, RalvoBexEventCircumstanceDescriptor eventCircumstanceDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutEventCircumstanceDescriptorAsyncWithHttpInfo (string id, RalvoBexEventCircumstanceDescriptor eventCircumstanceDescriptor, string ifMatch = null);
    }
}
