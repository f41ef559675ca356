/*
 * Declares the client contract for RalvoBexResponseIndicatorDescriptor records: remove by id, list
 * removals, list, fetch by id, create and replace. Each of these six is declared in four forms.
 * The plain form returns only the payload. The WithHttpInfo form returns it inside ApiResponse.
 * Each of those two has a Task-returning Async twin with the same arguments. The list operations
 * share offset, limit and change-version bounds, and only the main list adds totalCount and an id
 * filter. It extends IApiAccessor.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Descriptors;

namespace MelbeLix.Sdk.v3.Api.Descriptors
{
    public interface IResponseIndicatorDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// The id is a string, and the optional ifMatch is passed through as null when omitted.
        /// </summary>
        void DeleteResponseIndicatorDescriptorById (string id, string ifMatch = null);
        ApiResponse<Object> DeleteResponseIndicatorDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Returns a list of records filtered only by offset, limit and the minimum and maximum
        /// change versions; all four may be null.
        /// </summary>
        System.Collections.Generic.List<RalvoBexResponseIndicatorDescriptor> DeletesResponseIndicatorDescriptors (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        ApiResponse<System.Collections.Generic.List<RalvoBexResponseIndicatorDescriptor>> DeletesResponseIndicatorDescriptorsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// This list form takes two more arguments than the one above: totalCount as bool? and
        /// responseIndicatorDescriptorId as an int, not the string type used for ids elsewhere.
        /// </summary>
        System.Collections.Generic.List<RalvoBexResponseIndicatorDescriptor> GetResponseIndicatorDescriptors (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? responseIndicatorDescriptorId = null);
        ApiResponse<System.Collections.Generic.List<RalvoBexResponseIndicatorDescriptor>> GetResponseIndicatorDescriptorsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? responseIndicatorDescriptorId = null);
        /// <summary>
        /// A single-record read whose optional argument is ifNoneMatch, unlike the ifMatch taken by
        /// the delete and put methods.
        /// </summary>
        RalvoBexResponseIndicatorDescriptor GetResponseIndicatorDescriptorsById (string id, string ifNoneMatch = null);
        ApiResponse<RalvoBexResponseIndicatorDescriptor> GetResponseIndicatorDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null);
        /// <summary>
        /// Creation passes the whole record and has no id parameter, and its wrapped form carries
        /// ApiResponse&lt;Object&gt;.
        /// </summary>
        void PostResponseIndicatorDescriptor (RalvoBexResponseIndicatorDescriptor responseIndicatorDescriptor);
        ApiResponse<Object> PostResponseIndicatorDescriptorWithHttpInfo (RalvoBexResponseIndicatorDescriptor responseIndicatorDescriptor);
        /// <summary>
        /// Replacement takes the string id separately from the record body; ifMatch is last and
        /// optional.
        /// </summary>
        void PutResponseIndicatorDescriptor (string id, RalvoBexResponseIndicatorDescriptor responseIndicatorDescriptor, string ifMatch = null);
        ApiResponse<Object> PutResponseIndicatorDescriptorWithHttpInfo (string id, RalvoBexResponseIndicatorDescriptor responseIndicatorDescriptor, string ifMatch = null);
        /// <summary>
        /// Async counterparts start here, keeping the order and signatures of the blocking methods
        /// but returning Task or Task&lt;T&gt;.
        /// </summary>
        System.Threading.Tasks.Task DeleteResponseIndicatorDescriptorByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteResponseIndicatorDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBexResponseIndicatorDescriptor>> DeletesResponseIndicatorDescriptorsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<RalvoBexResponseIndicatorDescriptor>>> DeletesResponseIndicatorDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBexResponseIndicatorDescriptor>> GetResponseIndicatorDescriptorsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? responseIndicatorDescriptorId = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<RalvoBexResponseIndicatorDescriptor>>> GetResponseIndicatorDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? responseIndicatorDescriptorId = null);
        System.Threading.Tasks.Task<RalvoBexResponseIndicatorDescriptor> GetResponseIndicatorDescriptorsByIdAsync (string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexResponseIndicatorDescriptor>> GetResponseIndicatorDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task PostResponseIndicatorDescriptorAsync (RalvoBexResponseIndicatorDescriptor responseIndicatorDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostResponseIndicatorDescriptorAsyncWithHttpInfo (RalvoBexResponseIndicatorDescriptor responseIndicatorDescriptor);
        System.Threading.Tasks.Task PutResponseIndicatorDescriptorAsync (string id, RalvoBexResponseIndicatorDescriptor responseIndicatorDescriptor, string ifMatch = null);
        /// <summary>
        /// The last Async form wraps an empty result as ApiResponse&lt;Object&gt;, matching the
        /// other payload-free operations.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutResponseIndicatorDescriptorAsyncWithHttpInfo (string id, RalvoBexResponseIndicatorDescriptor responseIndicatorDescriptor, string ifMatch = null);
    }
}
