/*
 * Describes the crisis type descriptor client contract in the same layout as the crisis event one,
 * using NeCrisisTypeDescriptor models. Six operations each come as a plain synchronous call, a
 * WithHttpInfo call returning ApiResponse, and asynchronous Task versions of those two. The four
 * list filters and the other optional arguments default to null, so an argument-free list call is
 * valid. Implementers also owe the IApiAccessor members.
 */
using System;
using System.Collections.Generic;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Descriptors;

namespace MelbeLix.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Each of the 24 members below pairs with three siblings differing only in return wrapping and
    /// sync or async form.
    /// </summary>
    public interface ICrisisTypeDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Takes a string id and an optional ifMatch, and returns void.
        /// </summary>
        void DeleteCrisisTypeDescriptorById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteCrisisTypeDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Returns List&lt;NeCrisisTypeDescriptor&gt; even though it is named Deletes. It filters
        /// only by offset, limit and the change-version range.
        /// </summary>
        List<NeCrisisTypeDescriptor> DeletesCrisisTypeDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        ApiResponse<List<NeCrisisTypeDescriptor>> DeletesCrisisTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Adds a bool? totalCount and an int? crisisTypeDescriptorId after the shared bounds.
        /// Omitting both leaves them null.
        /// </summary>
        List<NeCrisisTypeDescriptor> GetCrisisTypeDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? crisisTypeDescriptorId = null);
        ApiResponse<List<NeCrisisTypeDescriptor>> GetCrisisTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? crisisTypeDescriptorId = null);
        /// <summary>
        /// Returns one NeCrisisTypeDescriptor for a string id, with an optional ifNoneMatch.
        /// </summary>
        NeCrisisTypeDescriptor GetCrisisTypeDescriptorsById(string id, string ifNoneMatch = null);
        ApiResponse<NeCrisisTypeDescriptor> GetCrisisTypeDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null);
        /// <summary>
        /// Create takes only the model, unlike Put, which also needs the id.
        /// </summary>
        void PostCrisisTypeDescriptor(NeCrisisTypeDescriptor crisisTypeDescriptor);
        ApiResponse<Object> PostCrisisTypeDescriptorWithHttpInfo(NeCrisisTypeDescriptor crisisTypeDescriptor);
        void PutCrisisTypeDescriptor(string id, NeCrisisTypeDescriptor crisisTypeDescriptor, string ifMatch = null);
        ApiResponse<Object> PutCrisisTypeDescriptorWithHttpInfo(string id, NeCrisisTypeDescriptor crisisTypeDescriptor, string ifMatch = null);
        /// <summary>
        /// Asynchronous counterparts follow, using the same parameters in the same order.
        /// </summary>
        System.Threading.Tasks.Task DeleteCrisisTypeDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteCrisisTypeDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<NeCrisisTypeDescriptor>> DeletesCrisisTypeDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<ApiResponse<List<NeCrisisTypeDescriptor>>> DeletesCrisisTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<List<NeCrisisTypeDescriptor>> GetCrisisTypeDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? crisisTypeDescriptorId = null);
        System.Threading.Tasks.Task<ApiResponse<List<NeCrisisTypeDescriptor>>> GetCrisisTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? crisisTypeDescriptorId = null);
        System.Threading.Tasks.Task<NeCrisisTypeDescriptor> GetCrisisTypeDescriptorsByIdAsync(string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task<ApiResponse<NeCrisisTypeDescriptor>> GetCrisisTypeDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task PostCrisisTypeDescriptorAsync(NeCrisisTypeDescriptor crisisTypeDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostCrisisTypeDescriptorAsyncWithHttpInfo(NeCrisisTypeDescriptor crisisTypeDescriptor);
        System.Threading.Tasks.Task PutCrisisTypeDescriptorAsync(string id, NeCrisisTypeDescriptor crisisTypeDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutCrisisTypeDescriptorAsyncWithHttpInfo(string id, NeCrisisTypeDescriptor crisisTypeDescriptor, string ifMatch = null);
    }
}
