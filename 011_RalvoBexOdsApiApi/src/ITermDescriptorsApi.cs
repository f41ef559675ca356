/*
 * Declares a client contract for term descriptor records with six operations. Each operation comes
 * in four forms: synchronous or Task-based, and returning either the bare result or an ApiResponse
 * wrapper around it. Every optional argument defaults to null, and the interface imposes no call
 * order or shared state.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RestSharp;
using RalvoBex.OdsApi.Client;
using RalvoBex.OdsApi.Model;

namespace RalvoBex.OdsApi.Api
{
    /// <summary>
    /// A class implementing this also owes every member of IApiAccessor, in addition to the 24
    /// methods declared here.
    /// </summary>
    public interface ITermDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Where the plain form returns void, its WithHttpInfo partner returns
        /// ApiResponse&lt;Object&gt;, since there is no typed payload to carry.
        /// </summary>
        void DeleteTermDescriptorById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteTermDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Yields DeletedResource entries, not term descriptors. It lacks the totalCount and id
        /// filter of GetTermDescriptors, keeping only paging, the change-version range and
        /// snapshotIdentifier.
        /// </summary>
        List<DeletedResource> DeletesTermDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<List<DeletedResource>> DeletesTermDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Paging arguments are int? but change-version bounds are long?, so a version above
        /// 2,147,483,647 still fits. Null stays distinct from 0, so an omitted offset differs from
        /// an explicit offset of 0.
        /// </summary>
        List<RalvoBexTermDescriptor> GetTermDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? termDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexTermDescriptor>> GetTermDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? termDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Looks up by a string id, while the list call filters by an int? termDescriptorId, so the
        /// two keys are not interchangeable.
        /// </summary>
        RalvoBexTermDescriptor GetTermDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexTermDescriptor> GetTermDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        void PostTermDescriptor (RalvoBexTermDescriptor termDescriptor);
        ApiResponse<Object> PostTermDescriptorWithHttpInfo (RalvoBexTermDescriptor termDescriptor);
        /// <summary>
        /// Unlike Post, which takes only the descriptor, Put names its target by a separate string
        /// id and accepts an optional ifMatch.
        /// </summary>
        void PutTermDescriptor(string id, RalvoBexTermDescriptor termDescriptor, string ifMatch = null);
        ApiResponse<Object> PutTermDescriptorWithHttpInfo (string id, RalvoBexTermDescriptor termDescriptor, string ifMatch = null);
        /// <summary>
        /// Each async member takes the same arguments as its synchronous twin and only wraps the
        /// result in a Task.
        /// </summary>
        System.Threading.Tasks.Task DeleteTermDescriptorByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteTermDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<DeletedResource>> DeletesTermDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<DeletedResource>>> DeletesTermDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<RalvoBexTermDescriptor>> GetTermDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? termDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexTermDescriptor>>> GetTermDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? termDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexTermDescriptor> GetTermDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexTermDescriptor>> GetTermDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostTermDescriptorAsync (RalvoBexTermDescriptor termDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostTermDescriptorAsyncWithHttpInfo (RalvoBexTermDescriptor termDescriptor);
        System.Threading.Tasks.Task PutTermDescriptorAsync (string id, RalvoBexTermDescriptor termDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutTermDescriptorAsyncWithHttpInfo (string id, RalvoBexTermDescriptor termDescriptor, string ifMatch = null);
        }
}
