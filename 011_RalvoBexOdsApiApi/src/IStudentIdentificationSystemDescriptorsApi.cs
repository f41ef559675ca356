/*
 * Declares the client contract for student identification system descriptor records. It offers
 * delete by id, listing deletions, a filtered query, read by id, create and replace. Each appears
 * in sync and async forms, and each of those has a WithHttpInfo twin that wraps the result in
 * ApiResponse. All parameters other than the required id or model are nullable with a null
 * default.
 */
using System;
using System.Collections.Generic;
using RestSharp;

using RalvoBex.OdsApi.Client;
using RalvoBex.OdsApi.Model;

namespace RalvoBex.OdsApi.Api
{
    /// <summary>
    /// Extends IApiAccessor, so implementing classes must also satisfy that contract. A member
    /// added here must be added to every implementer.
    /// </summary>
    public interface IStudentIdentificationSystemDescriptorsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// The id is a required string and ifMatch is optional. The void return carries no response
        /// data; use the WithHttpInfo form for the wrapper.
        /// </summary>
        void DeleteStudentIdentificationSystemDescriptorById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteStudentIdentificationSystemDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Paging and change-version window for deleted records. minChangeVersion and
        /// maxChangeVersion are both long? and adjacent, so a positional swap still compiles.
        /// </summary>
        List<DeletedResource> DeletesStudentIdentificationSystemDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<List<DeletedResource>> DeletesStudentIdentificationSystemDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Seven optional parameters. The filter studentIdentificationSystemDescriptorId is an
        /// int?, while the read-by-id call below takes a string id, so the two identifiers are
        /// distinct values of different types and are not interchangeable.
        /// </summary>
        List<RalvoBexStudentIdentificationSystemDescriptor> GetStudentIdentificationSystemDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? studentIdentificationSystemDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexStudentIdentificationSystemDescriptor>> GetStudentIdentificationSystemDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? studentIdentificationSystemDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Only id is required; ifNoneMatch and snapshotIdentifier default to null.
        /// </summary>
        RalvoBexStudentIdentificationSystemDescriptor GetStudentIdentificationSystemDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexStudentIdentificationSystemDescriptor> GetStudentIdentificationSystemDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create takes the model alone, with no id argument.
        /// </summary>
        void PostStudentIdentificationSystemDescriptor(RalvoBexStudentIdentificationSystemDescriptor studentIdentificationSystemDescriptor);
        ApiResponse<Object> PostStudentIdentificationSystemDescriptorWithHttpInfo(RalvoBexStudentIdentificationSystemDescriptor studentIdentificationSystemDescriptor);
        /// <summary>
        /// Replace takes a separate string id alongside the model, then an optional ifMatch.
        /// </summary>
        void PutStudentIdentificationSystemDescriptor(string id, RalvoBexStudentIdentificationSystemDescriptor studentIdentificationSystemDescriptor, string ifMatch = null);
        ApiResponse<Object> PutStudentIdentificationSystemDescriptorWithHttpInfo(string id, RalvoBexStudentIdentificationSystemDescriptor studentIdentificationSystemDescriptor, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// The async methods pair one for one with the synchronous ones. Void becomes Task and T
        /// becomes Task&lt;T&gt;, with identical parameter lists.
        /// </summary>
        System.Threading.Tasks.Task DeleteStudentIdentificationSystemDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteStudentIdentificationSystemDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<DeletedResource>> DeletesStudentIdentificationSystemDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<DeletedResource>>> DeletesStudentIdentificationSystemDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Keeps the same seven parameters in the same order as the synchronous query, so
        /// positional calls bind the same way in either form.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexStudentIdentificationSystemDescriptor>> GetStudentIdentificationSystemDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? studentIdentificationSystemDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStudentIdentificationSystemDescriptor>>> GetStudentIdentificationSystemDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? studentIdentificationSystemDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexStudentIdentificationSystemDescriptor> GetStudentIdentificationSystemDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexStudentIdentificationSystemDescriptor>> GetStudentIdentificationSystemDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostStudentIdentificationSystemDescriptorAsync(RalvoBexStudentIdentificationSystemDescriptor studentIdentificationSystemDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostStudentIdentificationSystemDescriptorAsyncWithHttpInfo(RalvoBexStudentIdentificationSystemDescriptor studentIdentificationSystemDescriptor);
        System.Threading.Tasks.Task PutStudentIdentificationSystemDescriptorAsync(string id, RalvoBexStudentIdentificationSystemDescriptor studentIdentificationSystemDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutStudentIdentificationSystemDescriptorAsyncWithHttpInfo(string id, RalvoBexStudentIdentificationSystemDescriptor studentIdentificationSystemDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
