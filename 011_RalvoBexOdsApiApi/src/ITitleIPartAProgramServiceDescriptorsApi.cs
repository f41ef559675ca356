/*
 * Declares the client contract for Title I Part A program service descriptor records. It mirrors
 * the other descriptor interfaces member for member, changing only the model type and the
 * id-filter name. Six operations appear, each as sync and async, and each of those as a plain call
 * and a WithHttpInfo call that wraps its result in ApiResponse. Read operations return a single
 * RalvoBexTitleIPartAProgramServiceDescriptor, a list of them, or a list of DeletedResource.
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
    /// Implementing classes must also satisfy IApiAccessor; the 24 members here are everything this
    /// interface adds on top of it.
    /// </summary>
    public interface ITitleIPartAProgramServiceDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Deleting by id gives no result in the plain form; the WithHttpInfo form is the one to
        /// call when the caller needs the ApiResponse.
        /// </summary>
        void DeleteTitleIPartAProgramServiceDescriptorById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteTitleIPartAProgramServiceDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Paging through deletions uses offset and limit as int? and a change-version window as
        /// long?. For example, minChangeVersion 100 with maxChangeVersion omitted passes null for
        /// the upper bound, not 0.
        /// </summary>
        List<DeletedResource> DeletesTitleIPartAProgramServiceDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<List<DeletedResource>> DeletesTitleIPartAProgramServiceDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Carries two more optional filters than the deletions list: totalCount and
        /// titleIPartAProgramServiceDescriptorId. The latter is an int?, unlike the string id used
        /// by single-record calls.
        /// </summary>
        List<RalvoBexTitleIPartAProgramServiceDescriptor> GetTitleIPartAProgramServiceDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? titleIPartAProgramServiceDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexTitleIPartAProgramServiceDescriptor>> GetTitleIPartAProgramServiceDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? titleIPartAProgramServiceDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Both ifNoneMatch and snapshotIdentifier default to null, so calling this with only an id
        /// compiles.
        /// </summary>
        RalvoBexTitleIPartAProgramServiceDescriptor GetTitleIPartAProgramServiceDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexTitleIPartAProgramServiceDescriptor> GetTitleIPartAProgramServiceDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Post and Put return nothing in their plain forms; their WithHttpInfo partners return
        /// ApiResponse&lt;Object&gt;.
        /// </summary>
        void PostTitleIPartAProgramServiceDescriptor (RalvoBexTitleIPartAProgramServiceDescriptor titleIPartAProgramServiceDescriptor);
        ApiResponse<Object> PostTitleIPartAProgramServiceDescriptorWithHttpInfo (RalvoBexTitleIPartAProgramServiceDescriptor titleIPartAProgramServiceDescriptor);
        /// <summary>
        /// The string id comes before the model and ifMatch comes last, the same order the async
        /// Put uses further down.
        /// </summary>
        void PutTitleIPartAProgramServiceDescriptor(string id, RalvoBexTitleIPartAProgramServiceDescriptor titleIPartAProgramServiceDescriptor, string ifMatch = null);
        ApiResponse<Object> PutTitleIPartAProgramServiceDescriptorWithHttpInfo (string id, RalvoBexTitleIPartAProgramServiceDescriptor titleIPartAProgramServiceDescriptor, string ifMatch = null);
        /// <summary>
        /// From here on, each member is the Task-based counterpart of one above, with the same
        /// parameter list and defaults.
        /// </summary>
        System.Threading.Tasks.Task DeleteTitleIPartAProgramServiceDescriptorByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteTitleIPartAProgramServiceDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<DeletedResource>> DeletesTitleIPartAProgramServiceDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<DeletedResource>>> DeletesTitleIPartAProgramServiceDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<RalvoBexTitleIPartAProgramServiceDescriptor>> GetTitleIPartAProgramServiceDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? titleIPartAProgramServiceDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexTitleIPartAProgramServiceDescriptor>>> GetTitleIPartAProgramServiceDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? titleIPartAProgramServiceDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexTitleIPartAProgramServiceDescriptor> GetTitleIPartAProgramServiceDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexTitleIPartAProgramServiceDescriptor>> GetTitleIPartAProgramServiceDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostTitleIPartAProgramServiceDescriptorAsync (RalvoBexTitleIPartAProgramServiceDescriptor titleIPartAProgramServiceDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostTitleIPartAProgramServiceDescriptorAsyncWithHttpInfo (RalvoBexTitleIPartAProgramServiceDescriptor titleIPartAProgramServiceDescriptor);
        System.Threading.Tasks.Task PutTitleIPartAProgramServiceDescriptorAsync (string id, RalvoBexTitleIPartAProgramServiceDescriptor titleIPartAProgramServiceDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutTitleIPartAProgramServiceDescriptorAsyncWithHttpInfo (string id, RalvoBexTitleIPartAProgramServiceDescriptor titleIPartAProgramServiceDescriptor, string ifMatch = null);
        }
}
