/*
 * Declares the client contract for one descriptor resource, RalvoBexMonitoredDescriptor, as eight
 * operations: delete by id, list tracked deletions, filtered list, get by id, get partitions, list
 * key changes, create and replace. Each operation appears four times: a synchronous call that
 * returns only the body (or nothing), a WithHttpInfo twin that returns an ApiResponse wrapping
 * that body, and Async forms of both that return a Task. The interface imposes no order of calls.
 * Apart from the resource id and the descriptor body, every parameter is nullable and defaults to
 * null, so callers pass only the filters they need, usually as named arguments.
 */
using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.Models.Descriptors;

namespace DormeRel.Sdk.Api.Descriptors
{
    /// <summary>
    /// Extends IApiAccessor, so an implementation must also provide that interface's members
    /// alongside the operations below.
    /// </summary>
    public interface IMonitoredDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Returns nothing, so a caller that needs the status or headers of the delete must use the
        /// WithHttpInfo variant; ifMatch is optional and defaults to null.
        /// </summary>
        void DeleteMonitoredDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// Same operation as the void delete, but the result is ApiResponse&lt;Object&gt; because
        /// there is no typed body to carry.
        /// </summary>
        ApiResponse<Object> DeleteMonitoredDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Pages the tracked deletions with offset and limit only. Unlike the main list, it has no
        /// pageToken, no pageSize and no field filters, just the change-version window, the
        /// totalCount flag and useSnapshot.
        /// </summary>
        List<TrackedChangesRalvoBexMonitoredDescriptorDelete> DeletesMonitoredDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<List<TrackedChangesRalvoBexMonitoredDescriptorDelete>> DeletesMonitoredDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// The widest query, accepting both offset/limit and pageToken/pageSize paging plus field
        /// filters. The parameter is spelled _namespace because namespace is a reserved C# keyword
        /// and cannot be used as a plain parameter name.
        /// </summary>
        List<RalvoBexMonitoredDescriptor> GetMonitoredDescriptors(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        ApiResponse<List<RalvoBexMonitoredDescriptor>> GetMonitoredDescriptorsWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// Single-item read. ifNoneMatch is a plain string and, like useSnapshot, may be left null;
        /// only id is required.
        /// </summary>
        RalvoBexMonitoredDescriptor GetMonitoredDescriptorsById(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        ApiResponse<RalvoBexMonitoredDescriptor> GetMonitoredDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Takes the same field and change-version filters as the list call but no paging
        /// parameters. number is an int?, and the result is the InlineResponse200 model rather than
        /// a list of descriptors.
        /// </summary>
        InlineResponse200 GetMonitoredDescriptorsPartitions(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        ApiResponse<InlineResponse200> GetMonitoredDescriptorsPartitionsWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// Uses exactly the parameter set of the deletions feed but returns key-change records
        /// instead of delete records.
        /// </summary>
        List<TrackedChangesRalvoBexMonitoredDescriptorKeyChange> KeyChangesMonitoredDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<List<TrackedChangesRalvoBexMonitoredDescriptorKeyChange>> KeyChangesMonitoredDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Creation sends only the body and takes no id argument, whereas PutMonitoredDescriptor
        /// needs both.
        /// </summary>
        void PostMonitoredDescriptor(RalvoBexMonitoredDescriptor monitoredDescriptor);
        ApiResponse<Object> PostMonitoredDescriptorWithHttpInfo(RalvoBexMonitoredDescriptor monitoredDescriptor);
        /// <summary>
        /// Replacement takes the id separately from the body, plus an optional ifMatch, in the same
        /// shape as the delete call.
        /// </summary>
        void PutMonitoredDescriptor(string id, RalvoBexMonitoredDescriptor monitoredDescriptor, string ifMatch = null);
        ApiResponse<Object> PutMonitoredDescriptorWithHttpInfo(string id, RalvoBexMonitoredDescriptor monitoredDescriptor, string ifMatch = null);

        /// <summary>
        /// The asynchronous half mirrors the synchronous half one for one with identical parameter
        /// lists. A void result becomes a plain Task, and any other result T becomes Task&lt;T&gt;.
        /// </summary>
        Task DeleteMonitoredDescriptorByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteMonitoredDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<TrackedChangesRalvoBexMonitoredDescriptorDelete>> DeletesMonitoredDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexMonitoredDescriptorDelete>>> DeletesMonitoredDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        Task<List<RalvoBexMonitoredDescriptor>> GetMonitoredDescriptorsAsync(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// Awaiting an AsyncWithHttpInfo method yields the same ApiResponse wrapper that the
        /// matching synchronous WithHttpInfo call returns directly.
        /// </summary>
        Task<ApiResponse<List<RalvoBexMonitoredDescriptor>>> GetMonitoredDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        Task<RalvoBexMonitoredDescriptor> GetMonitoredDescriptorsByIdAsync(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        Task<ApiResponse<RalvoBexMonitoredDescriptor>> GetMonitoredDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        Task<InlineResponse200> GetMonitoredDescriptorsPartitionsAsync(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        Task<ApiResponse<InlineResponse200>> GetMonitoredDescriptorsPartitionsAsyncWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        Task<List<TrackedChangesRalvoBexMonitoredDescriptorKeyChange>> KeyChangesMonitoredDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexMonitoredDescriptorKeyChange>>> KeyChangesMonitoredDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        Task PostMonitoredDescriptorAsync(RalvoBexMonitoredDescriptor monitoredDescriptor);
        Task<ApiResponse<Object>> PostMonitoredDescriptorAsyncWithHttpInfo(RalvoBexMonitoredDescriptor monitoredDescriptor);
        /// <summary>
        /// Like its synchronous form, the async replace requires id and body and leaves ifMatch
        /// optional.
        /// </summary>
        Task PutMonitoredDescriptorAsync(string id, RalvoBexMonitoredDescriptor monitoredDescriptor, string ifMatch = null);
        Task<ApiResponse<Object>> PutMonitoredDescriptorAsyncWithHttpInfo(string id, RalvoBexMonitoredDescriptor monitoredDescriptor, string ifMatch = null);
    }
}
