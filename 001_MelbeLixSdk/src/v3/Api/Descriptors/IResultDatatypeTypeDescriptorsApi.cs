/*
 * Declares the calls a client makes on result datatype type descriptors, all typed with
 * RalvoBexResultDatatypeTypeDescriptor. These are single-record delete, get and Put by string id,
 * Post of a new model, and two list queries bounded by paging and change-version arguments. Every
 * operation has a WithHttpInfo twin that returns ApiResponse. The twelve blocking members are then
 * repeated as Task-returning ones in the same order.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Descriptors;

namespace MelbeLix.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Carries no generic parameter, so code handling several descriptor contracts must deal with
    /// each interface and model type separately. It extends IApiAccessor.
    /// </summary>
    public interface IResultDatatypeTypeDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// ifMatch is optional and null by default, while the string id is required.
        /// </summary>
        void DeleteResultDatatypeTypeDescriptorById (string id, string ifMatch = null);
        /// <summary>
        /// Returns ApiResponse&lt;Object&gt; in place of void, like the WithHttpInfo forms of the
        /// other void operations.
        /// </summary>
        ApiResponse<Object> DeleteResultDatatypeTypeDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Returns List&lt;RalvoBexResultDatatypeTypeDescriptor&gt;, the same element type as the list
        /// call. It is narrowed by the same minChangeVersion and maxChangeVersion pair.
        /// </summary>
        List<RalvoBexResultDatatypeTypeDescriptor> DeletesResultDatatypeTypeDescriptors (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Takes the same four nullable arguments as the plain Deletes call above and wraps its
        /// list in ApiResponse.
        /// </summary>
        ApiResponse<List<RalvoBexResultDatatypeTypeDescriptor>> DeletesResultDatatypeTypeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Widens the Deletes argument set with totalCount and resultDatatypeTypeDescriptorId. The
        /// latter is an int?, while the by-id calls take a string.
        /// </summary>
        List<RalvoBexResultDatatypeTypeDescriptor> GetResultDatatypeTypeDescriptors (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? resultDatatypeTypeDescriptorId = null);
        ApiResponse<List<RalvoBexResultDatatypeTypeDescriptor>> GetResultDatatypeTypeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? resultDatatypeTypeDescriptorId = null);
        /// <summary>
        /// ifNoneMatch is the optional argument for this read, in contrast to ifMatch on delete and
        /// Put.
        /// </summary>
        RalvoBexResultDatatypeTypeDescriptor GetResultDatatypeTypeDescriptorsById (string id, string ifNoneMatch = null);
        ApiResponse<RalvoBexResultDatatypeTypeDescriptor> GetResultDatatypeTypeDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null);
        void PostResultDatatypeTypeDescriptor (RalvoBexResultDatatypeTypeDescriptor resultDatatypeTypeDescriptor);
        ApiResponse<Object> PostResultDatatypeTypeDescriptorWithHttpInfo (RalvoBexResultDatatypeTypeDescriptor resultDatatypeTypeDescriptor);
        /// <summary>
        /// Arguments run id, model, ifMatch. For example, PutResultDatatypeTypeDescriptor(id,
        /// model) leaves ifMatch null.
        /// </summary>
        void PutResultDatatypeTypeDescriptor (string id, RalvoBexResultDatatypeTypeDescriptor resultDatatypeTypeDescriptor, string ifMatch = null);
        ApiResponse<Object> PutResultDatatypeTypeDescriptorWithHttpInfo (string id, RalvoBexResultDatatypeTypeDescriptor resultDatatypeTypeDescriptor, string ifMatch = null);
        /// <summary>
        /// The async versions follow, matching the sync ones in order and arguments; a void call
        /// returns Task.
        /// </summary>
        Task DeleteResultDatatypeTypeDescriptorByIdAsync (string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteResultDatatypeTypeDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        Task<List<RalvoBexResultDatatypeTypeDescriptor>> DeletesResultDatatypeTypeDescriptorsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        Task<ApiResponse<List<RalvoBexResultDatatypeTypeDescriptor>>> DeletesResultDatatypeTypeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Awaiting yields List&lt;RalvoBexResultDatatypeTypeDescriptor&gt;, matching the sync list
        /// query.
        /// </summary>
        Task<List<RalvoBexResultDatatypeTypeDescriptor>> GetResultDatatypeTypeDescriptorsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? resultDatatypeTypeDescriptorId = null);
        Task<ApiResponse<List<RalvoBexResultDatatypeTypeDescriptor>>> GetResultDatatypeTypeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? resultDatatypeTypeDescriptorId = null);
        Task<RalvoBexResultDatatypeTypeDescriptor> GetResultDatatypeTypeDescriptorsByIdAsync (string id, string ifNoneMatch = null);
        Task<ApiResponse<RalvoBexResultDatatypeTypeDescriptor>> GetResultDatatypeTypeDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null);
        Task PostResultDatatypeTypeDescriptorAsync (RalvoBexResultDatatypeTypeDescriptor resultDatatypeTypeDescriptor);
        /// <summary>
        /// The async Post wrapper returns Task&lt;ApiResponse&lt;Object&gt;&gt;, as async delete
        /// and Put do.
        /// </summary>
        Task<ApiResponse<Object>> PostResultDatatypeTypeDescriptorAsyncWithHttpInfo (RalvoBexResultDatatypeTypeDescriptor resultDatatypeTypeDescriptor);
        Task PutResultDatatypeTypeDescriptorAsync (string id, RalvoBexResultDatatypeTypeDescriptor resultDatatypeTypeDescriptor, string ifMatch = null);
        Task<ApiResponse<Object>> PutResultDatatypeTypeDescriptorAsyncWithHttpInfo (string id, RalvoBexResultDatatypeTypeDescriptor resultDatatypeTypeDescriptor, string ifMatch = null);
    }
}
