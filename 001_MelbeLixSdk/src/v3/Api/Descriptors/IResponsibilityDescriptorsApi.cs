/*
 * Declares the client contract for RalvoBexResponsibilityDescriptor records. It covers six
 * operations, each in blocking and Task-based Async forms. Each of those forms comes in a
 * payload-only version and a WithHttpInfo version that returns ApiResponse. Payload-free
 * operations return void, Task or ApiResponse<Object>. Nullable parameters default to null, so
 * only an id or a record body is ever required. It extends IApiAccessor.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Descriptors;

namespace MelbeLix.Sdk.v3.Api.Descriptors
{
    public interface IResponsibilityDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Takes a string id and an ifMatch that may be omitted.
        /// </summary>
        void DeleteResponsibilityDescriptorById (string id, string ifMatch = null);
        ApiResponse<Object> DeleteResponsibilityDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// The removal listing accepts only the offset, limit and change-version bounds, with no
        /// totalCount and no id filter.
        /// </summary>
        System.Collections.Generic.List<RalvoBexResponsibilityDescriptor> DeletesResponsibilityDescriptors (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        ApiResponse<System.Collections.Generic.List<RalvoBexResponsibilityDescriptor>> DeletesResponsibilityDescriptorsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// The main list query accepts those four bounds plus bool? totalCount and an int?
        /// responsibilityDescriptorId, all optional.
        /// </summary>
        System.Collections.Generic.List<RalvoBexResponsibilityDescriptor> GetResponsibilityDescriptors (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? responsibilityDescriptorId = null);
        ApiResponse<System.Collections.Generic.List<RalvoBexResponsibilityDescriptor>> GetResponsibilityDescriptorsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? responsibilityDescriptorId = null);
        /// <summary>
        /// Returns one record for a string id; ifNoneMatch defaults to null.
        /// </summary>
        RalvoBexResponsibilityDescriptor GetResponsibilityDescriptorsById (string id, string ifNoneMatch = null);
        ApiResponse<RalvoBexResponsibilityDescriptor> GetResponsibilityDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null);
        /// <summary>
        /// Post needs only the record, whereas Put below also needs the id.
        /// </summary>
        void PostResponsibilityDescriptor (RalvoBexResponsibilityDescriptor responsibilityDescriptor);
        ApiResponse<Object> PostResponsibilityDescriptorWithHttpInfo (RalvoBexResponsibilityDescriptor responsibilityDescriptor);
        void PutResponsibilityDescriptor (string id, RalvoBexResponsibilityDescriptor responsibilityDescriptor, string ifMatch = null);
        ApiResponse<Object> PutResponsibilityDescriptorWithHttpInfo (string id, RalvoBexResponsibilityDescriptor responsibilityDescriptor, string ifMatch = null);
        /// <summary>
        /// The Async methods below mirror the blocking ones one for one, with identical parameter
        /// lists and defaults.
        /// </summary>
        System.Threading.Tasks.Task DeleteResponsibilityDescriptorByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteResponsibilityDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBexResponsibilityDescriptor>> DeletesResponsibilityDescriptorsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<RalvoBexResponsibilityDescriptor>>> DeletesResponsibilityDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBexResponsibilityDescriptor>> GetResponsibilityDescriptorsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? responsibilityDescriptorId = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<RalvoBexResponsibilityDescriptor>>> GetResponsibilityDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? responsibilityDescriptorId = null);
        System.Threading.Tasks.Task<RalvoBexResponsibilityDescriptor> GetResponsibilityDescriptorsByIdAsync (string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexResponsibilityDescriptor>> GetResponsibilityDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task PostResponsibilityDescriptorAsync (RalvoBexResponsibilityDescriptor responsibilityDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostResponsibilityDescriptorAsyncWithHttpInfo (RalvoBexResponsibilityDescriptor responsibilityDescriptor);
        System.Threading.Tasks.Task PutResponsibilityDescriptorAsync (string id, RalvoBexResponsibilityDescriptor responsibilityDescriptor, string ifMatch = null);
        /// <summary>
        /// Like the other payload-free methods, this returns ApiResponse&lt;Object&gt;, wrapped in
        /// a Task.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutResponsibilityDescriptorAsyncWithHttpInfo (string id, RalvoBexResponsibilityDescriptor responsibilityDescriptor, string ifMatch = null);
    }
}
