/*
 * Defines the contract for diploma level descriptor resources as six operations, delete by id,
 * list deletions, list, fetch by id, Post and Put, each declared four times: plain synchronous,
 * synchronous with an ApiResponse wrapper, and both again as Tasks. Within one operation the
 * parameter lists and null defaults are the same across all four forms, so callers pick a form
 * purely by the return they need.
 */
using System;
using System.Collections.Generic;
using RestSharp;
using RalvoBex.OdsApi.Client;
using RalvoBex.OdsApi.Model;

namespace RalvoBex.OdsApi.Api
{
    /// <summary>
    /// Builds on IApiAccessor, so implementers supply those members alongside the ones below.
    /// </summary>
    public interface IDiplomaLevelDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Takes the string id of one descriptor plus an optional ifMatch; nothing is returned, so
        /// status and headers are reachable only through the WithHttpInfo variant.
        /// </summary>
        void DeleteDiplomaLevelDescriptorById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteDiplomaLevelDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// With offset, limit, change-version bounds and snapshotIdentifier all defaulting to null,
        /// this can be called with no arguments; the result is a list of DeletedResource, not
        /// descriptor models.
        /// </summary>
        List<DeletedResource> DeletesDiplomaLevelDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<List<DeletedResource>> DeletesDiplomaLevelDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Differs from the deletions listing by two extra optional arguments, totalCount and an
        /// int diplomaLevelDescriptorId, placed before snapshotIdentifier, so positional callers
        /// must count carefully.
        /// </summary>
        List<RalvoBexDiplomaLevelDescriptor> GetDiplomaLevelDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? diplomaLevelDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexDiplomaLevelDescriptor>> GetDiplomaLevelDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? diplomaLevelDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// The string id is the only required argument; this id type differs from the int filter on
        /// the list method.
        /// </summary>
        RalvoBexDiplomaLevelDescriptor GetDiplomaLevelDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexDiplomaLevelDescriptor> GetDiplomaLevelDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes only the model, whereas PutDiplomaLevelDescriptor takes a string id in addition to
        /// the model and an optional ifMatch.
        /// </summary>
        void PostDiplomaLevelDescriptor(RalvoBexDiplomaLevelDescriptor diplomaLevelDescriptor);
        ApiResponse<Object> PostDiplomaLevelDescriptorWithHttpInfo(RalvoBexDiplomaLevelDescriptor diplomaLevelDescriptor);
        void PutDiplomaLevelDescriptor(string id, RalvoBexDiplomaLevelDescriptor diplomaLevelDescriptor, string ifMatch = null);
        ApiResponse<Object> PutDiplomaLevelDescriptorWithHttpInfo(string id, RalvoBexDiplomaLevelDescriptor diplomaLevelDescriptor, string ifMatch = null);
        #region Asynchronous Operations
        /// <summary>
        /// Asynchronous forms keep the synchronous parameter lists unchanged and swap void for Task
        /// and T for Task&lt;T&gt;.
        /// </summary>
        System.Threading.Tasks.Task DeleteDiplomaLevelDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteDiplomaLevelDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<DeletedResource>> DeletesDiplomaLevelDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<DeletedResource>>> DeletesDiplomaLevelDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<RalvoBexDiplomaLevelDescriptor>> GetDiplomaLevelDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? diplomaLevelDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexDiplomaLevelDescriptor>>> GetDiplomaLevelDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? diplomaLevelDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexDiplomaLevelDescriptor> GetDiplomaLevelDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexDiplomaLevelDescriptor>> GetDiplomaLevelDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostDiplomaLevelDescriptorAsync(RalvoBexDiplomaLevelDescriptor diplomaLevelDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostDiplomaLevelDescriptorAsyncWithHttpInfo(RalvoBexDiplomaLevelDescriptor diplomaLevelDescriptor);
        System.Threading.Tasks.Task PutDiplomaLevelDescriptorAsync(string id, RalvoBexDiplomaLevelDescriptor diplomaLevelDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutDiplomaLevelDescriptorAsyncWithHttpInfo(string id, RalvoBexDiplomaLevelDescriptor diplomaLevelDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
