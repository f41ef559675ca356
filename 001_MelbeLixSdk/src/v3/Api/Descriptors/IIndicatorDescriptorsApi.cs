/*
 * Declares the same six-operation contract, typed to RalvoBexIndicatorDescriptor: delete by id, a
 * Deletes listing, a filtered list, fetch by id, create, and replace by id. Each operation has
 * sync and async forms, and each form has a WithHttpInfo variant that returns a Client.ApiResponse
 * wrapper instead of the bare result.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using MelbeLix.Sdk.v3.Models.Descriptors;

namespace MelbeLix.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Inherits Client.IApiAccessor, so any implementation must provide those members as well as
    /// the descriptor operations.
    /// </summary>
    public interface IIndicatorDescriptorsApi : Client.IApiAccessor
    {
        void DeleteIndicatorDescriptorById(string id, string ifMatch = null);
        Client.ApiResponse<Object> DeleteIndicatorDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        List<RalvoBexIndicatorDescriptor> DeletesIndicatorDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        Client.ApiResponse<List<RalvoBexIndicatorDescriptor>> DeletesIndicatorDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// All six arguments default to null. totalCount is a bool?, so a caller can leave it unset
        /// instead of choosing true or false, and indicatorDescriptorId is an int? filter.
        /// </summary>
        List<RalvoBexIndicatorDescriptor> GetIndicatorDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? indicatorDescriptorId = null);
        Client.ApiResponse<List<RalvoBexIndicatorDescriptor>> GetIndicatorDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? indicatorDescriptorId = null);
        /// <summary>
        /// Only the fetch-by-id operation takes ifNoneMatch. The delete and replace operations take
        /// ifMatch, and both are optional strings that default to null.
        /// </summary>
        RalvoBexIndicatorDescriptor GetIndicatorDescriptorsById(string id, string ifNoneMatch = null);
        Client.ApiResponse<RalvoBexIndicatorDescriptor> GetIndicatorDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null);
        void PostIndicatorDescriptor(RalvoBexIndicatorDescriptor indicatorDescriptor);
        Client.ApiResponse<Object> PostIndicatorDescriptorWithHttpInfo(RalvoBexIndicatorDescriptor indicatorDescriptor);
        /// <summary>
        /// Put takes the string id separately from the body, so the id used by the call is not read
        /// from the body object by this signature.
        /// </summary>
        void PutIndicatorDescriptor(string id, RalvoBexIndicatorDescriptor indicatorDescriptor, string ifMatch = null);
        Client.ApiResponse<Object> PutIndicatorDescriptorWithHttpInfo(string id, RalvoBexIndicatorDescriptor indicatorDescriptor, string ifMatch = null);
        Task DeleteIndicatorDescriptorByIdAsync(string id, string ifMatch = null);
        Task<Client.ApiResponse<Object>> DeleteIndicatorDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<RalvoBexIndicatorDescriptor>> DeletesIndicatorDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        Task<Client.ApiResponse<List<RalvoBexIndicatorDescriptor>>> DeletesIndicatorDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// The async list returns Task&lt;List&lt;RalvoBexIndicatorDescriptor&gt;&gt;, and its
        /// WithHttpInfo twin wraps that same list in Client.ApiResponse.
        /// </summary>
        Task<List<RalvoBexIndicatorDescriptor>> GetIndicatorDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? indicatorDescriptorId = null);
        Task<Client.ApiResponse<List<RalvoBexIndicatorDescriptor>>> GetIndicatorDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? indicatorDescriptorId = null);
        Task<RalvoBexIndicatorDescriptor> GetIndicatorDescriptorsByIdAsync(string id, string ifNoneMatch = null);
        Task<Client.ApiResponse<RalvoBexIndicatorDescriptor>> GetIndicatorDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
        /// <summary>
        /// Returns a bare Task that signals completion only. Use
        /// PostIndicatorDescriptorAsyncWithHttpInfo when the response wrapper is needed.
        /// </summary>
        Task PostIndicatorDescriptorAsync(RalvoBexIndicatorDescriptor indicatorDescriptor);
        Task<Client.ApiResponse<Object>> PostIndicatorDescriptorAsyncWithHttpInfo(RalvoBexIndicatorDescriptor indicatorDescriptor);
        Task PutIndicatorDescriptorAsync(string id, RalvoBexIndicatorDescriptor indicatorDescriptor, string ifMatch = null);
        Task<Client.ApiResponse<Object>> PutIndicatorDescriptorAsyncWithHttpInfo(string id, RalvoBexIndicatorDescriptor indicatorDescriptor, string ifMatch = null);
    }
}
