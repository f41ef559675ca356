/*
 * Declares the operations on RalvoBexSchoolFoodServiceProgramServiceDescriptor records: delete by
 * string id, list through the Deletes and Get queries, read by id, create with Post and replace
 * with Put. Each operation comes as a blocking method and a blocking WithHttpInfo method, followed
 * by Task-returning asynchronous counterparts of both. The plain forms return the bare model, list
 * or nothing, and the WithHttpInfo forms return ApiResponse of that same type, with Object taking
 * the place of void. No shared state or required call order appears in these declarations, so each
 * member stands on its own.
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
    /// Also inherits IApiAccessor, so an implementation must cover that interface's members along
    /// with the twenty-four declared below.
    /// </summary>
    public interface ISchoolFoodServiceProgramServiceDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Requires a string id; the optional ifMatch string defaults to null.
        /// </summary>
        void DeleteSchoolFoodServiceProgramServiceDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// Same inputs as the plain delete, but returns ApiResponse&lt;Object&gt; instead of
        /// nothing.
        /// </summary>
        ApiResponse<Object> DeleteSchoolFoodServiceProgramServiceDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Offset, limit and the two change-version bounds are each int? with a null default, so
        /// any of them can be omitted on its own; the call returns a list of the model type.
        /// </summary>
        List<RalvoBexSchoolFoodServiceProgramServiceDescriptor> DeletesSchoolFoodServiceProgramServiceDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        ApiResponse<List<RalvoBexSchoolFoodServiceProgramServiceDescriptor>> DeletesSchoolFoodServiceProgramServiceDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Adds two optional arguments to the Deletes parameter set: a bool? totalCount and an int?
        /// schoolFoodServiceProgramServiceDescriptorId filter, both defaulting to null.
        /// </summary>
        List<RalvoBexSchoolFoodServiceProgramServiceDescriptor> GetSchoolFoodServiceProgramServiceDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? schoolFoodServiceProgramServiceDescriptorId = null);
        /// <summary>
        /// Same parameters as the plain list query; the list comes back inside ApiResponse.
        /// </summary>
        ApiResponse<List<RalvoBexSchoolFoodServiceProgramServiceDescriptor>> GetSchoolFoodServiceProgramServiceDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? schoolFoodServiceProgramServiceDescriptorId = null);
        /// <summary>
        /// The string id here is a different type from the int? id filter in the list query, so a
        /// numeric descriptor id cannot be passed where this method expects the string id.
        /// </summary>
        RalvoBexSchoolFoodServiceProgramServiceDescriptor GetSchoolFoodServiceProgramServiceDescriptorsById(string id, string ifNoneMatch = null);
        ApiResponse<RalvoBexSchoolFoodServiceProgramServiceDescriptor> GetSchoolFoodServiceProgramServiceDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null);
        /// <summary>
        /// Takes only the model; neither id nor ifMatch appears in Post's signature.
        /// </summary>
        void PostSchoolFoodServiceProgramServiceDescriptor(RalvoBexSchoolFoodServiceProgramServiceDescriptor schoolFoodServiceProgramServiceDescriptor);
        ApiResponse<Object> PostSchoolFoodServiceProgramServiceDescriptorWithHttpInfo(RalvoBexSchoolFoodServiceProgramServiceDescriptor schoolFoodServiceProgramServiceDescriptor);
        /// <summary>
        /// Needs both the string id and the model, with ifMatch optional and last.
        /// </summary>
        void PutSchoolFoodServiceProgramServiceDescriptor(string id, RalvoBexSchoolFoodServiceProgramServiceDescriptor schoolFoodServiceProgramServiceDescriptor, string ifMatch = null);
        ApiResponse<Object> PutSchoolFoodServiceProgramServiceDescriptorWithHttpInfo(string id, RalvoBexSchoolFoodServiceProgramServiceDescriptor schoolFoodServiceProgramServiceDescriptor, string ifMatch = null);

        /// <summary>
        /// Asynchronous members below mirror the blocking ones in order, names with Async added,
        /// parameters and defaults, returning Task or Task&lt;T&gt;.
        /// </summary>
        System.Threading.Tasks.Task DeleteSchoolFoodServiceProgramServiceDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteSchoolFoodServiceProgramServiceDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<RalvoBexSchoolFoodServiceProgramServiceDescriptor>> DeletesSchoolFoodServiceProgramServiceDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexSchoolFoodServiceProgramServiceDescriptor>>> DeletesSchoolFoodServiceProgramServiceDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Has the same six optional filters as the blocking list query, all nullable with null
        /// defaults.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexSchoolFoodServiceProgramServiceDescriptor>> GetSchoolFoodServiceProgramServiceDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? schoolFoodServiceProgramServiceDescriptorId = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexSchoolFoodServiceProgramServiceDescriptor>>> GetSchoolFoodServiceProgramServiceDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? schoolFoodServiceProgramServiceDescriptorId = null);
        System.Threading.Tasks.Task<RalvoBexSchoolFoodServiceProgramServiceDescriptor> GetSchoolFoodServiceProgramServiceDescriptorsByIdAsync(string id, string ifNoneMatch = null);
        /// <summary>
        /// Wraps ApiResponse around the single model inside a Task, with ifNoneMatch optional as in
        /// the blocking form.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexSchoolFoodServiceProgramServiceDescriptor>> GetSchoolFoodServiceProgramServiceDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task PostSchoolFoodServiceProgramServiceDescriptorAsync(RalvoBexSchoolFoodServiceProgramServiceDescriptor schoolFoodServiceProgramServiceDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostSchoolFoodServiceProgramServiceDescriptorAsyncWithHttpInfo(RalvoBexSchoolFoodServiceProgramServiceDescriptor schoolFoodServiceProgramServiceDescriptor);
        System.Threading.Tasks.Task PutSchoolFoodServiceProgramServiceDescriptorAsync(string id, RalvoBexSchoolFoodServiceProgramServiceDescriptor schoolFoodServiceProgramServiceDescriptor, string ifMatch = null);
        /// <summary>
        /// Final asynchronous member; it takes the id, the model and the optional ifMatch, in the
        /// same order as the blocking Put.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutSchoolFoodServiceProgramServiceDescriptorAsyncWithHttpInfo(string id, RalvoBexSchoolFoodServiceProgramServiceDescriptor schoolFoodServiceProgramServiceDescriptor, string ifMatch = null);

    }
}
