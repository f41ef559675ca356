/*
 * Declares the client contract for the enrollment type code list: list and by-id reads, create,
 * replace, delete and a deleted-items query, each in a synchronous and a Task-returning form. Each
 * operation has a plain member and a WithHttpInfo member returning ApiResponse around the same
 * payload. ApiResponse<Object> stands in where the plain member is void.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using RestSharp;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v3.Models.Descriptors;

namespace DormeRel.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Contract for the enrollment type code list. Its model type is WiEnrollmentTypeDescriptor,
    /// not a RalvoBex-prefixed type as in the other descriptor APIs, so code shared across these
    /// APIs cannot assume one naming scheme. Implementers must also satisfy IApiAccessor.
    /// </summary>
    public interface IEnrollmentTypeDescriptorsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Of the delete's two arguments only id is required; ifMatch may be omitted.
        /// </summary>
        void DeleteEnrollmentTypeDescriptorById (string id, string ifMatch = null);
        ApiResponse<Object> DeleteEnrollmentTypeDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// The deleted-items query returns DeletedResource, the same type the other descriptor
        /// contracts use, not WiEnrollmentTypeDescriptor.
        /// </summary>
        System.Collections.Generic.List<DeletedResource> DeletesEnrollmentTypeDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<System.Collections.Generic.List<DeletedResource>> DeletesEnrollmentTypeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Seven optional arguments: if offset 0 and limit 25 are the only ones set, the remaining
        /// five still reach the implementation as null.
        /// </summary>
        System.Collections.Generic.List<WiEnrollmentTypeDescriptor> GetEnrollmentTypeDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? enrollmentTypeDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<System.Collections.Generic.List<WiEnrollmentTypeDescriptor>> GetEnrollmentTypeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? enrollmentTypeDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// The reads take ifNoneMatch, while delete and replace take ifMatch; create takes neither.
        /// </summary>
        WiEnrollmentTypeDescriptor GetEnrollmentTypeDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<WiEnrollmentTypeDescriptor> GetEnrollmentTypeDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Only the model is passed; the plain form returns nothing, so the response is visible
        /// only through PostEnrollmentTypeDescriptorWithHttpInfo.
        /// </summary>
        void PostEnrollmentTypeDescriptor (WiEnrollmentTypeDescriptor enrollmentTypeDescriptor);
        ApiResponse<Object> PostEnrollmentTypeDescriptorWithHttpInfo (WiEnrollmentTypeDescriptor enrollmentTypeDescriptor);
        /// <summary>
        /// Replace requires both the string id and the model, with ifMatch last and optional, the
        /// same order as its async form.
        /// </summary>
        void PutEnrollmentTypeDescriptor (string id, WiEnrollmentTypeDescriptor enrollmentTypeDescriptor, string ifMatch = null);
        ApiResponse<Object> PutEnrollmentTypeDescriptorWithHttpInfo (string id, WiEnrollmentTypeDescriptor enrollmentTypeDescriptor, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// The async members repeat the synchronous parameter lists unchanged, so each synchronous
        /// call has an awaitable counterpart with the same name plus Async.
        /// </summary>
        System.Threading.Tasks.Task DeleteEnrollmentTypeDescriptorByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteEnrollmentTypeDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<DeletedResource>> DeletesEnrollmentTypeDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<DeletedResource>>> DeletesEnrollmentTypeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Awaiting this yields List&lt;WiEnrollmentTypeDescriptor&gt; directly; the next member
        /// adds the ApiResponse layer around the same list.
        /// </summary>
        System.Threading.Tasks.Task<System.Collections.Generic.List<WiEnrollmentTypeDescriptor>> GetEnrollmentTypeDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? enrollmentTypeDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<WiEnrollmentTypeDescriptor>>> GetEnrollmentTypeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? enrollmentTypeDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Async single-item read with the same three arguments as
        /// GetEnrollmentTypeDescriptorsById.
        /// </summary>
        System.Threading.Tasks.Task<WiEnrollmentTypeDescriptor> GetEnrollmentTypeDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<WiEnrollmentTypeDescriptor>> GetEnrollmentTypeDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostEnrollmentTypeDescriptorAsync (WiEnrollmentTypeDescriptor enrollmentTypeDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostEnrollmentTypeDescriptorAsyncWithHttpInfo (WiEnrollmentTypeDescriptor enrollmentTypeDescriptor);
        /// <summary>
        /// Non-generic Task: awaiting it gives completion only; use the WithHttpInfo form below to
        /// obtain the ApiResponse.
        /// </summary>
        System.Threading.Tasks.Task PutEnrollmentTypeDescriptorAsync (string id, WiEnrollmentTypeDescriptor enrollmentTypeDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutEnrollmentTypeDescriptorAsyncWithHttpInfo (string id, WiEnrollmentTypeDescriptor enrollmentTypeDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
