/*
 * Declares the client contract for progress descriptors, with RalvoBexProgressDescriptor as the
 * model throughout. It consists of six operations, each with four signatures. The blocking
 * signatures are listed first and the Task-returning ones after them, in matching order with
 * identical parameters and null defaults.
 */
using System;
using System.Collections.Generic;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Descriptors;

namespace MelbeLix.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Inherits IApiAccessor, so an implementing class must provide those members too.
    /// </summary>
    public interface IProgressDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Omitting ifMatch passes null. The id is an unconstrained string.
        /// </summary>
        void DeleteProgressDescriptorById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteProgressDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Returns a list of RalvoBexProgressDescriptor despite the Deletes name. It takes four
        /// optional int? filters.
        /// </summary>
        List<RalvoBexProgressDescriptor> DeletesProgressDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        ApiResponse<List<RalvoBexProgressDescriptor>> DeletesProgressDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Every argument defaults to null. For example, GetProgressDescriptors(limit: 10,
        /// progressDescriptorId: 3) passes null for offset, both change-version bounds and
        /// totalCount.
        /// </summary>
        List<RalvoBexProgressDescriptor> GetProgressDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? progressDescriptorId = null);
        ApiResponse<List<RalvoBexProgressDescriptor>> GetProgressDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? progressDescriptorId = null);
        /// <summary>
        /// Takes a string id, while the list filter progressDescriptorId is an int?.
        /// </summary>
        RalvoBexProgressDescriptor GetProgressDescriptorsById(string id, string ifNoneMatch = null);
        ApiResponse<RalvoBexProgressDescriptor> GetProgressDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null);
        /// <summary>
        /// Returns void, and the body is the only argument.
        /// </summary>
        void PostProgressDescriptor(RalvoBexProgressDescriptor progressDescriptor);
        ApiResponse<Object> PostProgressDescriptorWithHttpInfo(RalvoBexProgressDescriptor progressDescriptor);
        /// <summary>
        /// Takes the id and the body model separately, so the caller must keep them consistent.
        /// </summary>
        void PutProgressDescriptor(string id, RalvoBexProgressDescriptor progressDescriptor, string ifMatch = null);
        ApiResponse<Object> PutProgressDescriptorWithHttpInfo(string id, RalvoBexProgressDescriptor progressDescriptor, string ifMatch = null);
        /// <summary>
        /// From here the Task-returning forms repeat the blocking members one-to-one. Any parameter
        /// change must be applied to all four forms of an operation.
        /// </summary>
        System.Threading.Tasks.Task DeleteProgressDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteProgressDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<RalvoBexProgressDescriptor>> DeletesProgressDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexProgressDescriptor>>> DeletesProgressDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<List<RalvoBexProgressDescriptor>> GetProgressDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? progressDescriptorId = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexProgressDescriptor>>> GetProgressDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? progressDescriptorId = null);
        System.Threading.Tasks.Task<RalvoBexProgressDescriptor> GetProgressDescriptorsByIdAsync(string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexProgressDescriptor>> GetProgressDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task PostProgressDescriptorAsync(RalvoBexProgressDescriptor progressDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostProgressDescriptorAsyncWithHttpInfo(RalvoBexProgressDescriptor progressDescriptor);
        System.Threading.Tasks.Task PutProgressDescriptorAsync(string id, RalvoBexProgressDescriptor progressDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutProgressDescriptorAsyncWithHttpInfo(string id, RalvoBexProgressDescriptor progressDescriptor, string ifMatch = null);
    }
}
