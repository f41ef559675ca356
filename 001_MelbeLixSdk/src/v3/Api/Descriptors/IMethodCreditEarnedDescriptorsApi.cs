/*
 * Declares the client contract for one descriptor resource, and every read and write carries
 * RalvoBexMethodCreditEarnedDescriptor as its payload. Six operations are offered: delete by id,
 * list deleted items, list items, get by id, create and update. Each operation appears four times:
 * a synchronous call, a synchronous WithHttpInfo call that returns an ApiResponse wrapper, and the
 * Task-based asynchronous forms of both. An implementation must therefore supply all 24 members,
 * plus whatever IApiAccessor declares.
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
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IMethodCreditEarnedDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Takes a string id, and ifMatch is optional with a default of null, so a caller may
        /// delete by id alone. It returns nothing, so a caller who needs the response must use the
        /// WithHttpInfo form below.
        /// </summary>
        void DeleteMethodCreditEarnedDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// Takes the same inputs as the void delete, but returns ApiResponse&lt;Object&gt;, which
        /// gives the caller a response wrapper instead of nothing.
        /// </summary>
        ApiResponse<Object> DeleteMethodCreditEarnedDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Pages deleted items by offset and limit within a minChangeVersion to maxChangeVersion
        /// window. Every argument is nullable and defaults to null, so a call with no arguments
        /// compiles.
        /// </summary>
        List<RalvoBexMethodCreditEarnedDescriptor> DeletesMethodCreditEarnedDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        ApiResponse<List<RalvoBexMethodCreditEarnedDescriptor>> DeletesMethodCreditEarnedDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Adds totalCount and an id filter to the arguments of the deleted-items list. The filter
        /// is an int?, while the by-id members take a string id, so the two values are not
        /// interchangeable.
        /// </summary>
        List<RalvoBexMethodCreditEarnedDescriptor> GetMethodCreditEarnedDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? methodCreditEarnedDescriptorId = null);
        ApiResponse<List<RalvoBexMethodCreditEarnedDescriptor>> GetMethodCreditEarnedDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? methodCreditEarnedDescriptorId = null);
        /// <summary>
        /// Returns one item for a string id and takes ifNoneMatch instead of ifMatch; no other read
        /// in this contract has a conditional argument.
        /// </summary>
        RalvoBexMethodCreditEarnedDescriptor GetMethodCreditEarnedDescriptorsById(string id, string ifNoneMatch = null);
        ApiResponse<RalvoBexMethodCreditEarnedDescriptor> GetMethodCreditEarnedDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null);
        /// <summary>
        /// Creation takes the model alone, with no id and no ifMatch, unlike the update below.
        /// </summary>
        void PostMethodCreditEarnedDescriptor(RalvoBexMethodCreditEarnedDescriptor methodCreditEarnedDescriptor);
        ApiResponse<Object> PostMethodCreditEarnedDescriptorWithHttpInfo(RalvoBexMethodCreditEarnedDescriptor methodCreditEarnedDescriptor);
        /// <summary>
        /// The id and the model are separate arguments, so the id used for the update comes from
        /// the caller, not from the model.
        /// </summary>
        void PutMethodCreditEarnedDescriptor(string id, RalvoBexMethodCreditEarnedDescriptor methodCreditEarnedDescriptor, string ifMatch = null);
        ApiResponse<Object> PutMethodCreditEarnedDescriptorWithHttpInfo(string id, RalvoBexMethodCreditEarnedDescriptor methodCreditEarnedDescriptor, string ifMatch = null);
        /// <summary>
        /// The asynchronous members mirror the synchronous ones one for one: void becomes Task,
        /// each result T becomes Task&lt;T&gt;, and argument lists and defaults stay the same.
        /// </summary>
        System.Threading.Tasks.Task DeleteMethodCreditEarnedDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteMethodCreditEarnedDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<RalvoBexMethodCreditEarnedDescriptor>> DeletesMethodCreditEarnedDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexMethodCreditEarnedDescriptor>>> DeletesMethodCreditEarnedDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<List<RalvoBexMethodCreditEarnedDescriptor>> GetMethodCreditEarnedDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? methodCreditEarnedDescriptorId = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexMethodCreditEarnedDescriptor>>> GetMethodCreditEarnedDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? methodCreditEarnedDescriptorId = null);
        System.Threading.Tasks.Task<RalvoBexMethodCreditEarnedDescriptor> GetMethodCreditEarnedDescriptorsByIdAsync(string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexMethodCreditEarnedDescriptor>> GetMethodCreditEarnedDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task PostMethodCreditEarnedDescriptorAsync(RalvoBexMethodCreditEarnedDescriptor methodCreditEarnedDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostMethodCreditEarnedDescriptorAsyncWithHttpInfo(RalvoBexMethodCreditEarnedDescriptor methodCreditEarnedDescriptor);
        System.Threading.Tasks.Task PutMethodCreditEarnedDescriptorAsync(string id, RalvoBexMethodCreditEarnedDescriptor methodCreditEarnedDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutMethodCreditEarnedDescriptorAsyncWithHttpInfo(string id, RalvoBexMethodCreditEarnedDescriptor methodCreditEarnedDescriptor, string ifMatch = null);
    }
}
