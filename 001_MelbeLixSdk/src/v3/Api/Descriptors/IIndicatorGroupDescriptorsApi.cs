/*
 * Declares the client contract for RalvoBexIndicatorGroupDescriptor, with operations to remove one
 * by string id, list through a Deletes query, list with paging and filters, fetch one, create, and
 * replace. Synchronous methods return the bare result, or nothing for write operations. The
 * WithHttpInfo variants return Client.ApiResponse, with Object as the payload type where no typed
 * body exists, and every method has an async twin returning Task.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using MelbeLix.Sdk.v3.Models.Descriptors;

namespace MelbeLix.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Derives from Client.IApiAccessor, so an implementer satisfies both that contract and these
    /// 24 signatures.
    /// </summary>
    public interface IIndicatorGroupDescriptorsApi : Client.IApiAccessor
    {
        void DeleteIndicatorGroupDescriptorById(string id, string ifMatch = null);
        Client.ApiResponse<Object> DeleteIndicatorGroupDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// The Deletes query accepts offset, limit, minChangeVersion and maxChangeVersion. All are
        /// optional int? values, and a call with no arguments passes none of them.
        /// </summary>
        List<RalvoBexIndicatorGroupDescriptor> DeletesIndicatorGroupDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        Client.ApiResponse<List<RalvoBexIndicatorGroupDescriptor>> DeletesIndicatorGroupDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// The list query adds totalCount and an int? indicatorGroupDescriptorId to the four paging
        /// and change-version arguments of the Deletes query.
        /// </summary>
        List<RalvoBexIndicatorGroupDescriptor> GetIndicatorGroupDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? indicatorGroupDescriptorId = null);
        Client.ApiResponse<List<RalvoBexIndicatorGroupDescriptor>> GetIndicatorGroupDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? indicatorGroupDescriptorId = null);
        /// <summary>
        /// Returns the descriptor itself. The WithHttpInfo twin returns it inside
        /// Client.ApiResponse&lt;RalvoBexIndicatorGroupDescriptor&gt;, so callers choose between
        /// the bare value and the wrapper.
        /// </summary>
        RalvoBexIndicatorGroupDescriptor GetIndicatorGroupDescriptorsById(string id, string ifNoneMatch = null);
        Client.ApiResponse<RalvoBexIndicatorGroupDescriptor> GetIndicatorGroupDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null);
        /// <summary>
        /// Returns void, so a caller that needs anything from the response must use
        /// PostIndicatorGroupDescriptorWithHttpInfo, which returns
        /// Client.ApiResponse&lt;Object&gt;.
        /// </summary>
        void PostIndicatorGroupDescriptor(RalvoBexIndicatorGroupDescriptor indicatorGroupDescriptor);
        Client.ApiResponse<Object> PostIndicatorGroupDescriptorWithHttpInfo(RalvoBexIndicatorGroupDescriptor indicatorGroupDescriptor);
        /// <summary>
        /// The id comes first, then the body, then the optional ifMatch. Because ifMatch has a
        /// default value, it must stay last in the parameter list.
        /// </summary>
        void PutIndicatorGroupDescriptor(string id, RalvoBexIndicatorGroupDescriptor indicatorGroupDescriptor, string ifMatch = null);
        Client.ApiResponse<Object> PutIndicatorGroupDescriptorWithHttpInfo(string id, RalvoBexIndicatorGroupDescriptor indicatorGroupDescriptor, string ifMatch = null);
        Task DeleteIndicatorGroupDescriptorByIdAsync(string id, string ifMatch = null);
        Task<Client.ApiResponse<Object>> DeleteIndicatorGroupDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<RalvoBexIndicatorGroupDescriptor>> DeletesIndicatorGroupDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        Task<Client.ApiResponse<List<RalvoBexIndicatorGroupDescriptor>>> DeletesIndicatorGroupDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// The async list keeps the same six nullable arguments and defaults as the synchronous
        /// form, so moving a call between the two needs no argument changes.
        /// </summary>
        Task<List<RalvoBexIndicatorGroupDescriptor>> GetIndicatorGroupDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? indicatorGroupDescriptorId = null);
        Task<Client.ApiResponse<List<RalvoBexIndicatorGroupDescriptor>>> GetIndicatorGroupDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? indicatorGroupDescriptorId = null);
        Task<RalvoBexIndicatorGroupDescriptor> GetIndicatorGroupDescriptorsByIdAsync(string id, string ifNoneMatch = null);
        Task<Client.ApiResponse<RalvoBexIndicatorGroupDescriptor>> GetIndicatorGroupDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
        /// <summary>
        /// Async create mirrors the synchronous form: a body-only argument, and a plain Task for
        /// callers that only await completion.
        /// </summary>
        Task PostIndicatorGroupDescriptorAsync(RalvoBexIndicatorGroupDescriptor indicatorGroupDescriptor);
        Task<Client.ApiResponse<Object>> PostIndicatorGroupDescriptorAsyncWithHttpInfo(RalvoBexIndicatorGroupDescriptor indicatorGroupDescriptor);
        Task PutIndicatorGroupDescriptorAsync(string id, RalvoBexIndicatorGroupDescriptor indicatorGroupDescriptor, string ifMatch = null);
        Task<Client.ApiResponse<Object>> PutIndicatorGroupDescriptorAsyncWithHttpInfo(string id, RalvoBexIndicatorGroupDescriptor indicatorGroupDescriptor, string ifMatch = null);
    }
}
