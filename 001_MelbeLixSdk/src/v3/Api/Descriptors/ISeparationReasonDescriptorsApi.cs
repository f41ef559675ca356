/*
 * Declares the client contract for separation reason descriptor records of type
 * RalvoBexSeparationReasonDescriptor. It offers delete by id, list deletions, filtered list, get
 * by id, create and replace. Each comes in a plain form and a WithHttpInfo form that wraps the
 * result in ApiResponse, and each is repeated in Task-returning async form. Sync and async twins
 * share parameter lists and null defaults, so switching between them needs no argument changes.
 */
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Descriptors;
using System;
using System.Collections.Generic;
using Polly;

namespace MelbeLix.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Implementers supply these 24 members and IApiAccessor's members; extending this interface
    /// forces every implementer to change.
    /// </summary>
    public interface ISeparationReasonDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Delete by string id; ifMatch is optional, and omitting it passes null.
        /// </summary>
        void DeleteSeparationReasonDescriptorById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteSeparationReasonDescriptorByIdWithHttpInfo(string id, string ifMatch = null);

        /// <summary>
        /// Lists deletions using offset, limit and change-version bounds, without the totalCount
        /// flag or id filter that the plain list query takes.
        /// </summary>
        List<RalvoBexSeparationReasonDescriptor> DeletesSeparationReasonDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        ApiResponse<List<RalvoBexSeparationReasonDescriptor>> DeletesSeparationReasonDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        /// <summary>
        /// separationReasonDescriptorId is an int? filter, unlike the string id accepted by the
        /// by-id members; each filter is null unless given.
        /// </summary>
        List<RalvoBexSeparationReasonDescriptor> GetSeparationReasonDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? separationReasonDescriptorId = null);
        ApiResponse<List<RalvoBexSeparationReasonDescriptor>> GetSeparationReasonDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? separationReasonDescriptorId = null);

        /// <summary>
        /// Returns one RalvoBexSeparationReasonDescriptor; the WithHttpInfo twin returns it inside
        /// ApiResponse.
        /// </summary>
        RalvoBexSeparationReasonDescriptor GetSeparationReasonDescriptorsById(string id, string ifNoneMatch = null);
        ApiResponse<RalvoBexSeparationReasonDescriptor> GetSeparationReasonDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null);

        /// <summary>
        /// Create takes only the model, and its WithHttpInfo form returns
        /// ApiResponse&lt;Object&gt;, which has no typed body.
        /// </summary>
        void PostSeparationReasonDescriptor(RalvoBexSeparationReasonDescriptor separationReasonDescriptor);
        ApiResponse<Object> PostSeparationReasonDescriptorWithHttpInfo(RalvoBexSeparationReasonDescriptor separationReasonDescriptor);

        /// <summary>
        /// Replace takes the id separately from the model, so the id argument and any key inside
        /// the model are independent values.
        /// </summary>
        void PutSeparationReasonDescriptor(string id, RalvoBexSeparationReasonDescriptor separationReasonDescriptor, string ifMatch = null);
        ApiResponse<Object> PutSeparationReasonDescriptorWithHttpInfo(string id, RalvoBexSeparationReasonDescriptor separationReasonDescriptor, string ifMatch = null);

        /// <summary>
        /// Async members return Task or Task&lt;T&gt; and mirror the sync members one for one, in
        /// the same order.
        /// </summary>
        System.Threading.Tasks.Task DeleteSeparationReasonDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteSeparationReasonDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);

        System.Threading.Tasks.Task<List<RalvoBexSeparationReasonDescriptor>> DeletesSeparationReasonDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexSeparationReasonDescriptor>>> DeletesSeparationReasonDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        System.Threading.Tasks.Task<List<RalvoBexSeparationReasonDescriptor>> GetSeparationReasonDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? separationReasonDescriptorId = null);
        /// <summary>
        /// Defaults for optional parameters are compiled into callers through this interface, so
        /// changing one here takes effect for them only after they recompile.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexSeparationReasonDescriptor>>> GetSeparationReasonDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? separationReasonDescriptorId = null);

        System.Threading.Tasks.Task<RalvoBexSeparationReasonDescriptor> GetSeparationReasonDescriptorsByIdAsync(string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexSeparationReasonDescriptor>> GetSeparationReasonDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);

        System.Threading.Tasks.Task PostSeparationReasonDescriptorAsync(RalvoBexSeparationReasonDescriptor separationReasonDescriptor);
        /// <summary>
        /// Async create returns a bare Task, or Task&lt;ApiResponse&lt;Object&gt;&gt; in its
        /// WithHttpInfo form.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> PostSeparationReasonDescriptorAsyncWithHttpInfo(RalvoBexSeparationReasonDescriptor separationReasonDescriptor);

        System.Threading.Tasks.Task PutSeparationReasonDescriptorAsync(string id, RalvoBexSeparationReasonDescriptor separationReasonDescriptor, string ifMatch = null);
        /// <summary>
        /// Async replace keeps the order id, model, optional ifMatch, matching the sync replace.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutSeparationReasonDescriptorAsyncWithHttpInfo(string id, RalvoBexSeparationReasonDescriptor separationReasonDescriptor, string ifMatch = null);
    }
}
