/*
 * Declares the client contract for the descriptor resource whose model is
 * RalvoBexMigrantEducationProgramServiceDescriptor, which every member sends or returns. It covers
 * deleting by id, listing deleted items, listing items, fetching by id, creating and updating.
 * Each of these six operations has a plain synchronous method, a WithHttpInfo variant that returns
 * an ApiResponse, and asynchronous Task versions of both, which makes 24 members. Implementations
 * must also satisfy IApiAccessor, which this interface extends.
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
    public interface IMigrantEducationProgramServiceDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// The string id is required and ifMatch defaults to null. The method is void, so its
        /// WithHttpInfo partner below is the way to see the response.
        /// </summary>
        void DeleteMigrantEducationProgramServiceDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// Returns ApiResponse&lt;Object&gt; for the same delete, which wraps the reply instead of
        /// discarding it.
        /// </summary>
        ApiResponse<Object> DeleteMigrantEducationProgramServiceDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Lists deleted items using offset and limit for paging and a change-version range for
        /// filtering. All four arguments are nullable with a default of null, so each may be left
        /// out independently.
        /// </summary>
        List<RalvoBexMigrantEducationProgramServiceDescriptor> DeletesMigrantEducationProgramServiceDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        ApiResponse<List<RalvoBexMigrantEducationProgramServiceDescriptor>> DeletesMigrantEducationProgramServiceDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Accepts the same four paging and change-version arguments as the deleted list, followed
        /// by totalCount and an int? id filter. Because optional arguments are positional, a caller
        /// who wants only the filter should pass it by name.
        /// </summary>
        List<RalvoBexMigrantEducationProgramServiceDescriptor> GetMigrantEducationProgramServiceDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? migrantEducationProgramServiceDescriptorId = null);
        ApiResponse<List<RalvoBexMigrantEducationProgramServiceDescriptor>> GetMigrantEducationProgramServiceDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? migrantEducationProgramServiceDescriptorId = null);
        /// <summary>
        /// Fetches a single item by string id. It takes ifNoneMatch, whereas delete and update take
        /// ifMatch.
        /// </summary>
        RalvoBexMigrantEducationProgramServiceDescriptor GetMigrantEducationProgramServiceDescriptorsById(string id, string ifNoneMatch = null);
        ApiResponse<RalvoBexMigrantEducationProgramServiceDescriptor> GetMigrantEducationProgramServiceDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null);
        /// <summary>
        /// Creation takes only the model: there is no id argument and no conditional argument.
        /// </summary>
        void PostMigrantEducationProgramServiceDescriptor(RalvoBexMigrantEducationProgramServiceDescriptor migrantEducationProgramServiceDescriptor);
        /// <summary>
        /// Returns ApiResponse&lt;Object&gt; for the same create, so the caller receives a response
        /// wrapper instead of void.
        /// </summary>
        ApiResponse<Object> PostMigrantEducationProgramServiceDescriptorWithHttpInfo(RalvoBexMigrantEducationProgramServiceDescriptor migrantEducationProgramServiceDescriptor);
        /// <summary>
        /// Update takes the id separately from the model, followed by an optional ifMatch that
        /// defaults to null.
        /// </summary>
        void PutMigrantEducationProgramServiceDescriptor(string id, RalvoBexMigrantEducationProgramServiceDescriptor migrantEducationProgramServiceDescriptor, string ifMatch = null);
        ApiResponse<Object> PutMigrantEducationProgramServiceDescriptorWithHttpInfo(string id, RalvoBexMigrantEducationProgramServiceDescriptor migrantEducationProgramServiceDescriptor, string ifMatch = null);
        /// <summary>
        /// From here on each member is the Task form of a synchronous member above, with the same
        /// name plus Async and the same arguments and defaults.
        /// </summary>
        System.Threading.Tasks.Task DeleteMigrantEducationProgramServiceDescriptorByIdAsync(string id, string ifMatch = null);
        /// <summary>
        /// When the name carries both suffixes, the Task result is the same ApiResponse that the
        /// synchronous WithHttpInfo member returns.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteMigrantEducationProgramServiceDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<RalvoBexMigrantEducationProgramServiceDescriptor>> DeletesMigrantEducationProgramServiceDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexMigrantEducationProgramServiceDescriptor>>> DeletesMigrantEducationProgramServiceDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<List<RalvoBexMigrantEducationProgramServiceDescriptor>> GetMigrantEducationProgramServiceDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? migrantEducationProgramServiceDescriptorId = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexMigrantEducationProgramServiceDescriptor>>> GetMigrantEducationProgramServiceDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? migrantEducationProgramServiceDescriptorId = null);
        System.Threading.Tasks.Task<RalvoBexMigrantEducationProgramServiceDescriptor> GetMigrantEducationProgramServiceDescriptorsByIdAsync(string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexMigrantEducationProgramServiceDescriptor>> GetMigrantEducationProgramServiceDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task PostMigrantEducationProgramServiceDescriptorAsync(RalvoBexMigrantEducationProgramServiceDescriptor migrantEducationProgramServiceDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostMigrantEducationProgramServiceDescriptorAsyncWithHttpInfo(RalvoBexMigrantEducationProgramServiceDescriptor migrantEducationProgramServiceDescriptor);
        System.Threading.Tasks.Task PutMigrantEducationProgramServiceDescriptorAsync(string id, RalvoBexMigrantEducationProgramServiceDescriptor migrantEducationProgramServiceDescriptor, string ifMatch = null);
        /// <summary>
        /// Async update with response details; like its synchronous twin it needs id and model,
        /// while ifMatch stays optional.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutMigrantEducationProgramServiceDescriptorAsyncWithHttpInfo(string id, RalvoBexMigrantEducationProgramServiceDescriptor migrantEducationProgramServiceDescriptor, string ifMatch = null);
    }
}
