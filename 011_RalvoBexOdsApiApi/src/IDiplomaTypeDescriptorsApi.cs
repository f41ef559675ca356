/*
 * Describes the diploma type descriptor operations a client exposes: delete by id, list deletions,
 * list, fetch by id, Post and Put. Each operation has a payload-returning synchronous member, a
 * WithHttpInfo member returning ApiResponse around the same type, and asynchronous copies of both,
 * all four taking identical arguments. Only ids and model bodies lack null defaults.
 */
using System;
using System.Collections.Generic;
using RestSharp;
using RalvoBex.OdsApi.Client;
using RalvoBex.OdsApi.Model;

namespace RalvoBex.OdsApi.Api
{
    /// <summary>
    /// Because it extends IApiAccessor, an implementation of this interface can be used wherever
    /// that contract is expected.
    /// </summary>
    public interface IDiplomaTypeDescriptorsApi : IApiAccessor
    {
        void DeleteDiplomaTypeDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// The ApiResponse&lt;Object&gt; return gives the delete call a result to inspect, which
        /// the void form above lacks.
        /// </summary>
        ApiResponse<Object> DeleteDiplomaTypeDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Paging uses nullable int offset and limit, and the change version window uses nullable
        /// longs; leaving all of them null is allowed by the signature.
        /// </summary>
        List<DeletedResource> DeletesDiplomaTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<List<DeletedResource>> DeletesDiplomaTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Its optional diplomaTypeDescriptorId is an int and sits between totalCount and
        /// snapshotIdentifier; the by-id members instead take a string id, so the two identifiers
        /// are distinct.
        /// </summary>
        List<RalvoBexDiplomaTypeDescriptor> GetDiplomaTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? diplomaTypeDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexDiplomaTypeDescriptor>> GetDiplomaTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? diplomaTypeDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns a single RalvoBexDiplomaTypeDescriptor instead of a list, and only the string id
        /// must be given.
        /// </summary>
        RalvoBexDiplomaTypeDescriptor GetDiplomaTypeDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexDiplomaTypeDescriptor> GetDiplomaTypeDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        void PostDiplomaTypeDescriptor(RalvoBexDiplomaTypeDescriptor diplomaTypeDescriptor);
        ApiResponse<Object> PostDiplomaTypeDescriptorWithHttpInfo(RalvoBexDiplomaTypeDescriptor diplomaTypeDescriptor);
        /// <summary>
        /// Unlike the Post member, this needs the string id alongside the model; ifMatch may stay
        /// null.
        /// </summary>
        void PutDiplomaTypeDescriptor(string id, RalvoBexDiplomaTypeDescriptor diplomaTypeDescriptor, string ifMatch = null);
        ApiResponse<Object> PutDiplomaTypeDescriptorWithHttpInfo(string id, RalvoBexDiplomaTypeDescriptor diplomaTypeDescriptor, string ifMatch = null);
        #region Asynchronous Operations
        /// <summary>
        /// The asynchronous members match the synchronous ones name for name with an Async suffix
        /// placed before any WithHttpInfo, returning Task in place of void and Task&lt;T&gt; in
        /// place of T.
        /// </summary>
        System.Threading.Tasks.Task DeleteDiplomaTypeDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteDiplomaTypeDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<DeletedResource>> DeletesDiplomaTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<DeletedResource>>> DeletesDiplomaTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<RalvoBexDiplomaTypeDescriptor>> GetDiplomaTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? diplomaTypeDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexDiplomaTypeDescriptor>>> GetDiplomaTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? diplomaTypeDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexDiplomaTypeDescriptor> GetDiplomaTypeDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexDiplomaTypeDescriptor>> GetDiplomaTypeDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostDiplomaTypeDescriptorAsync(RalvoBexDiplomaTypeDescriptor diplomaTypeDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostDiplomaTypeDescriptorAsyncWithHttpInfo(RalvoBexDiplomaTypeDescriptor diplomaTypeDescriptor);
        System.Threading.Tasks.Task PutDiplomaTypeDescriptorAsync(string id, RalvoBexDiplomaTypeDescriptor diplomaTypeDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutDiplomaTypeDescriptorAsyncWithHttpInfo(string id, RalvoBexDiplomaTypeDescriptor diplomaTypeDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
