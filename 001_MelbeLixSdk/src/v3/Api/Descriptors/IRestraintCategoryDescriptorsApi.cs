/*
 * Declares the client operations for one descriptor resource: delete by string id, a plural
 * Deletes query, a paged list query, get by id, Post and Put. Each operation comes as a plain call
 * and as a WithHttpInfo call that wraps its result in ApiResponse. The first twelve members block,
 * and the last twelve repeat them in the same order, returning Task. Implementers also take on
 * IApiAccessor.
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
    /// Contract for restraint category descriptors. Unlike the other three descriptor contracts,
    /// its model type is EdfixcrdcRestraintCategoryDescriptor. Code shared across the four
    /// contracts cannot assume a common RalvoBex-prefixed model.
    /// </summary>
    public interface IRestraintCategoryDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// The id is a string, unlike the int? descriptor-id filter on the list query. ifMatch
        /// defaults to null, so a caller may pass the id alone.
        /// </summary>
        void DeleteRestraintCategoryDescriptorById (string id, string ifMatch = null);
        /// <summary>
        /// In their WithHttpInfo form, void operations here report through
        /// ApiResponse&lt;Object&gt;, as Post and Put do below.
        /// </summary>
        ApiResponse<Object> DeleteRestraintCategoryDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Takes only the paging pair and the change-version pair. A named argument such as
        /// maxChangeVersion: 500 sets one bound and leaves the other three null.
        /// </summary>
        List<EdfixcrdcRestraintCategoryDescriptor> DeletesRestraintCategoryDescriptors (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        ApiResponse<List<EdfixcrdcRestraintCategoryDescriptor>> DeletesRestraintCategoryDescriptorsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Adds totalCount, a bool?, and an int? descriptor-id filter to the four arguments it
        /// shares with Deletes.
        /// </summary>
        List<EdfixcrdcRestraintCategoryDescriptor> GetRestraintCategoryDescriptors (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? restraintCategoryDescriptorId = null);
        ApiResponse<List<EdfixcrdcRestraintCategoryDescriptor>> GetRestraintCategoryDescriptorsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? restraintCategoryDescriptorId = null);
        /// <summary>
        /// Takes ifNoneMatch, not the ifMatch of delete and Put, and it also defaults to null.
        /// </summary>
        EdfixcrdcRestraintCategoryDescriptor GetRestraintCategoryDescriptorsById (string id, string ifNoneMatch = null);
        ApiResponse<EdfixcrdcRestraintCategoryDescriptor> GetRestraintCategoryDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null);
        void PostRestraintCategoryDescriptor (EdfixcrdcRestraintCategoryDescriptor restraintCategoryDescriptor);
        ApiResponse<Object> PostRestraintCategoryDescriptorWithHttpInfo (EdfixcrdcRestraintCategoryDescriptor restraintCategoryDescriptor);
        /// <summary>
        /// The order is id, model, then the optional ifMatch, so only ifMatch may be left out. Post
        /// above takes the model alone.
        /// </summary>
        void PutRestraintCategoryDescriptor (string id, EdfixcrdcRestraintCategoryDescriptor restraintCategoryDescriptor, string ifMatch = null);
        ApiResponse<Object> PutRestraintCategoryDescriptorWithHttpInfo (string id, EdfixcrdcRestraintCategoryDescriptor restraintCategoryDescriptor, string ifMatch = null);
        /// <summary>
        /// The async members mirror the sync ones in order: void becomes Task, and a value type T
        /// becomes Task&lt;T&gt;.
        /// </summary>
        Task DeleteRestraintCategoryDescriptorByIdAsync (string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteRestraintCategoryDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        Task<List<EdfixcrdcRestraintCategoryDescriptor>> DeletesRestraintCategoryDescriptorsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        Task<ApiResponse<List<EdfixcrdcRestraintCategoryDescriptor>>> DeletesRestraintCategoryDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        Task<List<EdfixcrdcRestraintCategoryDescriptor>> GetRestraintCategoryDescriptorsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? restraintCategoryDescriptorId = null);
        Task<ApiResponse<List<EdfixcrdcRestraintCategoryDescriptor>>> GetRestraintCategoryDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? restraintCategoryDescriptorId = null);
        Task<EdfixcrdcRestraintCategoryDescriptor> GetRestraintCategoryDescriptorsByIdAsync (string id, string ifNoneMatch = null);
        Task<ApiResponse<EdfixcrdcRestraintCategoryDescriptor>> GetRestraintCategoryDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null);
        Task PostRestraintCategoryDescriptorAsync (EdfixcrdcRestraintCategoryDescriptor restraintCategoryDescriptor);
        Task<ApiResponse<Object>> PostRestraintCategoryDescriptorAsyncWithHttpInfo (EdfixcrdcRestraintCategoryDescriptor restraintCategoryDescriptor);
        Task PutRestraintCategoryDescriptorAsync (string id, EdfixcrdcRestraintCategoryDescriptor restraintCategoryDescriptor, string ifMatch = null);
        Task<ApiResponse<Object>> PutRestraintCategoryDescriptorAsyncWithHttpInfo (string id, EdfixcrdcRestraintCategoryDescriptor restraintCategoryDescriptor, string ifMatch = null);
    }
}
