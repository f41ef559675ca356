/*
 * Declares the calls for RalvoBexProgressDescriptor records: delete by id, list deletions, list,
 * get by id, post and put. Each operation has synchronous and Task-returning forms, and each form
 * has a WithHttpInfo twin that returns ApiResponse rather than the bare value. Optional arguments
 * are nullable and null by default.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Descriptors;

namespace MelbeLix.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Derives from IApiAccessor, so implementations carry that contract along with these 24
    /// members.
    /// </summary>
    public interface IProgressDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// The id is the only required argument, ifMatch being null when omitted; this form is
        /// void, and its WithHttpInfo twin returns ApiResponse&lt;Object&gt;.
        /// </summary>
        void DeleteProgressDescriptorById(string id, string ifMatch = default(string));
        ApiResponse<Object> DeleteProgressDescriptorByIdWithHttpInfo(string id, string ifMatch = default(string));
        /// <summary>
        /// Takes no id and no totalCount, only offset, limit and the two change-version arguments,
        /// each an int? left null unless given.
        /// </summary>
        List<RalvoBexProgressDescriptor> DeletesProgressDescriptors(int? offset = default(int?), int? limit = default(int?), int? minChangeVersion = default(int?), int? maxChangeVersion = default(int?));
        ApiResponse<List<RalvoBexProgressDescriptor>> DeletesProgressDescriptorsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), int? minChangeVersion = default(int?), int? maxChangeVersion = default(int?));
        /// <summary>
        /// Uses the same four arguments as DeletesProgressDescriptors plus totalCount and an int?
        /// progressDescriptorId, which is numeric while the by-id methods take a string id.
        /// </summary>
        List<RalvoBexProgressDescriptor> GetProgressDescriptors(int? offset = default(int?), int? limit = default(int?), int? minChangeVersion = default(int?), int? maxChangeVersion = default(int?), bool? totalCount = default(bool?), int? progressDescriptorId = default(int?));
        ApiResponse<List<RalvoBexProgressDescriptor>> GetProgressDescriptorsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), int? minChangeVersion = default(int?), int? maxChangeVersion = default(int?), bool? totalCount = default(bool?), int? progressDescriptorId = default(int?));
        /// <summary>
        /// The single fetch accepts ifNoneMatch instead of ifMatch and returns one
        /// RalvoBexProgressDescriptor.
        /// </summary>
        RalvoBexProgressDescriptor GetProgressDescriptorsById(string id, string ifNoneMatch = default(string));
        ApiResponse<RalvoBexProgressDescriptor> GetProgressDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = default(string));
        /// <summary>
        /// Post carries only the descriptor, with no id and no conditional argument.
        /// </summary>
        void PostProgressDescriptor(RalvoBexProgressDescriptor progressDescriptor);
        ApiResponse<Object> PostProgressDescriptorWithHttpInfo(RalvoBexProgressDescriptor progressDescriptor);
        void PutProgressDescriptor(string id, RalvoBexProgressDescriptor progressDescriptor, string ifMatch = default(string));
        ApiResponse<Object> PutProgressDescriptorWithHttpInfo(string id, RalvoBexProgressDescriptor progressDescriptor, string ifMatch = default(string));
        /// <summary>
        /// The async members mirror the synchronous ones parameter for parameter, returning Task
        /// for void and Task&lt;T&gt; for T.
        /// </summary>
        Task DeleteProgressDescriptorByIdAsync(string id, string ifMatch = default(string));
        Task<ApiResponse<Object>> DeleteProgressDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = default(string));
        Task<List<RalvoBexProgressDescriptor>> DeletesProgressDescriptorsAsync(int? offset = default(int?), int? limit = default(int?), int? minChangeVersion = default(int?), int? maxChangeVersion = default(int?));
        Task<ApiResponse<List<RalvoBexProgressDescriptor>>> DeletesProgressDescriptorsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), int? minChangeVersion = default(int?), int? maxChangeVersion = default(int?));
        Task<List<RalvoBexProgressDescriptor>> GetProgressDescriptorsAsync(int? offset = default(int?), int? limit = default(int?), int? minChangeVersion = default(int?), int? maxChangeVersion = default(int?), bool? totalCount = default(bool?), int? progressDescriptorId = default(int?));
        Task<ApiResponse<List<RalvoBexProgressDescriptor>>> GetProgressDescriptorsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), int? minChangeVersion = default(int?), int? maxChangeVersion = default(int?), bool? totalCount = default(bool?), int? progressDescriptorId = default(int?));
        Task<RalvoBexProgressDescriptor> GetProgressDescriptorsByIdAsync(string id, string ifNoneMatch = default(string));
        Task<ApiResponse<RalvoBexProgressDescriptor>> GetProgressDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = default(string));
        Task PostProgressDescriptorAsync(RalvoBexProgressDescriptor progressDescriptor);
        Task<ApiResponse<Object>> PostProgressDescriptorAsyncWithHttpInfo(RalvoBexProgressDescriptor progressDescriptor);
        /// <summary>
        /// Same id, body, ifMatch order as PutProgressDescriptor, so callers can switch forms
        /// without reordering arguments.
        /// </summary>
        Task PutProgressDescriptorAsync(string id, RalvoBexProgressDescriptor progressDescriptor, string ifMatch = default(string));
        Task<ApiResponse<Object>> PutProgressDescriptorAsyncWithHttpInfo(string id, RalvoBexProgressDescriptor progressDescriptor, string ifMatch = default(string));
    }
}
