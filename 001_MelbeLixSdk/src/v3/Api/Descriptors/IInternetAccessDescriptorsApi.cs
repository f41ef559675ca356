/*
 * Declares the client contract for internet access descriptor resources. It pairs each of six
 * operations (delete by id, a Deletes list query, a filtered list query, get by id, create,
 * replace) with a Task-returning twin, and each of those with a WithHttpInfo variant that returns
 * an ApiResponse wrapper. Every optional parameter is nullable and defaults to null, so the
 * shortest call passes only the required id or model.
 */
using System;
using System.Threading.Tasks;
using RestSharp;
using MelbeLix.Sdk.Client;
using System.Collections.Generic;
using MelbeLix.Sdk.v3.Models.Descriptors;

namespace MelbeLix.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Implementing this requires all 24 declared members and everything in IApiAccessor.
    /// </summary>
    public interface IInternetAccessDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Takes the id as a string; ifMatch is optional and defaults to null.
        /// </summary>
        void DeleteInternetAccessDescriptorById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteInternetAccessDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Returns List&lt;RalvoBexInternetAccessDescriptor&gt; and takes offset, limit,
        /// minChangeVersion and maxChangeVersion, all nullable.
        /// </summary>
        List<RalvoBexInternetAccessDescriptor> DeletesInternetAccessDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        ApiResponse<List<RalvoBexInternetAccessDescriptor>> DeletesInternetAccessDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Shares the four filters above and adds totalCount and internetAccessDescriptorId; the
        /// latter is an int?, not the string id used elsewhere.
        /// </summary>
        List<RalvoBexInternetAccessDescriptor> GetInternetAccessDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? internetAccessDescriptorId = null);
        ApiResponse<List<RalvoBexInternetAccessDescriptor>> GetInternetAccessDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? internetAccessDescriptorId = null);
        /// <summary>
        /// Its optional header argument is ifNoneMatch, the only such parameter in the interface.
        /// </summary>
        RalvoBexInternetAccessDescriptor GetInternetAccessDescriptorsById(string id, string ifNoneMatch = null);
        ApiResponse<RalvoBexInternetAccessDescriptor> GetInternetAccessDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null);
        /// <summary>
        /// Void, and the only operation given no id argument.
        /// </summary>
        void PostInternetAccessDescriptor(RalvoBexInternetAccessDescriptor internetAccessDescriptor);
        ApiResponse<Object> PostInternetAccessDescriptorWithHttpInfo(RalvoBexInternetAccessDescriptor internetAccessDescriptor);
        void PutInternetAccessDescriptor(string id, RalvoBexInternetAccessDescriptor internetAccessDescriptor, string ifMatch = null);
        /// <summary>
        /// Put's WithHttpInfo variant returns ApiResponse&lt;Object&gt;, since the plain Put
        /// returns nothing.
        /// </summary>
        ApiResponse<Object> PutInternetAccessDescriptorWithHttpInfo(string id, RalvoBexInternetAccessDescriptor internetAccessDescriptor, string ifMatch = null);
        Task DeleteInternetAccessDescriptorByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteInternetAccessDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Task-returning form of the Deletes query; same four nullable filters and the same list
        /// payload.
        /// </summary>
        Task<List<RalvoBexInternetAccessDescriptor>> DeletesInternetAccessDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        Task<ApiResponse<List<RalvoBexInternetAccessDescriptor>>> DeletesInternetAccessDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        Task<List<RalvoBexInternetAccessDescriptor>> GetInternetAccessDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? internetAccessDescriptorId = null);
        Task<ApiResponse<List<RalvoBexInternetAccessDescriptor>>> GetInternetAccessDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? internetAccessDescriptorId = null);
        Task<RalvoBexInternetAccessDescriptor> GetInternetAccessDescriptorsByIdAsync(string id, string ifNoneMatch = null);
        Task<ApiResponse<RalvoBexInternetAccessDescriptor>> GetInternetAccessDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
        Task PostInternetAccessDescriptorAsync(RalvoBexInternetAccessDescriptor internetAccessDescriptor);
        Task<ApiResponse<Object>> PostInternetAccessDescriptorAsyncWithHttpInfo(RalvoBexInternetAccessDescriptor internetAccessDescriptor);
        /// <summary>
        /// Keeps the argument order id, model, ifMatch from the synchronous Put; reordering one
        /// without the other would make overloads diverge.
        /// </summary>
        Task PutInternetAccessDescriptorAsync(string id, RalvoBexInternetAccessDescriptor internetAccessDescriptor, string ifMatch = null);
        Task<ApiResponse<Object>> PutInternetAccessDescriptorAsyncWithHttpInfo(string id, RalvoBexInternetAccessDescriptor internetAccessDescriptor, string ifMatch = null);
    }
}
