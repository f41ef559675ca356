/*
 * Declares the contract for listing, fetching, creating, replacing and removing locale descriptor
 * records of type RalvoBexLocaleDescriptor. Each of its six operations appears four times: a plain
 * call, a WithHttpInfo call that returns an ApiResponse wrapper, and async forms of both that
 * return Task or Task<T>. Every optional argument is nullable and defaults to null, so callers
 * pass only what they need. No call depends on another having been made first.
 */
using System;
using System.Collections.Generic;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Descriptors;

namespace MelbeLix.Sdk.v3.Api.Descriptors
{
    public interface ILocaleDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Takes the record's string id, with ifMatch optional and null by default; the void result
        /// returns nothing, so use the WithHttpInfo form when the response itself is needed.
        /// </summary>
        void DeleteLocaleDescriptorById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteLocaleDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Accepts the offset and limit paging pair plus a minChangeVersion to maxChangeVersion
        /// range, but neither totalCount nor an id filter, unlike the list call below.
        /// </summary>
        List<RalvoBexLocaleDescriptor> DeletesLocaleDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        ApiResponse<List<RalvoBexLocaleDescriptor>> DeletesLocaleDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// The localeDescriptorId filter is an int?, while the by-id calls take a string id, so the
        /// two identifiers cannot be swapped for each other.
        /// </summary>
        List<RalvoBexLocaleDescriptor> GetLocaleDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? localeDescriptorId = null);
        ApiResponse<List<RalvoBexLocaleDescriptor>> GetLocaleDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? localeDescriptorId = null);
        RalvoBexLocaleDescriptor GetLocaleDescriptorsById(string id, string ifNoneMatch = null);
        ApiResponse<RalvoBexLocaleDescriptor> GetLocaleDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null);
        /// <summary>
        /// Post takes only the model, with no id or ifMatch, whereas Put below needs the string id
        /// alongside the model.
        /// </summary>
        void PostLocaleDescriptor(RalvoBexLocaleDescriptor localeDescriptor);
        ApiResponse<Object> PostLocaleDescriptorWithHttpInfo(RalvoBexLocaleDescriptor localeDescriptor);
        void PutLocaleDescriptor(string id, RalvoBexLocaleDescriptor localeDescriptor, string ifMatch = null);
        ApiResponse<Object> PutLocaleDescriptorWithHttpInfo(string id, RalvoBexLocaleDescriptor localeDescriptor, string ifMatch = null);
        /// <summary>
        /// The async half mirrors the sync members above one for one, with the same parameters and
        /// defaults; a change to one sync signature needs the matching async change, and every
        /// implementer must supply all 24 members.
        /// </summary>
        System.Threading.Tasks.Task DeleteLocaleDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteLocaleDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<RalvoBexLocaleDescriptor>> DeletesLocaleDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexLocaleDescriptor>>> DeletesLocaleDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<List<RalvoBexLocaleDescriptor>> GetLocaleDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? localeDescriptorId = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexLocaleDescriptor>>> GetLocaleDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? localeDescriptorId = null);
        System.Threading.Tasks.Task<RalvoBexLocaleDescriptor> GetLocaleDescriptorsByIdAsync(string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexLocaleDescriptor>> GetLocaleDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task PostLocaleDescriptorAsync(RalvoBexLocaleDescriptor localeDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostLocaleDescriptorAsyncWithHttpInfo(RalvoBexLocaleDescriptor localeDescriptor);
        System.Threading.Tasks.Task PutLocaleDescriptorAsync(string id, RalvoBexLocaleDescriptor localeDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutLocaleDescriptorAsyncWithHttpInfo(string id, RalvoBexLocaleDescriptor localeDescriptor, string ifMatch = null);
    }
}
