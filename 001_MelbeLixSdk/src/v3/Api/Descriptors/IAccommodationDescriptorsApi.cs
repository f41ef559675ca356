using System;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Descriptors;


namespace MelbeLix.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Anything implementing this also implements IApiAccessor, so it must provide those members
    /// too.
    /// </summary>
    public interface IAccommodationDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Only the id is required; ifMatch may be omitted and is then null.
        /// </summary>
        void DeleteAccommodationDescriptorById (string id, string ifMatch = null);
        ApiResponse<Object> DeleteAccommodationDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Paging and change-version bounds are the only inputs, each nullable and optional. The
        /// typed list it returns matches the element type of the Get listing.
        /// </summary>
        System.Collections.Generic.List<RalvoBexAccommodationDescriptor> DeletesAccommodationDescriptors (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        ApiResponse<System.Collections.Generic.List<RalvoBexAccommodationDescriptor>> DeletesAccommodationDescriptorsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Adds totalCount and the int? accommodationDescriptorId filter to the four shared paging
        /// and version arguments.
        /// </summary>
        System.Collections.Generic.List<RalvoBexAccommodationDescriptor> GetAccommodationDescriptors (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? accommodationDescriptorId = null);
        ApiResponse<System.Collections.Generic.List<RalvoBexAccommodationDescriptor>> GetAccommodationDescriptorsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? accommodationDescriptorId = null);
        /// <summary>
        /// Takes a string id plus an optional ifNoneMatch and yields one descriptor rather than a
        /// list.
        /// </summary>
        RalvoBexAccommodationDescriptor GetAccommodationDescriptorsById (string id, string ifNoneMatch = null);
        ApiResponse<RalvoBexAccommodationDescriptor> GetAccommodationDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null);
        /// <summary>
        /// There is no id argument here; unlike put and delete, creation takes only the descriptor.
        /// </summary>
        void PostAccommodationDescriptor (RalvoBexAccommodationDescriptor accommodationDescriptor);
        ApiResponse<Object> PostAccommodationDescriptorWithHttpInfo (RalvoBexAccommodationDescriptor accommodationDescriptor);
        /// <summary>
        /// Combines the string id, the full descriptor, and an optional ifMatch.
        /// </summary>
        void PutAccommodationDescriptor (string id, RalvoBexAccommodationDescriptor accommodationDescriptor, string ifMatch = null);
        ApiResponse<Object> PutAccommodationDescriptorWithHttpInfo (string id, RalvoBexAccommodationDescriptor accommodationDescriptor, string ifMatch = null);
        /// <summary>
        /// The asynchronous block mirrors the synchronous one in order and parameters, with each
        /// result wrapped in Task.
        /// </summary>
        System.Threading.Tasks.Task DeleteAccommodationDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteAccommodationDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBexAccommodationDescriptor>> DeletesAccommodationDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<RalvoBexAccommodationDescriptor>>> DeletesAccommodationDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBexAccommodationDescriptor>> GetAccommodationDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? accommodationDescriptorId = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<RalvoBexAccommodationDescriptor>>> GetAccommodationDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? accommodationDescriptorId = null);
        System.Threading.Tasks.Task<RalvoBexAccommodationDescriptor> GetAccommodationDescriptorsByIdAsync(string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexAccommodationDescriptor>> GetAccommodationDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task PostAccommodationDescriptorAsync(RalvoBexAccommodationDescriptor accommodationDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostAccommodationDescriptorAsyncWithHttpInfo (RalvoBexAccommodationDescriptor accommodationDescriptor);
        System.Threading.Tasks.Task PutAccommodationDescriptorAsync(string id, RalvoBexAccommodationDescriptor accommodationDescriptor, string ifMatch = null);
        /// <summary>
        /// As the last member, this is the asynchronous, wrapped form of put, returning
        /// Task&lt;ApiResponse&lt;Object&gt;&gt;.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutAccommodationDescriptorAsyncWithHttpInfo (string id, RalvoBexAccommodationDescriptor accommodationDescriptor, string ifMatch = null);
    }
}
