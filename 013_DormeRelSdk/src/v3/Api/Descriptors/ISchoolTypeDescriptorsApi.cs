/*
 * Sets out what a client for RalvoBexSchoolTypeDescriptor must offer: a delete, a DeletedResource
 * listing, a paged list read, a read by id, a Post and a Put. Each comes in blocking and
 * Task-returning form, and each has a WithHttpInfo twin that returns ApiResponse instead of the
 * bare value. Nothing here holds state or fixes an order of calls.
 */
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v3.Models.Descriptors;
using RestSharp;
using System.Collections.Generic;
using System.Web;

namespace DormeRel.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Only declarations appear here; how null arguments are handled and what ApiResponse carries
    /// are decided by whatever class implements this interface together with IApiAccessor.
    /// </summary>
    public interface ISchoolTypeDescriptorsApi : IApiAccessor
    {
        void DeleteSchoolTypeDescriptorById(string id, string ifMatch = null);
        ApiResponse<object> DeleteSchoolTypeDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        List<DeletedResource> DeletesSchoolTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<List<DeletedResource>> DeletesSchoolTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// The bool? totalCount and int? schoolTypeDescriptorId appear only on the list reads; the
        /// DeletedResource listing takes the other five arguments in the same order.
        /// </summary>
        List<RalvoBexSchoolTypeDescriptor> GetSchoolTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? schoolTypeDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexSchoolTypeDescriptor>> GetSchoolTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? schoolTypeDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes ifNoneMatch where delete and Put take ifMatch; both default to null, so a caller
        /// who omits them makes the same call as one who passes null explicitly.
        /// </summary>
        RalvoBexSchoolTypeDescriptor GetSchoolTypeDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexSchoolTypeDescriptor> GetSchoolTypeDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Post has no id and no ifMatch argument, unlike Put, so the model is its only input; its
        /// WithHttpInfo twin returns ApiResponse&lt;object&gt; in place of void.
        /// </summary>
        void PostSchoolTypeDescriptor(RalvoBexSchoolTypeDescriptor schoolTypeDescriptor);
        ApiResponse<object> PostSchoolTypeDescriptorWithHttpInfo(RalvoBexSchoolTypeDescriptor schoolTypeDescriptor);
        /// <summary>
        /// The id and model are required and come first; a new required parameter would have to be
        /// placed before ifMatch, which is optional.
        /// </summary>
        void PutSchoolTypeDescriptor(string id, RalvoBexSchoolTypeDescriptor schoolTypeDescriptor, string ifMatch = null);
        ApiResponse<object> PutSchoolTypeDescriptorWithHttpInfo(string id, RalvoBexSchoolTypeDescriptor schoolTypeDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task DeleteSchoolTypeDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteSchoolTypeDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<DeletedResource>> DeletesSchoolTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<DeletedResource>>> DeletesSchoolTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Awaiting the Async list read gives the same List&lt;RalvoBexSchoolTypeDescriptor&gt; as
        /// the blocking call, and the parameter lists match, so a caller can switch by adding Async
        /// and await.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexSchoolTypeDescriptor>> GetSchoolTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? schoolTypeDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexSchoolTypeDescriptor>>> GetSchoolTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? schoolTypeDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexSchoolTypeDescriptor> GetSchoolTypeDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexSchoolTypeDescriptor>> GetSchoolTypeDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostSchoolTypeDescriptorAsync(RalvoBexSchoolTypeDescriptor schoolTypeDescriptor);
        System.Threading.Tasks.Task<ApiResponse<object>> PostSchoolTypeDescriptorAsyncWithHttpInfo(RalvoBexSchoolTypeDescriptor schoolTypeDescriptor);
        System.Threading.Tasks.Task PutSchoolTypeDescriptorAsync(string id, RalvoBexSchoolTypeDescriptor schoolTypeDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> PutSchoolTypeDescriptorAsyncWithHttpInfo(string id, RalvoBexSchoolTypeDescriptor schoolTypeDescriptor, string ifMatch = null);
    }
}
