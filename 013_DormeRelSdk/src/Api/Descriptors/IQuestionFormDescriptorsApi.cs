/*
 * Declares the question-form descriptor client with the same eight operations, four call shapes
 * and parameter lists as IPublicationStatusDescriptorsApi; only the model types change, to
 * RalvoBexQuestionFormDescriptor and its TrackedChanges delete and key-change records. Both
 * interfaces share IApiAccessor as base and InlineResponse200 as the partition result, so code
 * written against one carries over to the other by renaming types and methods. Every blocking
 * operation has a WithHttpInfo twin, and the async block mirrors all sixteen.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RestSharp;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.Models.Descriptors;

namespace DormeRel.Sdk.Api.Descriptors {
    /// <summary>
    /// Any implementation also satisfies IApiAccessor, so one reference reaches both sets of
    /// members.
    /// </summary>
    public interface IQuestionFormDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Only id is required and ifMatch may stay at its null default; the void return means a
        /// caller wanting a result calls the WithHttpInfo twin.
        /// </summary>
        void DeleteQuestionFormDescriptorById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteQuestionFormDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// offset and limit are int?, so an omitted value is null and distinct from an explicit 0;
        /// likewise the long? change-version pair, and totalCount and useSnapshot as bool?, where
        /// null differs from false.
        /// </summary>
        List<TrackedChangesRalvoBexQuestionFormDescriptorDelete> DeletesQuestionFormDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<List<TrackedChangesRalvoBexQuestionFormDescriptorDelete>> DeletesQuestionFormDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Paging can be passed as offset/limit or as pageToken/pageSize, and the signature accepts
        /// both at once. effectiveBeginDate and effectiveEndDate are DateTime?, so a caller can set
        /// one and leave the other null.
        /// </summary>
        List<RalvoBexQuestionFormDescriptor> GetQuestionFormDescriptors (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        ApiResponse<List<RalvoBexQuestionFormDescriptor>> GetQuestionFormDescriptorsWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// Returns the single descriptor directly rather than a list; ifNoneMatch is a plain string
        /// with a null default.
        /// </summary>
        RalvoBexQuestionFormDescriptor GetQuestionFormDescriptorsById (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        ApiResponse<RalvoBexQuestionFormDescriptor> GetQuestionFormDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// The only method here taking number; it drops offset, limit, pageToken, pageSize and
        /// totalCount but keeps every field argument and the change-version pair of the list read.
        /// </summary>
        InlineResponse200 GetQuestionFormDescriptorsPartitions (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        ApiResponse<InlineResponse200> GetQuestionFormDescriptorsPartitionsWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// Same parameters as DeletesQuestionFormDescriptors, returning key-change records instead
        /// of deletion records, so one set of arguments can be sent to both.
        /// </summary>
        List<TrackedChangesRalvoBexQuestionFormDescriptorKeyChange> KeyChangesQuestionFormDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<List<TrackedChangesRalvoBexQuestionFormDescriptorKeyChange>> KeyChangesQuestionFormDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Create takes the body alone; an id parameter appears only on delete, the reads and put.
        /// </summary>
        void PostQuestionFormDescriptor(RalvoBexQuestionFormDescriptor questionFormDescriptor);
        ApiResponse<Object> PostQuestionFormDescriptorWithHttpInfo(RalvoBexQuestionFormDescriptor questionFormDescriptor);
        /// <summary>
        /// The id and the body are separate arguments, so nothing in the signature ties them
        /// together; ifMatch again defaults to null.
        /// </summary>
        void PutQuestionFormDescriptor(string id, RalvoBexQuestionFormDescriptor questionFormDescriptor, string ifMatch = null);
        ApiResponse<Object> PutQuestionFormDescriptorWithHttpInfo(string id, RalvoBexQuestionFormDescriptor questionFormDescriptor, string ifMatch = null);
        /// <summary>
        /// Each async entry keeps the parameter list of its blocking counterpart; a void method
        /// becomes Task and a return type T becomes Task&lt;T&gt;.
        /// </summary>
        System.Threading.Tasks.Task DeleteQuestionFormDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteQuestionFormDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexQuestionFormDescriptorDelete>> DeletesQuestionFormDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexQuestionFormDescriptorDelete>>> DeletesQuestionFormDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Awaiting gives the same List&lt;RalvoBexQuestionFormDescriptor&gt; type as the blocking
        /// list read, with all fifteen arguments still optional.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexQuestionFormDescriptor>> GetQuestionFormDescriptorsAsync (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexQuestionFormDescriptor>>> GetQuestionFormDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<RalvoBexQuestionFormDescriptor> GetQuestionFormDescriptorsByIdAsync (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexQuestionFormDescriptor>> GetQuestionFormDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Awaiting yields the shared InlineResponse200, or ApiResponse&lt;InlineResponse200&gt;
        /// from the WithHttpInfo twin below.
        /// </summary>
        System.Threading.Tasks.Task<InlineResponse200> GetQuestionFormDescriptorsPartitionsAsync (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<InlineResponse200>> GetQuestionFormDescriptorsPartitionsAsyncWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexQuestionFormDescriptorKeyChange>> KeyChangesQuestionFormDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexQuestionFormDescriptorKeyChange>>> KeyChangesQuestionFormDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Awaiting only signals completion; the WithHttpInfo twin is needed to get an
        /// ApiResponse&lt;Object&gt; from a create.
        /// </summary>
        System.Threading.Tasks.Task PostQuestionFormDescriptorAsync(RalvoBexQuestionFormDescriptor questionFormDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostQuestionFormDescriptorAsyncWithHttpInfo(RalvoBexQuestionFormDescriptor questionFormDescriptor);
        System.Threading.Tasks.Task PutQuestionFormDescriptorAsync(string id, RalvoBexQuestionFormDescriptor questionFormDescriptor, string ifMatch = null);
        /// <summary>
        /// Last of the sixteen async members, matching PutQuestionFormDescriptorWithHttpInfo
        /// argument for argument.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutQuestionFormDescriptorAsyncWithHttpInfo(string id, RalvoBexQuestionFormDescriptor questionFormDescriptor, string ifMatch = null);
    }
}
