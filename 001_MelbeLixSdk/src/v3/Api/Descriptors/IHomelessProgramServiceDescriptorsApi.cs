/*
 * Defines the client contract for a second descriptor collection, with the same eleven-method
 * shape as its neighbours in this folder but typed to its own descriptor model. Every operation
 * appears as a plain synchronous call, a synchronous WithHttpInfo call returning ApiResponse, and
 * async versions of both. The only state is what a caller passes in: string ids for single
 * records, nullable paging and change-version numbers for lists, and the model object for writes.
 */
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Descriptors;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace MelbeLix.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Inherits IApiAccessor, so an implementation must satisfy that contract as well as the 24
    /// operations below.
    /// </summary>
    public interface IHomelessProgramServiceDescriptorsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// The id is a string. A caller that omits ifMatch passes null.
        /// </summary>
        void DeleteHomelessProgramServiceDescriptorById(string id, string ifMatch = null);

        ApiResponse<Object> DeleteHomelessProgramServiceDescriptorByIdWithHttpInfo(string id, string ifMatch = null);

        /// <summary>
        /// This is the only list call without totalCount. Its four parameters line up with the
        /// first four of the list read below.
        /// </summary>
        List<RalvoBexHomelessProgramServiceDescriptor> DeletesHomelessProgramServiceDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        ApiResponse<List<RalvoBexHomelessProgramServiceDescriptor>> DeletesHomelessProgramServiceDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        /// <summary>
        /// All six filters are nullable and default to null. The last one is an integer id,
        /// distinct from the string id used by the single-record calls.
        /// </summary>
        List<RalvoBexHomelessProgramServiceDescriptor> GetHomelessProgramServiceDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? homelessProgramServiceDescriptorId = null);

        ApiResponse<List<RalvoBexHomelessProgramServiceDescriptor>> GetHomelessProgramServiceDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? homelessProgramServiceDescriptorId = null);

        /// <summary>
        /// Returns one model rather than a list, and accepts an optional ifNoneMatch.
        /// </summary>
        RalvoBexHomelessProgramServiceDescriptor GetHomelessProgramServiceDescriptorsById(string id, string ifNoneMatch = null);

        ApiResponse<RalvoBexHomelessProgramServiceDescriptor> GetHomelessProgramServiceDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null);

        /// <summary>
        /// A void create whose body is the whole model object. Its WithHttpInfo form returns
        /// ApiResponse&lt;Object&gt;.
        /// </summary>
        void PostHomelessProgramServiceDescriptor(RalvoBexHomelessProgramServiceDescriptor homelessProgramServiceDescriptor);

        ApiResponse<Object> PostHomelessProgramServiceDescriptorWithHttpInfo(RalvoBexHomelessProgramServiceDescriptor homelessProgramServiceDescriptor);

        /// <summary>
        /// The id and the model travel as separate arguments, so nothing in this signature ties the
        /// path id to any field of the model.
        /// </summary>
        void PutHomelessProgramServiceDescriptor(string id, RalvoBexHomelessProgramServiceDescriptor homelessProgramServiceDescriptor, string ifMatch = null);

        ApiResponse<Object> PutHomelessProgramServiceDescriptorWithHttpInfo(string id, RalvoBexHomelessProgramServiceDescriptor homelessProgramServiceDescriptor, string ifMatch = null);
        #endregion Synchronous Operations

        #region Asynchronous Operations
        /// <summary>
        /// The asynchronous region repeats the synchronous one in the same order and with the same
        /// defaults. No member here takes a cancellation token.
        /// </summary>
        Task DeleteHomelessProgramServiceDescriptorByIdAsync(string id, string ifMatch = null);

        Task<ApiResponse<Object>> DeleteHomelessProgramServiceDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);

        Task<List<RalvoBexHomelessProgramServiceDescriptor>> DeletesHomelessProgramServiceDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        Task<ApiResponse<List<RalvoBexHomelessProgramServiceDescriptor>>> DeletesHomelessProgramServiceDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        /// <summary>
        /// Mirrors the synchronous list read but returns Task&lt;List&lt;...&gt;&gt;.
        /// </summary>
        Task<List<RalvoBexHomelessProgramServiceDescriptor>> GetHomelessProgramServiceDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? homelessProgramServiceDescriptorId = null);

        Task<ApiResponse<List<RalvoBexHomelessProgramServiceDescriptor>>> GetHomelessProgramServiceDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? homelessProgramServiceDescriptorId = null);

        Task<RalvoBexHomelessProgramServiceDescriptor> GetHomelessProgramServiceDescriptorsByIdAsync(string id, string ifNoneMatch = null);

        Task<ApiResponse<RalvoBexHomelessProgramServiceDescriptor>> GetHomelessProgramServiceDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);

        Task PostHomelessProgramServiceDescriptorAsync(RalvoBexHomelessProgramServiceDescriptor homelessProgramServiceDescriptor);

        Task<ApiResponse<Object>> PostHomelessProgramServiceDescriptorAsyncWithHttpInfo(RalvoBexHomelessProgramServiceDescriptor homelessProgramServiceDescriptor);

        /// <summary>
        /// The asynchronous replace keeps the optional ifMatch that defaults to null.
        /// </summary>
        Task PutHomelessProgramServiceDescriptorAsync(string id, RalvoBexHomelessProgramServiceDescriptor homelessProgramServiceDescriptor, string ifMatch = null);

        Task<ApiResponse<Object>> PutHomelessProgramServiceDescriptorAsyncWithHttpInfo(string id, RalvoBexHomelessProgramServiceDescriptor homelessProgramServiceDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
