/*
 * Declares the operations on accreditation status descriptors, typed as
 * TpdmAccreditationStatusDescriptor: deleting by id, listing deletions, querying, fetching by id,
 * creating and replacing. Each operation has a plain form and a WithHttpInfo form that wraps the
 * same result in ApiResponse. The second half of the interface repeats the whole set as
 * Task-returning async methods with identical parameters. The shape matches the other resource
 * interfaces here except for the model type and the one descriptor-specific query filter.
 */
using System;
using System.Threading.Tasks;
using RestSharp;
using RalvoBex.OdsApi.Client;
using System.Collections.Generic;

using RalvoBex.OdsApi.Model;

namespace RalvoBex.OdsApi.Api
{
    public interface IAccreditationStatusDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Deletion needs only the string id; ifMatch is optional and null when omitted.
        /// </summary>
        void DeleteAccreditationStatusDescriptorById (string id, string ifMatch = null);
        ApiResponse<Object> DeleteAccreditationStatusDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Returns DeletedResource records rather than descriptors. Offset and limit page the list,
        /// and minChangeVersion and maxChangeVersion are long? so they can hold values past the int
        /// range.
        /// </summary>
        List<DeletedResource> DeletesAccreditationStatusDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<List<DeletedResource>> DeletesAccreditationStatusDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// The accreditationStatusDescriptorId filter is an int?, while the by-id lookup and delete
        /// take a string id. These are separate identifiers, and one cannot be passed where the
        /// other is expected.
        /// </summary>
        List<TpdmAccreditationStatusDescriptor> GetAccreditationStatusDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? accreditationStatusDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<TpdmAccreditationStatusDescriptor>> GetAccreditationStatusDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? accreditationStatusDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Besides the string id, takes an optional ifNoneMatch and snapshotIdentifier, both null
        /// when left out.
        /// </summary>
        TpdmAccreditationStatusDescriptor GetAccreditationStatusDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<TpdmAccreditationStatusDescriptor> GetAccreditationStatusDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        void PostAccreditationStatusDescriptor (TpdmAccreditationStatusDescriptor accreditationStatusDescriptor);
        ApiResponse<Object> PostAccreditationStatusDescriptorWithHttpInfo (TpdmAccreditationStatusDescriptor accreditationStatusDescriptor);
        /// <summary>
        /// Replacement needs the string id and the descriptor body together, with ifMatch optional;
        /// creation takes only the body.
        /// </summary>
        void PutAccreditationStatusDescriptor (string id, TpdmAccreditationStatusDescriptor accreditationStatusDescriptor, string ifMatch = null);
        ApiResponse<Object> PutAccreditationStatusDescriptorWithHttpInfo (string id, TpdmAccreditationStatusDescriptor accreditationStatusDescriptor, string ifMatch = null);
        /// <summary>
        /// The async methods return Task where the blocking ones return void, and Task&lt;T&gt;
        /// where they return T, keeping the same parameter lists and defaults.
        /// </summary>
        Task DeleteAccreditationStatusDescriptorByIdAsync (string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteAccreditationStatusDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        Task<List<DeletedResource>> DeletesAccreditationStatusDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<DeletedResource>>> DeletesAccreditationStatusDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        Task<List<TpdmAccreditationStatusDescriptor>> GetAccreditationStatusDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? accreditationStatusDescriptorId = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TpdmAccreditationStatusDescriptor>>> GetAccreditationStatusDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? accreditationStatusDescriptorId = null, string snapshotIdentifier = null);
        Task<TpdmAccreditationStatusDescriptor> GetAccreditationStatusDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<TpdmAccreditationStatusDescriptor>> GetAccreditationStatusDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task PostAccreditationStatusDescriptorAsync (TpdmAccreditationStatusDescriptor accreditationStatusDescriptor);
        Task<ApiResponse<Object>> PostAccreditationStatusDescriptorAsyncWithHttpInfo (TpdmAccreditationStatusDescriptor accreditationStatusDescriptor);
        Task PutAccreditationStatusDescriptorAsync (string id, TpdmAccreditationStatusDescriptor accreditationStatusDescriptor, string ifMatch = null);
        Task<ApiResponse<Object>> PutAccreditationStatusDescriptorAsyncWithHttpInfo (string id, TpdmAccreditationStatusDescriptor accreditationStatusDescriptor, string ifMatch = null);
    }
}
