/*
 * Declares the client contract for alternative status descriptors, whose models are typed
 * EdfixcrdcAlternativeStatusDescriptor. It offers delete by id, a deletions listing, a listing,
 * read by id, create and update. Each comes as a plain call and a WithHttpInfo call returning
 * ApiResponse<T>, in both synchronous and Task-based asynchronous form. All optional parameters
 * are nullable and default to null.
 */
using System;
using System.Collections.Generic;
using Polly;

using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Descriptors;

namespace MelbeLix.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Implementers provide these 24 members and everything IApiAccessor requires. Adding an
    /// operation means adding all four of its forms.
    /// </summary>
    public interface IAlternativeStatusDescriptorsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Removes one descriptor by its string id and returns void. ifMatch may be omitted.
        /// </summary>
        void DeleteAlternativeStatusDescriptorById(string id, string ifMatch = null);
        
        /// <summary>
        /// Gives the same delete as the line above, but returns ApiResponse&lt;Object&gt; so that
        /// the response wrapper is available.
        /// </summary>
        ApiResponse<Object> DeleteAlternativeStatusDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        
        
        /// <summary>
        /// Pages with offset and limit and bounds results by minChangeVersion and maxChangeVersion,
        /// returning EdfixcrdcAlternativeStatusDescriptor models. A null bound is unset, whereas 0
        /// is a real value. It has no totalCount or id filter.
        /// </summary>
        List<EdfixcrdcAlternativeStatusDescriptor> DeletesAlternativeStatusDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        
        ApiResponse<List<EdfixcrdcAlternativeStatusDescriptor>> DeletesAlternativeStatusDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        
        
        /// <summary>
        /// Extends the deletions filters with totalCount and an int? alternativeStatusDescriptorId.
        /// That int filter differs in type from the string id used by the by-id, put and delete
        /// calls.
        /// </summary>
        List<EdfixcrdcAlternativeStatusDescriptor> GetAlternativeStatusDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? alternativeStatusDescriptorId = null);
        
        ApiResponse<List<EdfixcrdcAlternativeStatusDescriptor>> GetAlternativeStatusDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? alternativeStatusDescriptorId = null);
        
        
        /// <summary>
        /// Reads one model by its string id, taking an optional ifNoneMatch rather than ifMatch.
        /// </summary>
        EdfixcrdcAlternativeStatusDescriptor GetAlternativeStatusDescriptorsById(string id, string ifNoneMatch = null);
        
        ApiResponse<EdfixcrdcAlternativeStatusDescriptor> GetAlternativeStatusDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null);
        
        
        /// <summary>
        /// Creates from the model alone and returns void, so the stored descriptor is not handed
        /// back.
        /// </summary>
        void PostAlternativeStatusDescriptor(EdfixcrdcAlternativeStatusDescriptor alternativeStatusDescriptor);
        
        ApiResponse<Object> PostAlternativeStatusDescriptorWithHttpInfo(EdfixcrdcAlternativeStatusDescriptor alternativeStatusDescriptor);
        
        
        /// <summary>
        /// Takes the id apart from the model, with an optional ifMatch last. The plain form returns
        /// nothing.
        /// </summary>
        void PutAlternativeStatusDescriptor(string id, EdfixcrdcAlternativeStatusDescriptor alternativeStatusDescriptor, string ifMatch = null);
        
        ApiResponse<Object> PutAlternativeStatusDescriptorWithHttpInfo(string id, EdfixcrdcAlternativeStatusDescriptor alternativeStatusDescriptor, string ifMatch = null);
        
        #endregion Synchronous Operations

        #region Asynchronous Operations
        /// <summary>
        /// Every async member matches its synchronous twin's parameters and defaults, returning
        /// Task for void and Task&lt;T&gt; otherwise.
        /// </summary>
        System.Threading.Tasks.Task DeleteAlternativeStatusDescriptorByIdAsync(string id, string ifMatch = null);

        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteAlternativeStatusDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);

        
        System.Threading.Tasks.Task<List<EdfixcrdcAlternativeStatusDescriptor>> DeletesAlternativeStatusDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        System.Threading.Tasks.Task<ApiResponse<List<EdfixcrdcAlternativeStatusDescriptor>>> DeletesAlternativeStatusDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        
        System.Threading.Tasks.Task<List<EdfixcrdcAlternativeStatusDescriptor>> GetAlternativeStatusDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? alternativeStatusDescriptorId = null);

        System.Threading.Tasks.Task<ApiResponse<List<EdfixcrdcAlternativeStatusDescriptor>>> GetAlternativeStatusDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? alternativeStatusDescriptorId = null);

        
        System.Threading.Tasks.Task<EdfixcrdcAlternativeStatusDescriptor> GetAlternativeStatusDescriptorsByIdAsync(string id, string ifNoneMatch = null);

        System.Threading.Tasks.Task<ApiResponse<EdfixcrdcAlternativeStatusDescriptor>> GetAlternativeStatusDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);

        
        System.Threading.Tasks.Task PostAlternativeStatusDescriptorAsync(EdfixcrdcAlternativeStatusDescriptor alternativeStatusDescriptor);

        System.Threading.Tasks.Task<ApiResponse<Object>> PostAlternativeStatusDescriptorAsyncWithHttpInfo(EdfixcrdcAlternativeStatusDescriptor alternativeStatusDescriptor);

        
        System.Threading.Tasks.Task PutAlternativeStatusDescriptorAsync(string id, EdfixcrdcAlternativeStatusDescriptor alternativeStatusDescriptor, string ifMatch = null);

        System.Threading.Tasks.Task<ApiResponse<Object>> PutAlternativeStatusDescriptorAsyncWithHttpInfo(string id, EdfixcrdcAlternativeStatusDescriptor alternativeStatusDescriptor, string ifMatch = null);

        #endregion Asynchronous Operations
    }
}
