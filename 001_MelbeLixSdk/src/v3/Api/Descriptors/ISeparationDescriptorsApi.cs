/*
 * Declares the client contract for separation descriptor records of type
 * RalvoBexSeparationDescriptor. It offers six operations in a plain form and a WithHttpInfo form
 * returning ApiResponse, all twelve of which are repeated as async members returning Task.
 * Parameter lists and null defaults match between each sync member and its async counterpart.
 */
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Descriptors;
using System;
using System.Collections.Generic;
using Polly;

namespace MelbeLix.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Every member here must be implemented alongside IApiAccessor's members; a new member breaks
    /// existing implementers until they add it.
    /// </summary>
    public interface ISeparationDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Delete by string id with an optional ifMatch; the WithHttpInfo variant returns
        /// ApiResponse&lt;Object&gt;, which has no typed payload.
        /// </summary>
        void DeleteSeparationDescriptorById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteSeparationDescriptorByIdWithHttpInfo(string id, string ifMatch = null);

        /// <summary>
        /// The deletions list takes paging and change-version bounds only, without totalCount or an
        /// id filter, and yields RalvoBexSeparationDescriptor items.
        /// </summary>
        List<RalvoBexSeparationDescriptor> DeletesSeparationDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        ApiResponse<List<RalvoBexSeparationDescriptor>> DeletesSeparationDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        /// <summary>
        /// separationDescriptorId is an int?, not the string id used by the by-id members; every
        /// filter defaults to null when omitted.
        /// </summary>
        List<RalvoBexSeparationDescriptor> GetSeparationDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? separationDescriptorId = null);
        ApiResponse<List<RalvoBexSeparationDescriptor>> GetSeparationDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? separationDescriptorId = null);

        /// <summary>
        /// Fetches one record by string id; ifNoneMatch is optional.
        /// </summary>
        RalvoBexSeparationDescriptor GetSeparationDescriptorsById(string id, string ifNoneMatch = null);
        ApiResponse<RalvoBexSeparationDescriptor> GetSeparationDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null);

        /// <summary>
        /// Create takes the model alone and returns nothing in its plain form.
        /// </summary>
        void PostSeparationDescriptor(RalvoBexSeparationDescriptor separationDescriptor);
        ApiResponse<Object> PostSeparationDescriptorWithHttpInfo(RalvoBexSeparationDescriptor separationDescriptor);

        /// <summary>
        /// Replace takes the id and the model as separate arguments, plus an optional ifMatch.
        /// </summary>
        void PutSeparationDescriptor(string id, RalvoBexSeparationDescriptor separationDescriptor, string ifMatch = null);
        ApiResponse<Object> PutSeparationDescriptorWithHttpInfo(string id, RalvoBexSeparationDescriptor separationDescriptor, string ifMatch = null);

        System.Threading.Tasks.Task DeleteSeparationDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteSeparationDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);

        /// <summary>
        /// Optional-argument defaults are compiled into each caller, so edits to them here reach
        /// callers only when those callers rebuild.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexSeparationDescriptor>> DeletesSeparationDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexSeparationDescriptor>>> DeletesSeparationDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        System.Threading.Tasks.Task<List<RalvoBexSeparationDescriptor>> GetSeparationDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? separationDescriptorId = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexSeparationDescriptor>>> GetSeparationDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? separationDescriptorId = null);

        System.Threading.Tasks.Task<RalvoBexSeparationDescriptor> GetSeparationDescriptorsByIdAsync(string id, string ifNoneMatch = null);
        /// <summary>
        /// Async get by id returns the model, or its ApiResponse wrapper, inside a Task.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexSeparationDescriptor>> GetSeparationDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);

        System.Threading.Tasks.Task PostSeparationDescriptorAsync(RalvoBexSeparationDescriptor separationDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostSeparationDescriptorAsyncWithHttpInfo(RalvoBexSeparationDescriptor separationDescriptor);

        System.Threading.Tasks.Task PutSeparationDescriptorAsync(string id, RalvoBexSeparationDescriptor separationDescriptor, string ifMatch = null);
        /// <summary>
        /// The final pair is async replace, with the same arguments as the sync replace.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutSeparationDescriptorAsyncWithHttpInfo(string id, RalvoBexSeparationDescriptor separationDescriptor, string ifMatch = null);
    }
}
