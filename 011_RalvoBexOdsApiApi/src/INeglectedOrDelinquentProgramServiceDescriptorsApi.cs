/*
 * Declares the client contract for the neglected-or-delinquent program service descriptor
 * collection, with the same six operations as the other descriptor interfaces. Callers choose
 * between synchronous and Task-returning forms, and between a bare result and one wrapped in
 * ApiResponse. The list and deleted-list reads take paging, change-version and snapshot arguments.
 * Single-item calls take a string id, and the write calls send a
 * RalvoBexNeglectedOrDelinquentProgramServiceDescriptor. Every optional parameter defaults to
 * null.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RestSharp;
using RalvoBex.OdsApi.Client;
using RalvoBex.OdsApi.Model;

namespace RalvoBex.OdsApi.Api
{
    public interface INeglectedOrDelinquentProgramServiceDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Both delete forms take the same two parameters. They differ only in whether the caller
        /// receives an ApiResponse&lt;Object&gt;.
        /// </summary>
        void DeleteNeglectedOrDelinquentProgramServiceDescriptorById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteNeglectedOrDelinquentProgramServiceDescriptorByIdWithHttpInfo(string id, string ifMatch = null);

        /// <summary>
        /// Every parameter is optional, so a call with no arguments compiles and passes null for
        /// all five.
        /// </summary>
        List<DeletedResource> DeletesNeglectedOrDelinquentProgramServiceDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<List<DeletedResource>> DeletesNeglectedOrDelinquentProgramServiceDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// For example, GetNeglectedOrDelinquentProgramServiceDescriptors(offset: 50, limit: 25)
        /// passes 50 and 25 and leaves the other five parameters null. The descriptor id filter
        /// here is an int?, while the by-id methods take a string.
        /// </summary>
        List<RalvoBexNeglectedOrDelinquentProgramServiceDescriptor> GetNeglectedOrDelinquentProgramServiceDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? neglectedOrDelinquentProgramServiceDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexNeglectedOrDelinquentProgramServiceDescriptor>> GetNeglectedOrDelinquentProgramServiceDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? neglectedOrDelinquentProgramServiceDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns one model. The WithHttpInfo counterpart returns the same model wrapped in
        /// ApiResponse.
        /// </summary>
        RalvoBexNeglectedOrDelinquentProgramServiceDescriptor GetNeglectedOrDelinquentProgramServiceDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexNeglectedOrDelinquentProgramServiceDescriptor> GetNeglectedOrDelinquentProgramServiceDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// The model is the only parameter and has no default, so every call must supply it.
        /// </summary>
        void PostNeglectedOrDelinquentProgramServiceDescriptor(RalvoBexNeglectedOrDelinquentProgramServiceDescriptor neglectedOrDelinquentProgramServiceDescriptor);
        ApiResponse<Object> PostNeglectedOrDelinquentProgramServiceDescriptorWithHttpInfo(RalvoBexNeglectedOrDelinquentProgramServiceDescriptor neglectedOrDelinquentProgramServiceDescriptor);
        /// <summary>
        /// The string id and the model are passed separately, so nothing in the signature ties the
        /// id to any value inside the model.
        /// </summary>
        void PutNeglectedOrDelinquentProgramServiceDescriptor(string id, RalvoBexNeglectedOrDelinquentProgramServiceDescriptor neglectedOrDelinquentProgramServiceDescriptor, string ifMatch = null);
        ApiResponse<Object> PutNeglectedOrDelinquentProgramServiceDescriptorWithHttpInfo(string id, RalvoBexNeglectedOrDelinquentProgramServiceDescriptor neglectedOrDelinquentProgramServiceDescriptor, string ifMatch = null);
        /// <summary>
        /// The Task returned by an async method must be awaited to observe its completion. A caller
        /// that does not await it will not see an exception from it at the call site.
        /// </summary>
        Task DeleteNeglectedOrDelinquentProgramServiceDescriptorByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteNeglectedOrDelinquentProgramServiceDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);

        Task<List<DeletedResource>> DeletesNeglectedOrDelinquentProgramServiceDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<DeletedResource>>> DeletesNeglectedOrDelinquentProgramServiceDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Mirrors the synchronous list call parameter for parameter and returns Task of the same
        /// List type.
        /// </summary>
        Task<List<RalvoBexNeglectedOrDelinquentProgramServiceDescriptor>> GetNeglectedOrDelinquentProgramServiceDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? neglectedOrDelinquentProgramServiceDescriptorId = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexNeglectedOrDelinquentProgramServiceDescriptor>>> GetNeglectedOrDelinquentProgramServiceDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? neglectedOrDelinquentProgramServiceDescriptorId = null, string snapshotIdentifier = null);
        Task<RalvoBexNeglectedOrDelinquentProgramServiceDescriptor> GetNeglectedOrDelinquentProgramServiceDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexNeglectedOrDelinquentProgramServiceDescriptor>> GetNeglectedOrDelinquentProgramServiceDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns a plain Task because the synchronous post is void. The AsyncWithHttpInfo form
        /// returns Task&lt;ApiResponse&lt;Object&gt;&gt;.
        /// </summary>
        Task PostNeglectedOrDelinquentProgramServiceDescriptorAsync(RalvoBexNeglectedOrDelinquentProgramServiceDescriptor neglectedOrDelinquentProgramServiceDescriptor);
        Task<ApiResponse<Object>> PostNeglectedOrDelinquentProgramServiceDescriptorAsyncWithHttpInfo(RalvoBexNeglectedOrDelinquentProgramServiceDescriptor neglectedOrDelinquentProgramServiceDescriptor);
        /// <summary>
        /// Keeps the synchronous put's parameter order: id first, then the model, then the optional
        /// ifMatch.
        /// </summary>
        Task PutNeglectedOrDelinquentProgramServiceDescriptorAsync(string id, RalvoBexNeglectedOrDelinquentProgramServiceDescriptor neglectedOrDelinquentProgramServiceDescriptor, string ifMatch = null);
        Task<ApiResponse<Object>> PutNeglectedOrDelinquentProgramServiceDescriptorAsyncWithHttpInfo(string id, RalvoBexNeglectedOrDelinquentProgramServiceDescriptor neglectedOrDelinquentProgramServiceDescriptor, string ifMatch = null);
    }
}
