/*
 * Declares the client contract for RalvoBexResidencyStatusDescriptor records, with the same six
 * operations and the same four forms as the other descriptor interfaces here. Each operation has a
 * payload-only blocking method, a blocking WithHttpInfo method returning ApiResponse, and
 * Task-based Async versions of both. Every filter, paging and conditional argument is nullable and
 * defaults to null, so the simplest call passes only an id or a body. It extends IApiAccessor.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Descriptors;

namespace MelbeLix.Sdk.v3.Api.Descriptors
{
    public interface IResidencyStatusDescriptorsApi : IApiAccessor
    {
        void DeleteResidencyStatusDescriptorById (string id, string ifMatch = null);
        /// <summary>
        /// Removal has no payload, so the wrapped form is typed ApiResponse&lt;Object&gt;.
        /// </summary>
        ApiResponse<Object> DeleteResidencyStatusDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Lists removed records using only offset, limit and the two change-version bounds; there
        /// is no count flag here.
        /// </summary>
        System.Collections.Generic.List<RalvoBexResidencyStatusDescriptor> DeletesResidencyStatusDescriptors (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        ApiResponse<System.Collections.Generic.List<RalvoBexResidencyStatusDescriptor>> DeletesResidencyStatusDescriptorsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// A list query can be narrowed by an int? residencyStatusDescriptorId and can request a
        /// total through totalCount, in addition to the offset, limit and version bounds it shares
        /// with the removal listing.
        /// </summary>
        System.Collections.Generic.List<RalvoBexResidencyStatusDescriptor> GetResidencyStatusDescriptors (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? residencyStatusDescriptorId = null);
        ApiResponse<System.Collections.Generic.List<RalvoBexResidencyStatusDescriptor>> GetResidencyStatusDescriptorsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? residencyStatusDescriptorId = null);
        /// <summary>
        /// Fetches one record by string id, with ifNoneMatch left null unless the caller supplies
        /// it.
        /// </summary>
        RalvoBexResidencyStatusDescriptor GetResidencyStatusDescriptorsById (string id, string ifNoneMatch = null);
        ApiResponse<RalvoBexResidencyStatusDescriptor> GetResidencyStatusDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null);
        /// <summary>
        /// Post takes a record body and no id.
        /// </summary>
        void PostResidencyStatusDescriptor (RalvoBexResidencyStatusDescriptor residencyStatusDescriptor);
        ApiResponse<Object> PostResidencyStatusDescriptorWithHttpInfo (RalvoBexResidencyStatusDescriptor residencyStatusDescriptor);
        /// <summary>
        /// Put takes the id and the body as separate arguments, plus an optional ifMatch.
        /// </summary>
        void PutResidencyStatusDescriptor (string id, RalvoBexResidencyStatusDescriptor residencyStatusDescriptor, string ifMatch = null);
        ApiResponse<Object> PutResidencyStatusDescriptorWithHttpInfo (string id, RalvoBexResidencyStatusDescriptor residencyStatusDescriptor, string ifMatch = null);
        /// <summary>
        /// From here on each Async method matches a blocking method above one for one.
        /// </summary>
        System.Threading.Tasks.Task DeleteResidencyStatusDescriptorByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteResidencyStatusDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBexResidencyStatusDescriptor>> DeletesResidencyStatusDescriptorsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<RalvoBexResidencyStatusDescriptor>>> DeletesResidencyStatusDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBexResidencyStatusDescriptor>> GetResidencyStatusDescriptorsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? residencyStatusDescriptorId = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<RalvoBexResidencyStatusDescriptor>>> GetResidencyStatusDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? residencyStatusDescriptorId = null);
        System.Threading.Tasks.Task<RalvoBexResidencyStatusDescriptor> GetResidencyStatusDescriptorsByIdAsync (string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexResidencyStatusDescriptor>> GetResidencyStatusDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task PostResidencyStatusDescriptorAsync (RalvoBexResidencyStatusDescriptor residencyStatusDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostResidencyStatusDescriptorAsyncWithHttpInfo (RalvoBexResidencyStatusDescriptor residencyStatusDescriptor);
        System.Threading.Tasks.Task PutResidencyStatusDescriptorAsync (string id, RalvoBexResidencyStatusDescriptor residencyStatusDescriptor, string ifMatch = null);
        /// <summary>
        /// As in its blocking counterpart, the result is ApiResponse&lt;Object&gt; because
        /// replacement returns no record.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutResidencyStatusDescriptorAsyncWithHttpInfo (string id, RalvoBexResidencyStatusDescriptor residencyStatusDescriptor, string ifMatch = null);
    }
}
