/*
 * Declares the client contract for a fourth descriptor collection: delete by id, list deletions,
 * list or fetch one, create and replace. Each operation appears four times: synchronous plain,
 * synchronous WithHttpInfo returning ApiResponse, and the matching Task-based asynchronous pair.
 * List reads take nullable offset, limit and change-version filters, single-record calls take a
 * string id, and writes carry the model object. The parameters and defaults of the synchronous and
 * asynchronous regions match one for one.
 */
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Descriptors;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace MelbeLix.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Client contract for the immigrant indicator descriptor code list. Unlike the other three
    /// contracts, its model type is NeImmigrantIndicatorDescriptor rather than a RalvoBex-prefixed
    /// type.
    /// </summary>
    public interface IImmigrantIndicatorDescriptorsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// The id is a string, and ifMatch may be omitted, in which case it is null.
        /// </summary>
        void DeleteImmigrantIndicatorDescriptorById(string id, string ifMatch = null);

        ApiResponse<Object> DeleteImmigrantIndicatorDescriptorByIdWithHttpInfo(string id, string ifMatch = null);

        /// <summary>
        /// Its four parameters are the first four of the list read, without totalCount or the
        /// integer id filter.
        /// </summary>
        List<NeImmigrantIndicatorDescriptor> DeletesImmigrantIndicatorDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        ApiResponse<List<NeImmigrantIndicatorDescriptor>> DeletesImmigrantIndicatorDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        /// <summary>
        /// All filters default to null. The integer id filter differs in type from the string id
        /// that the single-record calls take.
        /// </summary>
        List<NeImmigrantIndicatorDescriptor> GetImmigrantIndicatorDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? immigrantIndicatorDescriptorId = null);

        ApiResponse<List<NeImmigrantIndicatorDescriptor>> GetImmigrantIndicatorDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? immigrantIndicatorDescriptorId = null);

        /// <summary>
        /// Returns one model and accepts an optional ifNoneMatch.
        /// </summary>
        NeImmigrantIndicatorDescriptor GetImmigrantIndicatorDescriptorsById(string id, string ifNoneMatch = null);

        ApiResponse<NeImmigrantIndicatorDescriptor> GetImmigrantIndicatorDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null);

        /// <summary>
        /// Create carries only the model, and its WithHttpInfo twin returns
        /// ApiResponse&lt;Object&gt;.
        /// </summary>
        void PostImmigrantIndicatorDescriptor(NeImmigrantIndicatorDescriptor immigrantIndicatorDescriptor);

        ApiResponse<Object> PostImmigrantIndicatorDescriptorWithHttpInfo(NeImmigrantIndicatorDescriptor immigrantIndicatorDescriptor);

        /// <summary>
        /// Replace takes the id separately from the model, plus an optional ifMatch.
        /// </summary>
        void PutImmigrantIndicatorDescriptor(string id, NeImmigrantIndicatorDescriptor immigrantIndicatorDescriptor, string ifMatch = null);

        ApiResponse<Object> PutImmigrantIndicatorDescriptorWithHttpInfo(string id, NeImmigrantIndicatorDescriptor immigrantIndicatorDescriptor, string ifMatch = null);
        #endregion Synchronous Operations

        #region Asynchronous Operations
        /// <summary>
        /// From here each member is the asynchronous copy of a synchronous one above, with Task
        /// standing in for void and Task&lt;T&gt; for T.
        /// </summary>
        Task DeleteImmigrantIndicatorDescriptorByIdAsync(string id, string ifMatch = null);

        Task<ApiResponse<Object>> DeleteImmigrantIndicatorDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);

        Task<List<NeImmigrantIndicatorDescriptor>> DeletesImmigrantIndicatorDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        Task<ApiResponse<List<NeImmigrantIndicatorDescriptor>>> DeletesImmigrantIndicatorDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        /// <summary>
        /// Returns Task&lt;List&lt;NeImmigrantIndicatorDescriptor&gt;&gt; and takes the six
        /// optional filters of the synchronous list read.
        /// </summary>
        Task<List<NeImmigrantIndicatorDescriptor>> GetImmigrantIndicatorDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? immigrantIndicatorDescriptorId = null);

        Task<ApiResponse<List<NeImmigrantIndicatorDescriptor>>> GetImmigrantIndicatorDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? immigrantIndicatorDescriptorId = null);

        Task<NeImmigrantIndicatorDescriptor> GetImmigrantIndicatorDescriptorsByIdAsync(string id, string ifNoneMatch = null);

        Task<ApiResponse<NeImmigrantIndicatorDescriptor>> GetImmigrantIndicatorDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);

        Task PostImmigrantIndicatorDescriptorAsync(NeImmigrantIndicatorDescriptor immigrantIndicatorDescriptor);

        Task<ApiResponse<Object>> PostImmigrantIndicatorDescriptorAsyncWithHttpInfo(NeImmigrantIndicatorDescriptor immigrantIndicatorDescriptor);

        /// <summary>
        /// The asynchronous replace keeps the id, model and ifMatch parameters in the same order as
        /// its synchronous form.
        /// </summary>
        Task PutImmigrantIndicatorDescriptorAsync(string id, NeImmigrantIndicatorDescriptor immigrantIndicatorDescriptor, string ifMatch = null);

        Task<ApiResponse<Object>> PutImmigrantIndicatorDescriptorAsyncWithHttpInfo(string id, NeImmigrantIndicatorDescriptor immigrantIndicatorDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
