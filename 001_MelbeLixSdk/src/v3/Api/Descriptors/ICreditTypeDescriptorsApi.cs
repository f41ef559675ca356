/*
 * Defines the credit type descriptor client contract with the same shape as the credit category
 * one: twelve synchronous members followed by twelve asynchronous ones. Six operations each appear
 * as a plain call, a WithHttpInfo call wrapped in ApiResponse, and the Task-based versions of
 * both. Models are RalvoBexCreditTypeDescriptor throughout. Optional parameters all default to
 * null, so callers may omit any of them.
 */
using System;
using System.Collections.Generic;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Descriptors;

namespace MelbeLix.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Implementers take on both these 24 members and the IApiAccessor contract.
    /// </summary>
    public interface ICreditTypeDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Delete identifies the record by a string id. The optional ifMatch goes last so it can be
        /// left out.
        /// </summary>
        void DeleteCreditTypeDescriptorById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteCreditTypeDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Returns List&lt;RalvoBexCreditTypeDescriptor&gt; rather than void, and accepts offset,
        /// limit and the min and max change-version bounds, all nullable.
        /// </summary>
        List<RalvoBexCreditTypeDescriptor> DeletesCreditTypeDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        ApiResponse<List<RalvoBexCreditTypeDescriptor>> DeletesCreditTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Adds totalCount and an int? creditTypeDescriptorId after the four shared bounds. A
        /// named-argument call such as limit: 25 leaves every other filter null.
        /// </summary>
        List<RalvoBexCreditTypeDescriptor> GetCreditTypeDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? creditTypeDescriptorId = null);
        ApiResponse<List<RalvoBexCreditTypeDescriptor>> GetCreditTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? creditTypeDescriptorId = null);
        /// <summary>
        /// Returns a single descriptor. The optional ifNoneMatch string is the only conditional
        /// argument among the read calls.
        /// </summary>
        RalvoBexCreditTypeDescriptor GetCreditTypeDescriptorsById(string id, string ifNoneMatch = null);
        ApiResponse<RalvoBexCreditTypeDescriptor> GetCreditTypeDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null);
        /// <summary>
        /// Creation takes the model alone.
        /// </summary>
        void PostCreditTypeDescriptor(RalvoBexCreditTypeDescriptor creditTypeDescriptor);
        ApiResponse<Object> PostCreditTypeDescriptorWithHttpInfo(RalvoBexCreditTypeDescriptor creditTypeDescriptor);
        /// <summary>
        /// Replacement takes the string id first, then the model, then the optional ifMatch.
        /// </summary>
        void PutCreditTypeDescriptor(string id, RalvoBexCreditTypeDescriptor creditTypeDescriptor, string ifMatch = null);
        ApiResponse<Object> PutCreditTypeDescriptorWithHttpInfo(string id, RalvoBexCreditTypeDescriptor creditTypeDescriptor, string ifMatch = null);
        /// <summary>
        /// From here each member is the Task-returning twin of one synchronous member above, with
        /// identical parameters and defaults.
        /// </summary>
        System.Threading.Tasks.Task DeleteCreditTypeDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteCreditTypeDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<RalvoBexCreditTypeDescriptor>> DeletesCreditTypeDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexCreditTypeDescriptor>>> DeletesCreditTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<List<RalvoBexCreditTypeDescriptor>> GetCreditTypeDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? creditTypeDescriptorId = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexCreditTypeDescriptor>>> GetCreditTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? creditTypeDescriptorId = null);
        System.Threading.Tasks.Task<RalvoBexCreditTypeDescriptor> GetCreditTypeDescriptorsByIdAsync(string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexCreditTypeDescriptor>> GetCreditTypeDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task PostCreditTypeDescriptorAsync(RalvoBexCreditTypeDescriptor creditTypeDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostCreditTypeDescriptorAsyncWithHttpInfo(RalvoBexCreditTypeDescriptor creditTypeDescriptor);
        System.Threading.Tasks.Task PutCreditTypeDescriptorAsync(string id, RalvoBexCreditTypeDescriptor creditTypeDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutCreditTypeDescriptorAsyncWithHttpInfo(string id, RalvoBexCreditTypeDescriptor creditTypeDescriptor, string ifMatch = null);
    }
}
