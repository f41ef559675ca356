/*
 * Declares the client contract for Title I Part A school designation descriptor records. Six
 * operations (delete by id, list deletions, list, get by id, create, replace) each come in four
 * forms: synchronous or Task-based, crossed with plain or WithHttpInfo. A WithHttpInfo form
 * returns ApiResponse<T> around the plain form's result, or ApiResponse<Object> when the plain
 * form is void. The interface holds no state, and every parameter after the required ones is
 * optional with a null default.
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
    /// Inherits IApiAccessor, so any implementation carries that contract as well as these 24
    /// methods.
    /// </summary>
    public interface ITitleIPartASchoolDesignationDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// The id is a string and must be given; ifMatch is the only optional extra for deletion.
        /// </summary>
        void DeleteTitleIPartASchoolDesignationDescriptorById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteTitleIPartASchoolDesignationDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Returns List&lt;DeletedResource&gt;, so deletions come back as DeletedResource entries
        /// rather than as school designation descriptors.
        /// </summary>
        List<DeletedResource> DeletesTitleIPartASchoolDesignationDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<List<DeletedResource>> DeletesTitleIPartASchoolDesignationDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Every filter is nullable, so a call with no arguments is valid. totalCount as bool? can
        /// be true, false or null. The int? id filter differs in type from the string id of the
        /// by-id calls.
        /// </summary>
        List<RalvoBexTitleIPartASchoolDesignationDescriptor> GetTitleIPartASchoolDesignationDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? titleIPartASchoolDesignationDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexTitleIPartASchoolDesignationDescriptor>> GetTitleIPartASchoolDesignationDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? titleIPartASchoolDesignationDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns a single model and takes optional ifNoneMatch and snapshotIdentifier, neither of
        /// which appears on the single-record delete, Post or Put.
        /// </summary>
        RalvoBexTitleIPartASchoolDesignationDescriptor GetTitleIPartASchoolDesignationDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexTitleIPartASchoolDesignationDescriptor> GetTitleIPartASchoolDesignationDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Post's only argument is the model, so its signature gives no way to pass an id or
        /// ifMatch.
        /// </summary>
        void PostTitleIPartASchoolDesignationDescriptor (RalvoBexTitleIPartASchoolDesignationDescriptor titleIPartASchoolDesignationDescriptor);
        ApiResponse<Object> PostTitleIPartASchoolDesignationDescriptorWithHttpInfo (RalvoBexTitleIPartASchoolDesignationDescriptor titleIPartASchoolDesignationDescriptor);
        /// <summary>
        /// Put differs from Post by a leading string id and a trailing optional ifMatch.
        /// </summary>
        void PutTitleIPartASchoolDesignationDescriptor(string id, RalvoBexTitleIPartASchoolDesignationDescriptor titleIPartASchoolDesignationDescriptor, string ifMatch = null);
        ApiResponse<Object> PutTitleIPartASchoolDesignationDescriptorWithHttpInfo (string id, RalvoBexTitleIPartASchoolDesignationDescriptor titleIPartASchoolDesignationDescriptor, string ifMatch = null);
        /// <summary>
        /// The async forms keep the synchronous parameter lists and defaults unchanged. They return
        /// Task or Task&lt;T&gt;, including Task&lt;ApiResponse&lt;T&gt;&gt; for the WithHttpInfo
        /// variants.
        /// </summary>
        System.Threading.Tasks.Task DeleteTitleIPartASchoolDesignationDescriptorByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteTitleIPartASchoolDesignationDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<DeletedResource>> DeletesTitleIPartASchoolDesignationDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<DeletedResource>>> DeletesTitleIPartASchoolDesignationDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<RalvoBexTitleIPartASchoolDesignationDescriptor>> GetTitleIPartASchoolDesignationDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? titleIPartASchoolDesignationDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexTitleIPartASchoolDesignationDescriptor>>> GetTitleIPartASchoolDesignationDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? titleIPartASchoolDesignationDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexTitleIPartASchoolDesignationDescriptor> GetTitleIPartASchoolDesignationDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexTitleIPartASchoolDesignationDescriptor>> GetTitleIPartASchoolDesignationDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostTitleIPartASchoolDesignationDescriptorAsync (RalvoBexTitleIPartASchoolDesignationDescriptor titleIPartASchoolDesignationDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostTitleIPartASchoolDesignationDescriptorAsyncWithHttpInfo (RalvoBexTitleIPartASchoolDesignationDescriptor titleIPartASchoolDesignationDescriptor);
        System.Threading.Tasks.Task PutTitleIPartASchoolDesignationDescriptorAsync (string id, RalvoBexTitleIPartASchoolDesignationDescriptor titleIPartASchoolDesignationDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutTitleIPartASchoolDesignationDescriptorAsyncWithHttpInfo (string id, RalvoBexTitleIPartASchoolDesignationDescriptor titleIPartASchoolDesignationDescriptor, string ifMatch = null);
        }
}
