/*
 * Declares the calls a client can make on accommodation descriptor resources: delete one by id,
 * list deleted records, list, fetch one by id, create and replace. Each operation comes in four
 * forms. There is a blocking call that returns the bare result and a blocking WithHttpInfo call
 * that wraps it in ApiResponse, plus Task-based versions of both, which makes 24 methods. Every
 * filter, paging and precondition argument is nullable and defaults to null, so a caller passes
 * only what it needs.
 */
using System.Collections.Generic;
using RalvoBex.OdsApi.Client;
using RalvoBex.OdsApi.Model;

namespace RalvoBex.OdsApi.Api
{
    /// <summary>
    /// Inheriting IApiAccessor means an implementation must meet that contract as well as the 24
    /// methods below.
    /// </summary>
    public interface IAccommodationDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Here the descriptor is addressed by a string id, while the list call filters by an int?
        /// accommodationDescriptorId, so these are separate values of different types. The void
        /// return discards the response, so use the WithHttpInfo form to inspect it.
        /// </summary>
        void DeleteAccommodationDescriptorById(string id, string ifMatch = null);

        ApiResponse<object> DeleteAccommodationDescriptorByIdWithHttpInfo(string id, string ifMatch = null);

        /// <summary>
        /// Accepts the paging and change-version window of the list call but no totalCount or field
        /// filters. offset and limit are int?, while the change-version bounds are long?.
        /// </summary>
        List<DeletedResource> DeletesAccommodationDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

        ApiResponse<List<DeletedResource>> DeletesAccommodationDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

        /// <summary>
        /// All seven arguments are optional, so a positional caller depends on this order.
        /// Inserting a parameter ahead of snapshotIdentifier would rebind or break such calls, and
        /// the same order is repeated in the other three forms of this operation.
        /// </summary>
        List<RalvoBexAccommodationDescriptor> GetAccommodationDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? accommodationDescriptorId = null, string snapshotIdentifier = null);

        ApiResponse<List<RalvoBexAccommodationDescriptor>> GetAccommodationDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? accommodationDescriptorId = null, string snapshotIdentifier = null);

        /// <summary>
        /// ifNoneMatch appears only on the fetch-by-id forms. snapshotIdentifier is accepted by the
        /// three calls that return data and by none of the delete, create or replace calls.
        /// </summary>
        RalvoBexAccommodationDescriptor GetAccommodationDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        ApiResponse<RalvoBexAccommodationDescriptor> GetAccommodationDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Create takes only the body, with no id and no ifMatch, whereas replace needs an id
        /// alongside the body.
        /// </summary>
        void PostAccommodationDescriptor(RalvoBexAccommodationDescriptor accommodationDescriptor);

        ApiResponse<object> PostAccommodationDescriptorWithHttpInfo(RalvoBexAccommodationDescriptor accommodationDescriptor);

        void PutAccommodationDescriptor(string id, RalvoBexAccommodationDescriptor accommodationDescriptor, string ifMatch = null);

        ApiResponse<object> PutAccommodationDescriptorWithHttpInfo(string id, RalvoBexAccommodationDescriptor accommodationDescriptor, string ifMatch = null);

        /// <summary>
        /// The Task forms mirror the blocking ones argument for argument. Where the blocking call
        /// is void, the plain async form returns Task and its WithHttpInfo twin returns
        /// Task&lt;ApiResponse&lt;object&gt;&gt;.
        /// </summary>
        System.Threading.Tasks.Task DeleteAccommodationDescriptorByIdAsync(string id, string ifMatch = null);

        System.Threading.Tasks.Task<ApiResponse<object>> DeleteAccommodationDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);

        System.Threading.Tasks.Task<List<DeletedResource>> DeletesAccommodationDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<List<DeletedResource>>> DeletesAccommodationDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<List<RalvoBexAccommodationDescriptor>> GetAccommodationDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? accommodationDescriptorId = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexAccommodationDescriptor>>> GetAccommodationDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? accommodationDescriptorId = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<RalvoBexAccommodationDescriptor> GetAccommodationDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<RalvoBexAccommodationDescriptor>> GetAccommodationDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task PostAccommodationDescriptorAsync(RalvoBexAccommodationDescriptor accommodationDescriptor);

        System.Threading.Tasks.Task<ApiResponse<object>> PostAccommodationDescriptorAsyncWithHttpInfo(RalvoBexAccommodationDescriptor accommodationDescriptor);

        System.Threading.Tasks.Task PutAccommodationDescriptorAsync(string id, RalvoBexAccommodationDescriptor accommodationDescriptor, string ifMatch = null);

        System.Threading.Tasks.Task<ApiResponse<object>> PutAccommodationDescriptorAsyncWithHttpInfo(string id, RalvoBexAccommodationDescriptor accommodationDescriptor, string ifMatch = null);
    }
}
