/*
 * Declares the same operation set as the charter approval agency interface, here for
 * RalvoBexCharterStatusDescriptor records: a delete and deletes listing, a list, get-by-id,
 * partitions and key-changes read, and post and put writes. Every operation again has plain,
 * WithHttpInfo, Async and AsyncWithHttpInfo forms. Only the element types change, to
 * RalvoBexCharterStatusDescriptor and its TrackedChanges Delete and KeyChange types. The parameter
 * lists are identical to the agency interface, so code written against one can be adapted by
 * renaming.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.Models.Descriptors;

namespace DormeRel.Sdk.Api.Descriptors
{
    /// <summary>
    /// Like the agency interface, this extends IApiAccessor and adds sixteen synchronous and
    /// sixteen asynchronous methods.
    /// </summary>
    public interface ICharterStatusDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Requires only the id. ifMatch is optional and defaults to null, and the void return
        /// means nothing comes back to inspect.
        /// </summary>
        void DeleteCharterStatusDescriptorById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteCharterStatusDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Returns TrackedChangesRalvoBexCharterStatusDescriptorDelete entries. The offset/limit
        /// and change-version pair are each nullable, so calling with no arguments leaves all of
        /// them null.
        /// </summary>
        List<TrackedChangesRalvoBexCharterStatusDescriptorDelete> DeletesCharterStatusDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<List<TrackedChangesRalvoBexCharterStatusDescriptorDelete>> DeletesCharterStatusDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Both paging styles appear together, offset/limit and pageToken/pageSize. The remaining
        /// parameters are field filters whose types match the agency list call one for one,
        /// including the DateTime? effective dates.
        /// </summary>
        List<RalvoBexCharterStatusDescriptor> GetCharterStatusDescriptors(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        ApiResponse<List<RalvoBexCharterStatusDescriptor>> GetCharterStatusDescriptorsWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// id is the only required argument. ifNoneMatch and useSnapshot default to null.
        /// </summary>
        RalvoBexCharterStatusDescriptor GetCharterStatusDescriptorsById(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        ApiResponse<RalvoBexCharterStatusDescriptor> GetCharterStatusDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// The int? number replaces the paging parameters, and the result is the shared
        /// InlineResponse200 type rather than a status-specific one.
        /// </summary>
        InlineResponse200 GetCharterStatusDescriptorsPartitions(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        ApiResponse<InlineResponse200> GetCharterStatusDescriptorsPartitionsWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// Has the same parameter list as the deletes listing above, but the element type is the
        /// KeyChange variant.
        /// </summary>
        List<TrackedChangesRalvoBexCharterStatusDescriptorKeyChange> KeyChangesCharterStatusDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<List<TrackedChangesRalvoBexCharterStatusDescriptorKeyChange>> KeyChangesCharterStatusDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// The body parameter is named charterStatusDescriptor, which matters to callers that use
        /// named arguments.
        /// </summary>
        void PostCharterStatusDescriptor(RalvoBexCharterStatusDescriptor charterStatusDescriptor);
        ApiResponse<Object> PostCharterStatusDescriptorWithHttpInfo(RalvoBexCharterStatusDescriptor charterStatusDescriptor);
        /// <summary>
        /// Requires both the id and the body, with an optional ifMatch last.
        /// </summary>
        void PutCharterStatusDescriptor(string id, RalvoBexCharterStatusDescriptor charterStatusDescriptor, string ifMatch = null);
        ApiResponse<Object> PutCharterStatusDescriptorWithHttpInfo(string id, RalvoBexCharterStatusDescriptor charterStatusDescriptor, string ifMatch = null);
        /// <summary>
        /// The asynchronous forms start here and mirror the synchronous ones above in order,
        /// parameters and defaults.
        /// </summary>
        Task DeleteCharterStatusDescriptorByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteCharterStatusDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<TrackedChangesRalvoBexCharterStatusDescriptorDelete>> DeletesCharterStatusDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexCharterStatusDescriptorDelete>>> DeletesCharterStatusDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        Task<List<RalvoBexCharterStatusDescriptor>> GetCharterStatusDescriptorsAsync(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// Wraps the list in ApiResponse inside a Task, so the caller awaits first and then reads
        /// the wrapper.
        /// </summary>
        Task<ApiResponse<List<RalvoBexCharterStatusDescriptor>>> GetCharterStatusDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        Task<RalvoBexCharterStatusDescriptor> GetCharterStatusDescriptorsByIdAsync(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        Task<ApiResponse<RalvoBexCharterStatusDescriptor>> GetCharterStatusDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Returns Task&lt;InlineResponse200&gt;, which is the same result type as the synchronous
        /// partition call, now awaited.
        /// </summary>
        Task<InlineResponse200> GetCharterStatusDescriptorsPartitionsAsync(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        Task<ApiResponse<InlineResponse200>> GetCharterStatusDescriptorsPartitionsAsyncWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        Task<List<TrackedChangesRalvoBexCharterStatusDescriptorKeyChange>> KeyChangesCharterStatusDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexCharterStatusDescriptorKeyChange>>> KeyChangesCharterStatusDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// A bare Task, so awaiting it confirms completion only.
        /// </summary>
        Task PostCharterStatusDescriptorAsync(RalvoBexCharterStatusDescriptor charterStatusDescriptor);
        Task<ApiResponse<Object>> PostCharterStatusDescriptorAsyncWithHttpInfo(RalvoBexCharterStatusDescriptor charterStatusDescriptor);
        Task PutCharterStatusDescriptorAsync(string id, RalvoBexCharterStatusDescriptor charterStatusDescriptor, string ifMatch = null);
        /// <summary>
        /// The last async form keeps the id, body, ifMatch order of its synchronous twin.
        /// </summary>
        Task<ApiResponse<Object>> PutCharterStatusDescriptorAsyncWithHttpInfo(string id, RalvoBexCharterStatusDescriptor charterStatusDescriptor, string ifMatch = null);
    }
}
