/*
 * Declares the contract for additional credit type descriptor records in the same 24-member layout
 * as the other descriptor interfaces here: delete by id, a listing of deleted records, a filtered
 * listing, a read by id, create and update. Each operation is offered synchronously and as a Task,
 * and either returns the payload directly or wraps it in ApiResponse. Only the model type
 * RalvoBexAdditionalCreditTypeDescriptor and the name of the list filter set it apart.
 */
using System.Collections.Generic;
using RestSharp;
using Polly;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v3.Models.Descriptors;

namespace DormeRel.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// An interface member added without a body must then be implemented by every class that
    /// implements this one; keeping the four-shape pattern means adding four members per new
    /// operation.
    /// </summary>
    public interface IAdditionalCreditTypeDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// The plain delete returns nothing, so a caller who needs the response details has to use
        /// the WithHttpInfo form below, whose result is ApiResponse&lt;object&gt; because there is
        /// no typed payload.
        /// </summary>
        void DeleteAdditionalCreditTypeDescriptorById (string id, string ifMatch = null);
        ApiResponse<object> DeleteAdditionalCreditTypeDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// The deletion listing carries paging (offset, limit), a change-version window and
        /// snapshotIdentifier, all nullable and defaulting to null, but no totalCount and no
        /// descriptor-id filter.
        /// </summary>
        List<DeletedResource> DeletesAdditionalCreditTypeDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<List<DeletedResource>> DeletesAdditionalCreditTypeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// totalCount is bool?, giving three distinct inputs: null when omitted, true and false;
        /// the additionalCreditTypeDescriptorId filter is an int?, unlike the string id taken by
        /// the by-id calls.
        /// </summary>
        List<RalvoBexAdditionalCreditTypeDescriptor> GetAdditionalCreditTypeDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? additionalCreditTypeDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexAdditionalCreditTypeDescriptor>> GetAdditionalCreditTypeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? additionalCreditTypeDescriptorId = null, string snapshotIdentifier = null);
        RalvoBexAdditionalCreditTypeDescriptor GetAdditionalCreditTypeDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexAdditionalCreditTypeDescriptor> GetAdditionalCreditTypeDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create takes only the model and returns nothing in its plain form; update below takes
        /// the id as a separate argument before the model.
        /// </summary>
        void PostAdditionalCreditTypeDescriptor (RalvoBexAdditionalCreditTypeDescriptor additionalCreditTypeDescriptor);
        ApiResponse<object> PostAdditionalCreditTypeDescriptorWithHttpInfo (RalvoBexAdditionalCreditTypeDescriptor additionalCreditTypeDescriptor);
        void PutAdditionalCreditTypeDescriptor (string id, RalvoBexAdditionalCreditTypeDescriptor additionalCreditTypeDescriptor, string ifMatch = null);
        ApiResponse<object> PutAdditionalCreditTypeDescriptorWithHttpInfo (string id, RalvoBexAdditionalCreditTypeDescriptor additionalCreditTypeDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task DeleteAdditionalCreditTypeDescriptorByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteAdditionalCreditTypeDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<DeletedResource>> DeletesAdditionalCreditTypeDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<DeletedResource>>> DeletesAdditionalCreditTypeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Awaiting this Task yields the same List&lt;RalvoBexAdditionalCreditTypeDescriptor&gt;
        /// the synchronous listing returns directly, from the same seven optional arguments.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexAdditionalCreditTypeDescriptor>> GetAdditionalCreditTypeDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? additionalCreditTypeDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexAdditionalCreditTypeDescriptor>>> GetAdditionalCreditTypeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? additionalCreditTypeDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexAdditionalCreditTypeDescriptor> GetAdditionalCreditTypeDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexAdditionalCreditTypeDescriptor>> GetAdditionalCreditTypeDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostAdditionalCreditTypeDescriptorAsync (RalvoBexAdditionalCreditTypeDescriptor additionalCreditTypeDescriptor);
        System.Threading.Tasks.Task<ApiResponse<object>> PostAdditionalCreditTypeDescriptorAsyncWithHttpInfo (RalvoBexAdditionalCreditTypeDescriptor additionalCreditTypeDescriptor);
        System.Threading.Tasks.Task PutAdditionalCreditTypeDescriptorAsync (string id, RalvoBexAdditionalCreditTypeDescriptor additionalCreditTypeDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> PutAdditionalCreditTypeDescriptorAsyncWithHttpInfo (string id, RalvoBexAdditionalCreditTypeDescriptor additionalCreditTypeDescriptor, string ifMatch = null);
    }
}
