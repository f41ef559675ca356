/*
 * Declares the contract for address type descriptor records: delete by id, a listing of deleted
 * records, a paged listing with an addressTypeDescriptorId filter, a read by id, create and
 * update. Each operation appears four times, synchronous or Task-based and with or without an
 * ApiResponse wrapper, giving 24 members whose four shapes for one operation differ only in return
 * type.
 */
using System.Collections.Generic;
using RestSharp;
using Polly;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v3.Models.Descriptors;

namespace DormeRel.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// The interface adds nothing of its own beyond these members; implementers also take on
    /// whatever IApiAccessor requires.
    /// </summary>
    public interface IAddressTypeDescriptorsApi : IApiAccessor
    {
        void DeleteAddressTypeDescriptorById (string id, string ifMatch = null);
        ApiResponse<object> DeleteAddressTypeDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Returns DeletedResource items rather than address type models, the same element type
        /// every deletion listing in these interfaces uses.
        /// </summary>
        List<DeletedResource> DeletesAddressTypeDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<List<DeletedResource>> DeletesAddressTypeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Every argument is optional, so GetAddressTypeDescriptors() with none is a valid call and
        /// passes null for all seven.
        /// </summary>
        List<RalvoBexAddressTypeDescriptor> GetAddressTypeDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? addressTypeDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexAddressTypeDescriptor>> GetAddressTypeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? addressTypeDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Reads take ifNoneMatch, while delete and update take ifMatch; because both trailing
        /// parameters are optional strings, a caller supplying snapshotIdentifier positionally must
        /// also supply ifNoneMatch before it.
        /// </summary>
        RalvoBexAddressTypeDescriptor GetAddressTypeDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexAddressTypeDescriptor> GetAddressTypeDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        void PostAddressTypeDescriptor (RalvoBexAddressTypeDescriptor addressTypeDescriptor);
        ApiResponse<object> PostAddressTypeDescriptorWithHttpInfo (RalvoBexAddressTypeDescriptor addressTypeDescriptor);
        /// <summary>
        /// id and ifMatch are both strings, separated only by the model argument, so named
        /// arguments keep one from being passed in the other's place.
        /// </summary>
        void PutAddressTypeDescriptor (string id, RalvoBexAddressTypeDescriptor addressTypeDescriptor, string ifMatch = null);
        ApiResponse<object> PutAddressTypeDescriptorWithHttpInfo (string id, RalvoBexAddressTypeDescriptor addressTypeDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task DeleteAddressTypeDescriptorByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteAddressTypeDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<DeletedResource>> DeletesAddressTypeDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<DeletedResource>>> DeletesAddressTypeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Only the return type differs from GetAddressTypeDescriptors: the Task completes with the
        /// list instead of returning it, and the WithHttpInfo form beneath wraps it in ApiResponse
        /// first.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexAddressTypeDescriptor>> GetAddressTypeDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? addressTypeDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexAddressTypeDescriptor>>> GetAddressTypeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? addressTypeDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexAddressTypeDescriptor> GetAddressTypeDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexAddressTypeDescriptor>> GetAddressTypeDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostAddressTypeDescriptorAsync (RalvoBexAddressTypeDescriptor addressTypeDescriptor);
        System.Threading.Tasks.Task<ApiResponse<object>> PostAddressTypeDescriptorAsyncWithHttpInfo (RalvoBexAddressTypeDescriptor addressTypeDescriptor);
        System.Threading.Tasks.Task PutAddressTypeDescriptorAsync (string id, RalvoBexAddressTypeDescriptor addressTypeDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> PutAddressTypeDescriptorAsyncWithHttpInfo (string id, RalvoBexAddressTypeDescriptor addressTypeDescriptor, string ifMatch = null);
    }
}
