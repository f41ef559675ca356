/*
 * Declares the client contract for one resource collection: delete by id, listings of deletion and
 * key-change records, filtered and paged reads, a single-item read, a partition query, create and
 * replace. Each of these eight operations appears in four shapes: a blocking call returning the
 * bare payload, a WithHttpInfo call returning it wrapped in ApiResponse, and Async versions of
 * both returning a Task. All four shapes of an operation take identical parameters, so switching
 * between them needs no change to the arguments. As an interface it holds no state and sets no
 * order of calls.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RestSharp;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.Models.Descriptors;

namespace DormeRel.Sdk.Api.Descriptors {
    /// <summary>
    /// Implementations must also satisfy IApiAccessor, so a caller holding this interface can reach
    /// those members without a cast.
    /// </summary>
    public interface IPublicationStatusDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Takes just the id and an optional ifMatch string; because it returns void, the caller
        /// gets no value back and must use the WithHttpInfo form when it needs the response.
        /// </summary>
        void DeletePublicationStatusDescriptorById(string id, string ifMatch = null);
        ApiResponse<Object> DeletePublicationStatusDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Takes no id, only the offset/limit pair, a minChangeVersion/maxChangeVersion pair typed
        /// long? rather than int?, totalCount and useSnapshot. Its list holds
        /// TrackedChangesRalvoBexPublicationStatusDescriptorDelete records, a different element
        /// type from GetPublicationStatusDescriptors.
        /// </summary>
        List<TrackedChangesRalvoBexPublicationStatusDescriptorDelete> DeletesPublicationStatusDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<List<TrackedChangesRalvoBexPublicationStatusDescriptorDelete>> DeletesPublicationStatusDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// The widest signature: two paging schemes side by side (offset/limit and
        /// pageToken/pageSize), the change-version pair, totalCount, one argument per descriptor
        /// field and useSnapshot. All fifteen parameters are nullable with a null default, so a
        /// call with no arguments compiles, and a named argument such as codeValue: value sets one
        /// field while skipping the seven parameters before it.
        /// </summary>
        List<RalvoBexPublicationStatusDescriptor> GetPublicationStatusDescriptors (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        ApiResponse<List<RalvoBexPublicationStatusDescriptor>> GetPublicationStatusDescriptorsWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// Single-item read: id is the one required argument, ifNoneMatch and useSnapshot are
        /// optional, and the result is one descriptor rather than a list.
        /// </summary>
        RalvoBexPublicationStatusDescriptor GetPublicationStatusDescriptorsById (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        ApiResponse<RalvoBexPublicationStatusDescriptor> GetPublicationStatusDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Swaps every paging and totalCount argument for a single int? number but keeps the
        /// change-version pair and the list read's field arguments. InlineResponse200 is not tied
        /// to this descriptor, since IQuestionFormDescriptorsApi returns it from its partition call
        /// too.
        /// </summary>
        InlineResponse200 GetPublicationStatusDescriptorsPartitions (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        ApiResponse<InlineResponse200> GetPublicationStatusDescriptorsPartitionsWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// Parameter list identical to DeletesPublicationStatusDescriptors; only the element type
        /// of the returned list differs, being a key-change record.
        /// </summary>
        List<TrackedChangesRalvoBexPublicationStatusDescriptorKeyChange> KeyChangesPublicationStatusDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<List<TrackedChangesRalvoBexPublicationStatusDescriptorKeyChange>> KeyChangesPublicationStatusDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Create takes only the descriptor body, with no id, ifMatch or useSnapshot, and returns
        /// void; the next member returns an ApiResponse&lt;Object&gt; instead.
        /// </summary>
        void PostPublicationStatusDescriptor(RalvoBexPublicationStatusDescriptor publicationStatusDescriptor);
        ApiResponse<Object> PostPublicationStatusDescriptorWithHttpInfo(RalvoBexPublicationStatusDescriptor publicationStatusDescriptor);
        /// <summary>
        /// Replace requires both the id and the full body, with ifMatch optional. useSnapshot
        /// appears on every read here and on none of the three writes (delete, post, put).
        /// </summary>
        void PutPublicationStatusDescriptor(string id, RalvoBexPublicationStatusDescriptor publicationStatusDescriptor, string ifMatch = null);
        ApiResponse<Object> PutPublicationStatusDescriptorWithHttpInfo(string id, RalvoBexPublicationStatusDescriptor publicationStatusDescriptor, string ifMatch = null);
        /// <summary>
        /// The async half repeats the eight operations in the same order with the same parameters;
        /// a void sync method becomes a plain Task and every other return type T becomes
        /// Task&lt;T&gt;, so awaiting gives the type the blocking form returns.
        /// </summary>
        System.Threading.Tasks.Task DeletePublicationStatusDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeletePublicationStatusDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexPublicationStatusDescriptorDelete>> DeletesPublicationStatusDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexPublicationStatusDescriptorDelete>>> DeletesPublicationStatusDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// _namespace carries a leading underscore because namespace is a C# keyword and cannot
        /// name a parameter unescaped; a caller passing it by name writes _namespace: value, and
        /// every field-argument signature in this file uses that spelling.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexPublicationStatusDescriptor>> GetPublicationStatusDescriptorsAsync (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexPublicationStatusDescriptor>>> GetPublicationStatusDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<RalvoBexPublicationStatusDescriptor> GetPublicationStatusDescriptorsByIdAsync (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexPublicationStatusDescriptor>> GetPublicationStatusDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<InlineResponse200> GetPublicationStatusDescriptorsPartitionsAsync (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<InlineResponse200>> GetPublicationStatusDescriptorsPartitionsAsyncWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexPublicationStatusDescriptorKeyChange>> KeyChangesPublicationStatusDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexPublicationStatusDescriptorKeyChange>>> KeyChangesPublicationStatusDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task PostPublicationStatusDescriptorAsync(RalvoBexPublicationStatusDescriptor publicationStatusDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostPublicationStatusDescriptorAsyncWithHttpInfo(RalvoBexPublicationStatusDescriptor publicationStatusDescriptor);
        /// <summary>
        /// As with the blocking put, id and body are required; awaiting the plain Task gives no
        /// value, while its WithHttpInfo twin yields an ApiResponse&lt;Object&gt;.
        /// </summary>
        System.Threading.Tasks.Task PutPublicationStatusDescriptorAsync(string id, RalvoBexPublicationStatusDescriptor publicationStatusDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutPublicationStatusDescriptorAsyncWithHttpInfo(string id, RalvoBexPublicationStatusDescriptor publicationStatusDescriptor, string ifMatch = null);
    }
}
