/*
 * Declares the client contract for one descriptor collection: delete by id, list deletions, list
 * or fetch one, create, and replace. Each operation comes in four forms: a synchronous call
 * returning the payload (or nothing), a synchronous WithHttpInfo call wrapping that payload in
 * ApiResponse, and asynchronous Task-returning versions of both. The two regions mirror each other
 * member for member, so a change to one signature needs the same change in its three siblings.
 * Optional parameters all default to null, so callers supply only the filters or preconditions
 * they need.
 */
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Descriptors;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace MelbeLix.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// An implementer must provide all 24 members declared here as well as whatever IApiAccessor
    /// requires.
    /// </summary>
    public interface IHomelessPrimaryNighttimeResidenceDescriptorsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// The record is named by a string id. ifMatch may be left out, because it defaults to
        /// null.
        /// </summary>
        void DeleteHomelessPrimaryNighttimeResidenceDescriptorById(string id, string ifMatch = null);

        /// <summary>
        /// The plain delete returns nothing, so its WithHttpInfo form uses
        /// ApiResponse&lt;Object&gt; as the result type. The same pattern holds for the create and
        /// replace operations below.
        /// </summary>
        ApiResponse<Object> DeleteHomelessPrimaryNighttimeResidenceDescriptorByIdWithHttpInfo(string id, string ifMatch = null);

        /// <summary>
        /// Takes the same offset, limit and change-version bounds as the list read, but neither
        /// totalCount nor an id filter. It returns a list of the descriptor model, not identifiers.
        /// </summary>
        List<RalvoBexHomelessPrimaryNighttimeResidenceDescriptor> DeletesHomelessPrimaryNighttimeResidenceDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        ApiResponse<List<RalvoBexHomelessPrimaryNighttimeResidenceDescriptor>> DeletesHomelessPrimaryNighttimeResidenceDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        /// <summary>
        /// The id filter here is an int?, whereas the single-record lookup below takes a string id,
        /// so the two calls do not share a key type.
        /// </summary>
        List<RalvoBexHomelessPrimaryNighttimeResidenceDescriptor> GetHomelessPrimaryNighttimeResidenceDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? homelessPrimaryNighttimeResidenceDescriptorId = null);

        ApiResponse<List<RalvoBexHomelessPrimaryNighttimeResidenceDescriptor>> GetHomelessPrimaryNighttimeResidenceDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? homelessPrimaryNighttimeResidenceDescriptorId = null);

        /// <summary>
        /// Unlike delete and replace, this lookup takes ifNoneMatch rather than ifMatch.
        /// </summary>
        RalvoBexHomelessPrimaryNighttimeResidenceDescriptor GetHomelessPrimaryNighttimeResidenceDescriptorsById(string id, string ifNoneMatch = null);

        ApiResponse<RalvoBexHomelessPrimaryNighttimeResidenceDescriptor> GetHomelessPrimaryNighttimeResidenceDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null);

        /// <summary>
        /// Create takes only the model: there is no separate id argument and no ifMatch.
        /// </summary>
        void PostHomelessPrimaryNighttimeResidenceDescriptor(RalvoBexHomelessPrimaryNighttimeResidenceDescriptor homelessPrimaryNighttimeResidenceDescriptor);

        ApiResponse<Object> PostHomelessPrimaryNighttimeResidenceDescriptorWithHttpInfo(RalvoBexHomelessPrimaryNighttimeResidenceDescriptor homelessPrimaryNighttimeResidenceDescriptor);

        /// <summary>
        /// Replace passes the id apart from the model, along with an optional ifMatch that defaults
        /// to null.
        /// </summary>
        void PutHomelessPrimaryNighttimeResidenceDescriptor(string id, RalvoBexHomelessPrimaryNighttimeResidenceDescriptor homelessPrimaryNighttimeResidenceDescriptor, string ifMatch = null);

        ApiResponse<Object> PutHomelessPrimaryNighttimeResidenceDescriptorWithHttpInfo(string id, RalvoBexHomelessPrimaryNighttimeResidenceDescriptor homelessPrimaryNighttimeResidenceDescriptor, string ifMatch = null);
        #endregion Synchronous Operations

        #region Asynchronous Operations
        /// <summary>
        /// Each asynchronous member keeps its synchronous twin's parameters and defaults. Void
        /// results become Task, and value results become Task&lt;T&gt;.
        /// </summary>
        Task DeleteHomelessPrimaryNighttimeResidenceDescriptorByIdAsync(string id, string ifMatch = null);

        Task<ApiResponse<Object>> DeleteHomelessPrimaryNighttimeResidenceDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);

        Task<List<RalvoBexHomelessPrimaryNighttimeResidenceDescriptor>> DeletesHomelessPrimaryNighttimeResidenceDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        Task<ApiResponse<List<RalvoBexHomelessPrimaryNighttimeResidenceDescriptor>>> DeletesHomelessPrimaryNighttimeResidenceDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        /// <summary>
        /// Returns Task&lt;List&lt;...&gt;&gt; with the same six optional filters as the
        /// synchronous list read, in the same order.
        /// </summary>
        Task<List<RalvoBexHomelessPrimaryNighttimeResidenceDescriptor>> GetHomelessPrimaryNighttimeResidenceDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? homelessPrimaryNighttimeResidenceDescriptorId = null);

        Task<ApiResponse<List<RalvoBexHomelessPrimaryNighttimeResidenceDescriptor>>> GetHomelessPrimaryNighttimeResidenceDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? homelessPrimaryNighttimeResidenceDescriptorId = null);

        Task<RalvoBexHomelessPrimaryNighttimeResidenceDescriptor> GetHomelessPrimaryNighttimeResidenceDescriptorsByIdAsync(string id, string ifNoneMatch = null);

        Task<ApiResponse<RalvoBexHomelessPrimaryNighttimeResidenceDescriptor>> GetHomelessPrimaryNighttimeResidenceDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);

        Task PostHomelessPrimaryNighttimeResidenceDescriptorAsync(RalvoBexHomelessPrimaryNighttimeResidenceDescriptor homelessPrimaryNighttimeResidenceDescriptor);

        Task<ApiResponse<Object>> PostHomelessPrimaryNighttimeResidenceDescriptorAsyncWithHttpInfo(RalvoBexHomelessPrimaryNighttimeResidenceDescriptor homelessPrimaryNighttimeResidenceDescriptor);

        Task PutHomelessPrimaryNighttimeResidenceDescriptorAsync(string id, RalvoBexHomelessPrimaryNighttimeResidenceDescriptor homelessPrimaryNighttimeResidenceDescriptor, string ifMatch = null);

        Task<ApiResponse<Object>> PutHomelessPrimaryNighttimeResidenceDescriptorAsyncWithHttpInfo(string id, RalvoBexHomelessPrimaryNighttimeResidenceDescriptor homelessPrimaryNighttimeResidenceDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
