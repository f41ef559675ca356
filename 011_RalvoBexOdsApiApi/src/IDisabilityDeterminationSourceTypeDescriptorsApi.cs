/*
 * Declares the client contract for another descriptor resource through the six operations shared
 * by its sibling interfaces: delete by id, list deletions, list, get by id, create and update.
 * Each operation has a plain version and a WithHttpInfo version. They take the same arguments, and
 * the WithHttpInfo version returns ApiResponse wrapping what the plain version returns, or Object
 * for the void writes. An Async region repeats all twelve synchronous methods, returning Task or
 * Task<T>.
 */
using System;
using System.Collections.Generic;
using RalvoBex.OdsApi.Client;
using RalvoBex.OdsApi.Model;

namespace RalvoBex.OdsApi.Api
{
    /// <summary>
    /// Adds twelve synchronous and twelve asynchronous members on top of IApiAccessor.
    /// </summary>
    public interface IDisabilityDeterminationSourceTypeDescriptorsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Deleting one resource needs only its string id; ifMatch is optional.
        /// </summary>
        void DeleteDisabilityDeterminationSourceTypeDescriptorById (string id, string ifMatch = null);
        /// <summary>
        /// Returns ApiResponse&lt;Object&gt; where the plain delete returns void, keeping the twin
        /// pattern even when there is no payload type.
        /// </summary>
        ApiResponse<Object> DeleteDisabilityDeterminationSourceTypeDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Five optional parameters, a subset of the list call's seven: totalCount and
        /// disabilityDeterminationSourceTypeDescriptorId are absent. The element type is
        /// DeletedResource, not the descriptor model.
        /// </summary>
        List<DeletedResource> DeletesDisabilityDeterminationSourceTypeDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<List<DeletedResource>> DeletesDisabilityDeterminationSourceTypeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// The list call's disabilityDeterminationSourceTypeDescriptorId filter is int?, whereas
        /// the by-id operations take a string id. A caller holding one kind of identifier cannot
        /// pass it where the other is expected without conversion.
        /// </summary>
        List<RalvoBexDisabilityDeterminationSourceTypeDescriptor> GetDisabilityDeterminationSourceTypeDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? disabilityDeterminationSourceTypeDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexDisabilityDeterminationSourceTypeDescriptor>> GetDisabilityDeterminationSourceTypeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? disabilityDeterminationSourceTypeDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// snapshotIdentifier appears here and on both list calls, but not on delete, create or
        /// update.
        /// </summary>
        RalvoBexDisabilityDeterminationSourceTypeDescriptor GetDisabilityDeterminationSourceTypeDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexDisabilityDeterminationSourceTypeDescriptor> GetDisabilityDeterminationSourceTypeDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// No id and no optional argument: the model is the sole parameter.
        /// </summary>
        void PostDisabilityDeterminationSourceTypeDescriptor (RalvoBexDisabilityDeterminationSourceTypeDescriptor disabilityDeterminationSourceTypeDescriptor);
        ApiResponse<Object> PostDisabilityDeterminationSourceTypeDescriptorWithHttpInfo (RalvoBexDisabilityDeterminationSourceTypeDescriptor disabilityDeterminationSourceTypeDescriptor);
        /// <summary>
        /// Parameter order is id, model, then the optional ifMatch. Because ifMatch has a default
        /// it must stay last.
        /// </summary>
        void PutDisabilityDeterminationSourceTypeDescriptor (string id, RalvoBexDisabilityDeterminationSourceTypeDescriptor disabilityDeterminationSourceTypeDescriptor, string ifMatch = null);
        ApiResponse<Object> PutDisabilityDeterminationSourceTypeDescriptorWithHttpInfo (string id, RalvoBexDisabilityDeterminationSourceTypeDescriptor disabilityDeterminationSourceTypeDescriptor, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// From here each synchronous method reappears with an Async suffix and identical
        /// parameters.
        /// </summary>
        System.Threading.Tasks.Task DeleteDisabilityDeterminationSourceTypeDescriptorByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteDisabilityDeterminationSourceTypeDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Task&lt;List&lt;DeletedResource&gt;&gt; mirrors the synchronous deletions list.
        /// </summary>
        System.Threading.Tasks.Task<List<DeletedResource>> DeletesDisabilityDeterminationSourceTypeDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<DeletedResource>>> DeletesDisabilityDeterminationSourceTypeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Same seven optional filters as the synchronous list call.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexDisabilityDeterminationSourceTypeDescriptor>> GetDisabilityDeterminationSourceTypeDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? disabilityDeterminationSourceTypeDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexDisabilityDeterminationSourceTypeDescriptor>>> GetDisabilityDeterminationSourceTypeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? disabilityDeterminationSourceTypeDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexDisabilityDeterminationSourceTypeDescriptor> GetDisabilityDeterminationSourceTypeDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexDisabilityDeterminationSourceTypeDescriptor>> GetDisabilityDeterminationSourceTypeDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns a plain Task, matching the void synchronous create.
        /// </summary>
        System.Threading.Tasks.Task PostDisabilityDeterminationSourceTypeDescriptorAsync (RalvoBexDisabilityDeterminationSourceTypeDescriptor disabilityDeterminationSourceTypeDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostDisabilityDeterminationSourceTypeDescriptorAsyncWithHttpInfo (RalvoBexDisabilityDeterminationSourceTypeDescriptor disabilityDeterminationSourceTypeDescriptor);
        System.Threading.Tasks.Task PutDisabilityDeterminationSourceTypeDescriptorAsync (string id, RalvoBexDisabilityDeterminationSourceTypeDescriptor disabilityDeterminationSourceTypeDescriptor, string ifMatch = null);
        /// <summary>
        /// The Async-then-WithHttpInfo ordering in the name matches every other async twin in this
        /// interface.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutDisabilityDeterminationSourceTypeDescriptorAsyncWithHttpInfo (string id, RalvoBexDisabilityDeterminationSourceTypeDescriptor disabilityDeterminationSourceTypeDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
