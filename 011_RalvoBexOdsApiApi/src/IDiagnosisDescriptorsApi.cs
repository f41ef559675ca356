/*
 * Lists the operations on diagnosis descriptor resources: delete by id, list deletions, list,
 * fetch by id, Post and Put. Each appears as a synchronous call, a synchronous WithHttpInfo call
 * whose ApiResponse wraps the same payload type, and asynchronous forms of both, all sharing one
 * parameter list per operation. Apart from ids and model bodies, every argument defaults to null.
 */
using System;
using System.Collections.Generic;
using RestSharp;
using RalvoBex.OdsApi.Client;
using RalvoBex.OdsApi.Model;

namespace RalvoBex.OdsApi.Api
{
    /// <summary>
    /// As an IApiAccessor, an implementation carries that interface's members as well as the
    /// diagnosis descriptor operations declared here.
    /// </summary>
    public interface IDiagnosisDescriptorsApi : IApiAccessor
    {
        void DeleteDiagnosisDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// Returns ApiResponse&lt;Object&gt; even though the plain delete returns nothing, so this
        /// is the variant for callers who need to inspect the response.
        /// </summary>
        ApiResponse<Object> DeleteDiagnosisDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Returns DeletedResource entries rather than diagnosis descriptor models; the paging and
        /// change-version arguments match GetDiagnosisDescriptors except that totalCount and the id
        /// filter are absent.
        /// </summary>
        List<DeletedResource> DeletesDiagnosisDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<List<DeletedResource>> DeletesDiagnosisDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// The diagnosisDescriptorId filter is an int, unlike the string id passed to the ById, Put
        /// and Delete members, so the two kinds of id are not interchangeable.
        /// </summary>
        List<RalvoBexDiagnosisDescriptor> GetDiagnosisDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? diagnosisDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexDiagnosisDescriptor>> GetDiagnosisDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? diagnosisDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Only id is required; ifNoneMatch and snapshotIdentifier may be left null.
        /// </summary>
        RalvoBexDiagnosisDescriptor GetDiagnosisDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexDiagnosisDescriptor> GetDiagnosisDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        void PostDiagnosisDescriptor(RalvoBexDiagnosisDescriptor diagnosisDescriptor);
        ApiResponse<Object> PostDiagnosisDescriptorWithHttpInfo(RalvoBexDiagnosisDescriptor diagnosisDescriptor);
        /// <summary>
        /// Requires both the string id and the model, with ifMatch optional; the Post method takes
        /// the model alone.
        /// </summary>
        void PutDiagnosisDescriptor(string id, RalvoBexDiagnosisDescriptor diagnosisDescriptor, string ifMatch = null);
        ApiResponse<Object> PutDiagnosisDescriptorWithHttpInfo(string id, RalvoBexDiagnosisDescriptor diagnosisDescriptor, string ifMatch = null);
        #region Asynchronous Operations
        /// <summary>
        /// From here each asynchronous member returns Task where its synchronous twin returns void,
        /// and Task&lt;T&gt; where it returns T, keeping the same arguments.
        /// </summary>
        System.Threading.Tasks.Task DeleteDiagnosisDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteDiagnosisDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<DeletedResource>> DeletesDiagnosisDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<DeletedResource>>> DeletesDiagnosisDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<RalvoBexDiagnosisDescriptor>> GetDiagnosisDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? diagnosisDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexDiagnosisDescriptor>>> GetDiagnosisDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? diagnosisDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexDiagnosisDescriptor> GetDiagnosisDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexDiagnosisDescriptor>> GetDiagnosisDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostDiagnosisDescriptorAsync(RalvoBexDiagnosisDescriptor diagnosisDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostDiagnosisDescriptorAsyncWithHttpInfo(RalvoBexDiagnosisDescriptor diagnosisDescriptor);
        System.Threading.Tasks.Task PutDiagnosisDescriptorAsync(string id, RalvoBexDiagnosisDescriptor diagnosisDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutDiagnosisDescriptorAsyncWithHttpInfo(string id, RalvoBexDiagnosisDescriptor diagnosisDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
