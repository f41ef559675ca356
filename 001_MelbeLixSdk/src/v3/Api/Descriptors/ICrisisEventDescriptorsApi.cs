/*
 * Specifies the client surface for crisis event descriptors. It has the same six operations and
 * four calling forms as the credit descriptor contracts: plain, ApiResponse-returning
 * WithHttpInfo, and Task-based versions of each. Lookups by a single record use a string id, while
 * the list calls filter by nullable paging and change-version bounds. All optional arguments
 * default to null, and the interface also extends IApiAccessor.
 */
using System;
using System.Collections.Generic;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Descriptors;

namespace MelbeLix.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Client contract for crisis event descriptors. It uses the Ne-prefixed models rather than the
    /// RalvoBex-prefixed models used by the credit contracts.
    /// </summary>
    public interface ICrisisEventDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Synchronous delete by string id that yields nothing. The paired WithHttpInfo member
        /// below returns ApiResponse&lt;Object&gt; for callers that need the wrapper.
        /// </summary>
        void DeleteCrisisEventDescriptorById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteCrisisEventDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Named Deletes yet typed to return List&lt;NeCrisisEventDescriptor&gt;. Its parameters
        /// are the four shared paging and change-version bounds only.
        /// </summary>
        List<NeCrisisEventDescriptor> DeletesCrisisEventDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        ApiResponse<List<NeCrisisEventDescriptor>> DeletesCrisisEventDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// The only list call with totalCount and crisisEventDescriptorId. That id is an int?, so
        /// it differs in type from the string id that GetCrisisEventDescriptorsById takes.
        /// </summary>
        List<NeCrisisEventDescriptor> GetCrisisEventDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? crisisEventDescriptorId = null);
        ApiResponse<List<NeCrisisEventDescriptor>> GetCrisisEventDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? crisisEventDescriptorId = null);
        /// <summary>
        /// Single-record read. It takes ifNoneMatch, while the delete and put members take ifMatch.
        /// </summary>
        NeCrisisEventDescriptor GetCrisisEventDescriptorsById(string id, string ifNoneMatch = null);
        ApiResponse<NeCrisisEventDescriptor> GetCrisisEventDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null);
        /// <summary>
        /// No id parameter, so the model alone carries what the create call sends.
        /// </summary>
        void PostCrisisEventDescriptor(NeCrisisEventDescriptor crisisEventDescriptor);
        ApiResponse<Object> PostCrisisEventDescriptorWithHttpInfo(NeCrisisEventDescriptor crisisEventDescriptor);
        /// <summary>
        /// Parameter order is id, model, optional ifMatch, matching the async Put below.
        /// </summary>
        void PutCrisisEventDescriptor(string id, NeCrisisEventDescriptor crisisEventDescriptor, string ifMatch = null);
        ApiResponse<Object> PutCrisisEventDescriptorWithHttpInfo(string id, NeCrisisEventDescriptor crisisEventDescriptor, string ifMatch = null);
        /// <summary>
        /// Asynchronous section: each member returns Task or Task&lt;T&gt; where its synchronous
        /// counterpart returns void or T. Argument lists and defaults are the same.
        /// </summary>
        System.Threading.Tasks.Task DeleteCrisisEventDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteCrisisEventDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<NeCrisisEventDescriptor>> DeletesCrisisEventDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<ApiResponse<List<NeCrisisEventDescriptor>>> DeletesCrisisEventDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<List<NeCrisisEventDescriptor>> GetCrisisEventDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? crisisEventDescriptorId = null);
        System.Threading.Tasks.Task<ApiResponse<List<NeCrisisEventDescriptor>>> GetCrisisEventDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? crisisEventDescriptorId = null);
        System.Threading.Tasks.Task<NeCrisisEventDescriptor> GetCrisisEventDescriptorsByIdAsync(string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task<ApiResponse<NeCrisisEventDescriptor>> GetCrisisEventDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task PostCrisisEventDescriptorAsync(NeCrisisEventDescriptor crisisEventDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostCrisisEventDescriptorAsyncWithHttpInfo(NeCrisisEventDescriptor crisisEventDescriptor);
        System.Threading.Tasks.Task PutCrisisEventDescriptorAsync(string id, NeCrisisEventDescriptor crisisEventDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutCrisisEventDescriptorAsyncWithHttpInfo(string id, NeCrisisEventDescriptor crisisEventDescriptor, string ifMatch = null);
    }
}
