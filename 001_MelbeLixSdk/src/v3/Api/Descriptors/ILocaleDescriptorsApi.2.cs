/*
 * Declares the client contract for locale descriptor records. It covers six operations: a paged
 * list, a lookup by id, Post, Put, delete by id, and a Deletes listing. Each operation comes in
 * plain and WithHttpInfo forms, and each of those in synchronous and Task-returning forms, giving
 * 24 members. Plain forms return only the payload, or nothing when void. WithHttpInfo forms wrap
 * the result in ApiResponse<T>. The interface extends IApiAccessor, so an implementation must also
 * meet that contract alongside these calls.
 */
using System;
using System.Collections.Generic;

using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models;
using MelbeLix.Sdk.v3.Models.Descriptors;

namespace MelbeLix.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Every optional parameter here defaults to null, so a caller can omit any paging value,
    /// filter or header argument and pass only the id or the body.
    /// </summary>
    public interface ILocaleDescriptorsApi : IApiAccessor
    {
        #region Synchronous Operations
        void DeleteLocaleDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// ApiResponse&lt;object&gt; here and ApiResponse&lt;Object&gt; on the Post and Put members
        /// are the same type, because object is the C# alias of System.Object.
        /// </summary>
        ApiResponse<object> DeleteLocaleDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        List<RalvoBexLocaleDescriptor> DeletesLocaleDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        ApiResponse<List<RalvoBexLocaleDescriptor>> DeletesLocaleDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// This list call takes the four paging and change-version values shared with the Deletes
        /// list, plus a bool? totalCount and an int? localeDescriptorId filter. The ById lookup
        /// below takes its id as a string instead.
        /// </summary>
        List<RalvoBexLocaleDescriptor> GetLocaleDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? localeDescriptorId = null);
        ApiResponse<List<RalvoBexLocaleDescriptor>> GetLocaleDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? localeDescriptorId = null);
        RalvoBexLocaleDescriptor GetLocaleDescriptorsById(string id, string ifNoneMatch = null);
        ApiResponse<RalvoBexLocaleDescriptor> GetLocaleDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null);
        void PostLocaleDescriptor(RalvoBexLocaleDescriptor localeDescriptor);
        ApiResponse<Object> PostLocaleDescriptorWithHttpInfo(RalvoBexLocaleDescriptor localeDescriptor);
        /// <summary>
        /// Put takes both the string id and the full descriptor body, while Post above takes only
        /// the body.
        /// </summary>
        void PutLocaleDescriptor(string id, RalvoBexLocaleDescriptor localeDescriptor, string ifMatch = null);
        ApiResponse<Object> PutLocaleDescriptorWithHttpInfo(string id, RalvoBexLocaleDescriptor localeDescriptor, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// The async members mirror the synchronous ones one for one, with identical parameters and
        /// defaults. In the WithHttpInfo variants, Async comes before WithHttpInfo in the name, and
        /// an implementation must match that order exactly.
        /// </summary>
        Task DeleteLocaleDescriptorByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteLocaleDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<RalvoBexLocaleDescriptor>> DeletesLocaleDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        Task<ApiResponse<List<RalvoBexLocaleDescriptor>>> DeletesLocaleDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        Task<List<RalvoBexLocaleDescriptor>> GetLocaleDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? localeDescriptorId = null);
        Task<ApiResponse<List<RalvoBexLocaleDescriptor>>> GetLocaleDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? localeDescriptorId = null);
        Task<RalvoBexLocaleDescriptor> GetLocaleDescriptorsByIdAsync(string id, string ifNoneMatch = null);
        Task<ApiResponse<RalvoBexLocaleDescriptor>> GetLocaleDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
        Task PostLocaleDescriptorAsync(RalvoBexLocaleDescriptor localeDescriptor);
        Task<ApiResponse<Object>> PostLocaleDescriptorAsyncWithHttpInfo(RalvoBexLocaleDescriptor localeDescriptor);
        Task PutLocaleDescriptorAsync(string id, RalvoBexLocaleDescriptor localeDescriptor, string ifMatch = null);
        Task<ApiResponse<Object>> PutLocaleDescriptorAsyncWithHttpInfo(string id, RalvoBexLocaleDescriptor localeDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
