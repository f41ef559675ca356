/*
 * Sets out the calls available for question form descriptor records, pairing each blocking method
 * with a Task-returning one and each bare-result method with a variant that returns ApiResponse of
 * the same type. Records can be removed, read, created and replaced one at a time. They can also
 * be read in pages as RalvoBexQuestionFormDescriptor records or as DeletedResource entries.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;

using DormeRel.Sdk.Client;
using DormeRel.Sdk.v3.Models;
using DormeRel.Sdk.v3.Models.Descriptors;

namespace DormeRel.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Extends IApiAccessor, so implementers satisfy both contracts.
    /// </summary>
    public interface IQuestionFormDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Removing by id returns nothing in this form; the next method returns
        /// ApiResponse&lt;Object&gt; for the same call.
        /// </summary>
        void DeleteQuestionFormDescriptorById (string id, string ifMatch = null);
        ApiResponse<Object> DeleteQuestionFormDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Paging is set through offset and limit, and a change window through minChangeVersion and
        /// maxChangeVersion; leaving any of them out passes null.
        /// </summary>
        List<DeletedResource> DeletesQuestionFormDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<List<DeletedResource>> DeletesQuestionFormDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// questionFormDescriptorId is an int? filter, distinct in type from the string id of the
        /// by-id fetch below.
        /// </summary>
        List<RalvoBexQuestionFormDescriptor> GetQuestionFormDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? questionFormDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexQuestionFormDescriptor>> GetQuestionFormDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? questionFormDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns one RalvoBexQuestionFormDescriptor instead of a list; only id is required.
        /// </summary>
        RalvoBexQuestionFormDescriptor GetQuestionFormDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexQuestionFormDescriptor> GetQuestionFormDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create and replace both return void here and ApiResponse&lt;Object&gt; in their
        /// WithHttpInfo forms, so neither hands the stored record back as a typed model.
        /// </summary>
        void PostQuestionFormDescriptor (RalvoBexQuestionFormDescriptor questionFormDescriptor);
        ApiResponse<Object> PostQuestionFormDescriptorWithHttpInfo (RalvoBexQuestionFormDescriptor questionFormDescriptor);
        void PutQuestionFormDescriptor (string id, RalvoBexQuestionFormDescriptor questionFormDescriptor, string ifMatch = null);
        ApiResponse<Object> PutQuestionFormDescriptorWithHttpInfo (string id, RalvoBexQuestionFormDescriptor questionFormDescriptor, string ifMatch = null);
        /// <summary>
        /// The asynchronous set repeats the twelve synchronous signatures above in the same order,
        /// each wrapped in Task.
        /// </summary>
        Task DeleteQuestionFormDescriptorByIdAsync (string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteQuestionFormDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        Task<List<DeletedResource>> DeletesQuestionFormDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<DeletedResource>>> DeletesQuestionFormDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        Task<List<RalvoBexQuestionFormDescriptor>> GetQuestionFormDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? questionFormDescriptorId = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexQuestionFormDescriptor>>> GetQuestionFormDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? questionFormDescriptorId = null, string snapshotIdentifier = null);
        Task<RalvoBexQuestionFormDescriptor> GetQuestionFormDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexQuestionFormDescriptor>> GetQuestionFormDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task PostQuestionFormDescriptorAsync (RalvoBexQuestionFormDescriptor questionFormDescriptor);
        Task<ApiResponse<Object>> PostQuestionFormDescriptorAsyncWithHttpInfo (RalvoBexQuestionFormDescriptor questionFormDescriptor);
        /// <summary>
        /// This is the last of the four forms of replace: asynchronous and returning
        /// Task&lt;ApiResponse&lt;Object&gt;&gt;.
        /// </summary>
        Task PutQuestionFormDescriptorAsync (string id, RalvoBexQuestionFormDescriptor questionFormDescriptor, string ifMatch = null);
        Task<ApiResponse<Object>> PutQuestionFormDescriptorAsyncWithHttpInfo (string id, RalvoBexQuestionFormDescriptor questionFormDescriptor, string ifMatch = null);
    }
}
