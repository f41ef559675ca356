/*
 * Declares the operations a client for posting result descriptor records must provide: delete by
 * id, list deletions, list records, get by id, create, and replace. Each of the six appears four
 * times: plain, WithHttpInfo returning an ApiResponse wrapper, and Async Task versions of both.
 * All four forms share identical argument lists and null defaults.
 */
using System;
using System.Collections.Generic;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v3.Models.Descriptors;

namespace DormeRel.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Because this inherits IApiAccessor, an implementer must satisfy that interface's members as
    /// well as the 24 declared here.
    /// </summary>
    public interface IPostingResultDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Only id is required; ifMatch stays null when omitted.
        /// </summary>
        void DeletePostingResultDescriptorById(string id, string ifMatch = null);
        ApiResponse<Object> DeletePostingResultDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Returns DeletedResource entries rather than RalvoBexPostingResultDescriptor, so the
        /// deleted listing and the live listing have different element types.
        /// </summary>
        List<DeletedResource> DeletesPostingResultDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<List<DeletedResource>> DeletesPostingResultDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// The postingResultDescriptorId filter is int?, unlike the string id taken by the by-id,
        /// delete and put calls. Seven optional arguments mean a positional call must keep this
        /// exact order.
        /// </summary>
        List<RalvoBexPostingResultDescriptor> GetPostingResultDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? postingResultDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexPostingResultDescriptor>> GetPostingResultDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? postingResultDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns a single RalvoBexPostingResultDescriptor. ifNoneMatch is the optional second
        /// argument and snapshotIdentifier the third.
        /// </summary>
        RalvoBexPostingResultDescriptor GetPostingResultDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexPostingResultDescriptor> GetPostingResultDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns void; a caller that needs the wrapped response calls
        /// PostPostingResultDescriptorWithHttpInfo instead.
        /// </summary>
        void PostPostingResultDescriptor(RalvoBexPostingResultDescriptor postingResultDescriptor);
        ApiResponse<Object> PostPostingResultDescriptorWithHttpInfo(RalvoBexPostingResultDescriptor postingResultDescriptor);
        /// <summary>
        /// ifMatch comes after the body here, whereas in the delete call it comes right after id.
        /// </summary>
        void PutPostingResultDescriptor(string id, RalvoBexPostingResultDescriptor postingResultDescriptor, string ifMatch = null);
        ApiResponse<Object> PutPostingResultDescriptorWithHttpInfo(string id, RalvoBexPostingResultDescriptor postingResultDescriptor, string ifMatch = null);
        /// <summary>
        /// Returns a bare Task because the synchronous delete is void.
        /// </summary>
        System.Threading.Tasks.Task DeletePostingResultDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeletePostingResultDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<DeletedResource>> DeletesPostingResultDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<DeletedResource>>> DeletesPostingResultDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Keeps the synchronous listing's seven parameters in the same order, so a positional call
        /// can switch between the two without edits.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexPostingResultDescriptor>> GetPostingResultDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? postingResultDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexPostingResultDescriptor>>> GetPostingResultDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? postingResultDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexPostingResultDescriptor> GetPostingResultDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexPostingResultDescriptor>> GetPostingResultDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostPostingResultDescriptorAsync(RalvoBexPostingResultDescriptor postingResultDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostPostingResultDescriptorAsyncWithHttpInfo(RalvoBexPostingResultDescriptor postingResultDescriptor);
        System.Threading.Tasks.Task PutPostingResultDescriptorAsync(string id, RalvoBexPostingResultDescriptor postingResultDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutPostingResultDescriptorAsyncWithHttpInfo(string id, RalvoBexPostingResultDescriptor postingResultDescriptor, string ifMatch = null);
    }
}
