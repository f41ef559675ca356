/*
 * Declares the client contract for accommodation descriptors, with the same six operations and
 * four forms per operation as the other descriptor contracts here. Listing, lookup and creation
 * work on RalvoBexAccommodationDescriptor. Deletion history uses DeletedResource. Delete, create
 * and replace return nothing in their plain forms and ApiResponse<object> in their WithHttpInfo
 * forms. Every optional parameter defaults to null, so callers name only what they set. A new
 * optional parameter must go in all four forms of its operation, after the existing ones, or
 * positional calls will bind to the wrong argument.
 */
using System.Threading.Tasks;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v3.Models.Descriptors;

namespace DormeRel.Sdk.v3.Api.Descriptors
{
    public interface IAccommodationDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// The string id is mandatory and ifMatch is optional. Because the method is void, a caller
        /// that needs response details must switch to
        /// DeleteAccommodationDescriptorByIdWithHttpInfo.
        /// </summary>
        void DeleteAccommodationDescriptorById(string id, string ifMatch = null);
        ApiResponse<object> DeleteAccommodationDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Pages through deletions with offset and limit, bounded by minChangeVersion and
        /// maxChangeVersion, all nullable. DeletesAccommodationDescriptors(minChangeVersion: 100)
        /// sets only the lower bound and leaves the other four arguments null.
        /// </summary>
        System.Collections.Generic.List<DeletedResource> DeletesAccommodationDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<System.Collections.Generic.List<DeletedResource>> DeletesAccommodationDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Adds totalCount and accommodationDescriptorId to the deletion-list parameters, keeping
        /// offset, limit, both change-version bounds and snapshotIdentifier in the same order.
        /// </summary>
        System.Collections.Generic.List<RalvoBexAccommodationDescriptor> GetAccommodationDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? accommodationDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<System.Collections.Generic.List<RalvoBexAccommodationDescriptor>> GetAccommodationDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? accommodationDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns a single model, not a list. Besides the required id, it accepts ifNoneMatch and
        /// snapshotIdentifier, both optional.
        /// </summary>
        RalvoBexAccommodationDescriptor GetAccommodationDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexAccommodationDescriptor> GetAccommodationDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Post has no optional parameters, so its four forms differ only in return type and
        /// synchronicity.
        /// </summary>
        void PostAccommodationDescriptor(RalvoBexAccommodationDescriptor accommodationDescriptor);
        ApiResponse<object> PostAccommodationDescriptorWithHttpInfo(RalvoBexAccommodationDescriptor accommodationDescriptor);
        /// <summary>
        /// Replacement needs id and model, with ifMatch last and optional. A positional call must
        /// therefore pass the id before the model.
        /// </summary>
        void PutAccommodationDescriptor(string id, RalvoBexAccommodationDescriptor accommodationDescriptor, string ifMatch = null);
        ApiResponse<object> PutAccommodationDescriptorWithHttpInfo(string id, RalvoBexAccommodationDescriptor accommodationDescriptor, string ifMatch = null);
        /// <summary>
        /// From here the members return Task or Task&lt;T&gt; and mirror the blocking block above
        /// in the same sequence.
        /// </summary>
        System.Threading.Tasks.Task DeleteAccommodationDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteAccommodationDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<DeletedResource>> DeletesAccommodationDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<DeletedResource>>> DeletesAccommodationDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBexAccommodationDescriptor>> GetAccommodationDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? accommodationDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<RalvoBexAccommodationDescriptor>>> GetAccommodationDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? accommodationDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexAccommodationDescriptor> GetAccommodationDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexAccommodationDescriptor>> GetAccommodationDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostAccommodationDescriptorAsync(RalvoBexAccommodationDescriptor accommodationDescriptor);
        System.Threading.Tasks.Task<ApiResponse<object>> PostAccommodationDescriptorAsyncWithHttpInfo(RalvoBexAccommodationDescriptor accommodationDescriptor);
        System.Threading.Tasks.Task PutAccommodationDescriptorAsync(string id, RalvoBexAccommodationDescriptor accommodationDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> PutAccommodationDescriptorAsyncWithHttpInfo(string id, RalvoBexAccommodationDescriptor accommodationDescriptor, string ifMatch = null);
    }
}
