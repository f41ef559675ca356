/*
 * Declares the operations on RalvoBexSchoolCategoryDescriptor records: delete one by string id,
 * query lists through Deletes and Get members, fetch one by id, create with Post and replace with
 * Put. Each operation appears four times: a plain blocking method, a blocking WithHttpInfo method,
 * and asynchronous versions of both. The plain forms return only the payload, or nothing, while
 * the WithHttpInfo forms wrap the same payload type in ApiResponse, with Object used where the
 * plain form is void. No shared state or required call order is declared; each call needs only the
 * id or model its signature asks for.
 */
using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Descriptors;

namespace MelbeLix.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Extends IApiAccessor, so an implementation must provide that interface's members as well as
    /// the twelve blocking and twelve asynchronous members declared here.
    /// </summary>
    public interface ISchoolCategoryDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Only the id is required; ifMatch defaults to null, and Delete and Put are the only
        /// operations that accept it.
        /// </summary>
        void DeleteSchoolCategoryDescriptorById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteSchoolCategoryDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// The Deletes query has the same paging and change-version range parameters as
        /// GetSchoolCategoryDescriptors but no totalCount flag or numeric id filter; every argument
        /// is nullable and optional.
        /// </summary>
        List<RalvoBexSchoolCategoryDescriptor> DeletesSchoolCategoryDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        ApiResponse<List<RalvoBexSchoolCategoryDescriptor>> DeletesSchoolCategoryDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// The schoolCategoryDescriptorId filter is an int?, unlike the string id taken by the
        /// by-id members, so the two kinds of identifier cannot be swapped.
        /// </summary>
        List<RalvoBexSchoolCategoryDescriptor> GetSchoolCategoryDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? schoolCategoryDescriptorId = null);
        ApiResponse<List<RalvoBexSchoolCategoryDescriptor>> GetSchoolCategoryDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? schoolCategoryDescriptorId = null);
        /// <summary>
        /// Takes ifNoneMatch instead of ifMatch and is the only read that accepts such a string.
        /// </summary>
        RalvoBexSchoolCategoryDescriptor GetSchoolCategoryDescriptorsById(string id, string ifNoneMatch = null);
        ApiResponse<RalvoBexSchoolCategoryDescriptor> GetSchoolCategoryDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null);
        /// <summary>
        /// Unlike Put, Post takes no id, so the record to create is described only by the model
        /// passed in.
        /// </summary>
        void PostSchoolCategoryDescriptor(RalvoBexSchoolCategoryDescriptor schoolCategoryDescriptor);
        ApiResponse<Object> PostSchoolCategoryDescriptorWithHttpInfo(RalvoBexSchoolCategoryDescriptor schoolCategoryDescriptor);
        void PutSchoolCategoryDescriptor(string id, RalvoBexSchoolCategoryDescriptor schoolCategoryDescriptor, string ifMatch = null);
        ApiResponse<Object> PutSchoolCategoryDescriptorWithHttpInfo(string id, RalvoBexSchoolCategoryDescriptor schoolCategoryDescriptor, string ifMatch = null);

        /// <summary>
        /// Each asynchronous member below matches the blocking member above whose name lacks Async;
        /// it returns Task where that member is void and Task&lt;T&gt; where it returns T.
        /// </summary>
        System.Threading.Tasks.Task DeleteSchoolCategoryDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteSchoolCategoryDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<RalvoBexSchoolCategoryDescriptor>> DeletesSchoolCategoryDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexSchoolCategoryDescriptor>>> DeletesSchoolCategoryDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<List<RalvoBexSchoolCategoryDescriptor>> GetSchoolCategoryDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? schoolCategoryDescriptorId = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexSchoolCategoryDescriptor>>> GetSchoolCategoryDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? schoolCategoryDescriptorId = null);
        System.Threading.Tasks.Task<RalvoBexSchoolCategoryDescriptor> GetSchoolCategoryDescriptorsByIdAsync(string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexSchoolCategoryDescriptor>> GetSchoolCategoryDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task PostSchoolCategoryDescriptorAsync(RalvoBexSchoolCategoryDescriptor schoolCategoryDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostSchoolCategoryDescriptorAsyncWithHttpInfo(RalvoBexSchoolCategoryDescriptor schoolCategoryDescriptor);
        System.Threading.Tasks.Task PutSchoolCategoryDescriptorAsync(string id, RalvoBexSchoolCategoryDescriptor schoolCategoryDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutSchoolCategoryDescriptorAsyncWithHttpInfo(string id, RalvoBexSchoolCategoryDescriptor schoolCategoryDescriptor, string ifMatch = null);

    }
}
