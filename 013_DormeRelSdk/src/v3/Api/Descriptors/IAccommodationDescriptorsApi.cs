/*
 * Declares the client-side operations for accommodation descriptors: removal by id with an
 * optional ifMatch, a query that returns DeletedResource entries, a paged list, and a fetch by id
 * with optional ifNoneMatch and snapshotIdentifier. It also declares creation and replacement by
 * id. Each blocking method has a Task-returning twin with identical parameters, and the
 * WithHttpInfo members use Object as the payload type wherever the plain form returns void. The
 * contract keeps no state of its own.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v3.Models.Descriptors;

namespace DormeRel.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Contract for the accommodation code list, typed to RalvoBexAccommodationDescriptor. It has the
    /// same operation set as the other code list contracts, with blocking and Task-based forms that
    /// each have a plain and a WithHttpInfo variant.
    /// </summary>
    public interface IAccommodationDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Only id is required; ifMatch defaults to null and may be omitted, or passed either
        /// positionally or by name.
        /// </summary>
        void DeleteAccommodationDescriptorById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteAccommodationDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// The change-version bounds are long? while offset and limit are int?. An int value passed
        /// for a version widens implicitly, but a long passed for offset or limit does not compile.
        /// </summary>
        List<DeletedResource> DeletesAccommodationDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<List<DeletedResource>> DeletesAccommodationDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// A call such as GetAccommodationDescriptors(totalCount: true) sets that flag alone and
        /// leaves the other six arguments null. Positional calls must follow the order offset,
        /// limit, minChangeVersion, maxChangeVersion, totalCount, accommodationDescriptorId,
        /// snapshotIdentifier.
        /// </summary>
        List<RalvoBexAccommodationDescriptor> GetAccommodationDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? accommodationDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexAccommodationDescriptor>> GetAccommodationDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? accommodationDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns a single RalvoBexAccommodationDescriptor addressed by a string id, unlike the
        /// int? accommodationDescriptorId filter of the list call.
        /// </summary>
        RalvoBexAccommodationDescriptor GetAccommodationDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexAccommodationDescriptor> GetAccommodationDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create takes the model alone with no id or precondition argument, and its blocking form
        /// hands nothing back to the caller.
        /// </summary>
        void PostAccommodationDescriptor(RalvoBexAccommodationDescriptor accommodationDescriptor);
        ApiResponse<Object> PostAccommodationDescriptorWithHttpInfo(RalvoBexAccommodationDescriptor accommodationDescriptor);
        /// <summary>
        /// Update requires both the id and the model, and both come before the optional ifMatch, so
        /// ifMatch can only be passed third or by name.
        /// </summary>
        void PutAccommodationDescriptor(string id, RalvoBexAccommodationDescriptor accommodationDescriptor, string ifMatch = null);
        ApiResponse<Object> PutAccommodationDescriptorWithHttpInfo(string id, RalvoBexAccommodationDescriptor accommodationDescriptor, string ifMatch = null);
        Task DeleteAccommodationDescriptorByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteAccommodationDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<DeletedResource>> DeletesAccommodationDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<DeletedResource>>> DeletesAccommodationDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// The Task form keeps the blocking parameters in the same order and with the same null
        /// defaults, so converting a caller to await changes only the method name.
        /// </summary>
        Task<List<RalvoBexAccommodationDescriptor>> GetAccommodationDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? accommodationDescriptorId = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexAccommodationDescriptor>>> GetAccommodationDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? accommodationDescriptorId = null, string snapshotIdentifier = null);
        Task<RalvoBexAccommodationDescriptor> GetAccommodationDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexAccommodationDescriptor>> GetAccommodationDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// The async create still takes just the model; the plain Task carries no result.
        /// </summary>
        Task PostAccommodationDescriptorAsync(RalvoBexAccommodationDescriptor accommodationDescriptor);
        Task<ApiResponse<Object>> PostAccommodationDescriptorAsyncWithHttpInfo(RalvoBexAccommodationDescriptor accommodationDescriptor);
        Task PutAccommodationDescriptorAsync(string id, RalvoBexAccommodationDescriptor accommodationDescriptor, string ifMatch = null);
        Task<ApiResponse<Object>> PutAccommodationDescriptorAsyncWithHttpInfo(string id, RalvoBexAccommodationDescriptor accommodationDescriptor, string ifMatch = null);
    }
}
