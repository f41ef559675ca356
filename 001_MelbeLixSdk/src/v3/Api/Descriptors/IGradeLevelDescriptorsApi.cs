/*
 * Declares twenty-four members for grade level descriptors. Six operations come as a plain call, a
 * WithHttpInfo call returning ApiResponse, and a Task-returning version of each. Single-item
 * operations address a record by string id, while the list filter gradeLevelDescriptorId is an
 * int?.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models;
using MelbeLix.Sdk.v3.Models.Descriptors;

namespace MelbeLix.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Implementations must supply every member below as well as whatever IApiAccessor declares.
    /// </summary>
    public interface IGradeLevelDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Only id is required; ifMatch may be left at its null default.
        /// </summary>
        void DeleteGradeLevelDescriptorById (string id, string ifMatch = null);

        /// <summary>
        /// Same inputs as the void delete, but it returns ApiResponse&lt;Object&gt;, giving the
        /// caller a wrapper where the plain call gives nothing.
        /// </summary>
        ApiResponse<Object> DeleteGradeLevelDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Every argument is an int? defaulting to null, so paging and the change-version range can
        /// each be given or left out independently.
        /// </summary>
        List<RalvoBexGradeLevelDescriptor> DeletesGradeLevelDescriptors (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        ApiResponse<List<RalvoBexGradeLevelDescriptor>> DeletesGradeLevelDescriptorsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Extends the Deletes arguments with totalCount and gradeLevelDescriptorId. For example,
        /// GetGradeLevelDescriptors(offset: 50, limit: 25) leaves the other four null.
        /// </summary>
        List<RalvoBexGradeLevelDescriptor> GetGradeLevelDescriptors (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? gradeLevelDescriptorId = null);
        ApiResponse<List<RalvoBexGradeLevelDescriptor>> GetGradeLevelDescriptorsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? gradeLevelDescriptorId = null);
        /// <summary>
        /// Returns a single RalvoBexGradeLevelDescriptor rather than a list; ifNoneMatch is
        /// optional.
        /// </summary>
        RalvoBexGradeLevelDescriptor GetGradeLevelDescriptorsById (string id, string ifNoneMatch = null);
        ApiResponse<RalvoBexGradeLevelDescriptor> GetGradeLevelDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null);
        /// <summary>
        /// Create takes no id argument, in contrast to Put below.
        /// </summary>
        void PostGradeLevelDescriptor (RalvoBexGradeLevelDescriptor gradeLevelDescriptor);
        ApiResponse<Object> PostGradeLevelDescriptorWithHttpInfo (RalvoBexGradeLevelDescriptor gradeLevelDescriptor);

        /// <summary>
        /// Requires both id and model; the id is passed separately from the body object.
        /// </summary>
        void PutGradeLevelDescriptor (string id, RalvoBexGradeLevelDescriptor gradeLevelDescriptor, string ifMatch = null);
        ApiResponse<Object> PutGradeLevelDescriptorWithHttpInfo (string id, RalvoBexGradeLevelDescriptor gradeLevelDescriptor, string ifMatch = null);
        /// <summary>
        /// Async counterparts follow, in the same order and with the same defaults as the
        /// synchronous members.
        /// </summary>
        Task DeleteGradeLevelDescriptorByIdAsync (string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteGradeLevelDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        Task<List<RalvoBexGradeLevelDescriptor>> DeletesGradeLevelDescriptorsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        Task<ApiResponse<List<RalvoBexGradeLevelDescriptor>>> DeletesGradeLevelDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        Task<List<RalvoBexGradeLevelDescriptor>> GetGradeLevelDescriptorsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? gradeLevelDescriptorId = null);
        Task<ApiResponse<List<RalvoBexGradeLevelDescriptor>>> GetGradeLevelDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? gradeLevelDescriptorId = null);
        Task<RalvoBexGradeLevelDescriptor> GetGradeLevelDescriptorsByIdAsync (string id, string ifNoneMatch = null);
        Task<ApiResponse<RalvoBexGradeLevelDescriptor>> GetGradeLevelDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null);
        /// <summary>
        /// Returns a bare Task, matching the void PostGradeLevelDescriptor.
        /// </summary>
        Task PostGradeLevelDescriptorAsync (RalvoBexGradeLevelDescriptor gradeLevelDescriptor);
        Task<ApiResponse<Object>> PostGradeLevelDescriptorAsyncWithHttpInfo (RalvoBexGradeLevelDescriptor gradeLevelDescriptor);
        Task PutGradeLevelDescriptorAsync (string id, RalvoBexGradeLevelDescriptor gradeLevelDescriptor, string ifMatch = null);
        Task<ApiResponse<Object>> PutGradeLevelDescriptorAsyncWithHttpInfo (string id, RalvoBexGradeLevelDescriptor gradeLevelDescriptor, string ifMatch = null);
    }
}
