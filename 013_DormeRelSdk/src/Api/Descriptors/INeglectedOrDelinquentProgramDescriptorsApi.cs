/*
 * Declares the client contract for the RalvoBexNeglectedOrDelinquentProgramDescriptor resource,
 * with the same eight operations and the same four-way split as IMonitoredDescriptorsApi. Each
 * operation exists as a plain synchronous call, a WithHttpInfo call returning ApiResponse, and
 * Async forms of both wrapped in Task. Only the resource and record types differ: deletions and
 * key changes come back as their own TrackedChanges types, while the partitions call reuses
 * InlineResponse200. No call depends on another having run first. Outside of the id and the
 * descriptor body, every argument is nullable with a null default.
 */
using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.Models.Descriptors;

namespace DormeRel.Sdk.Api.Descriptors
{
    /// <summary>
    /// Inherits IApiAccessor, so implementing this interface also means implementing that one.
    /// </summary>
    public interface INeglectedOrDelinquentProgramDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Deletes by id with no return value; the optional ifMatch string is the only other input.
        /// </summary>
        void DeleteNeglectedOrDelinquentProgramDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// Returns ApiResponse&lt;Object&gt; for the same delete, giving the caller a wrapper even
        /// though the body type is untyped.
        /// </summary>
        ApiResponse<Object> DeleteNeglectedOrDelinquentProgramDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Change feed of deleted records, paged by offset and limit and bounded by
        /// minChangeVersion and maxChangeVersion as long? values. totalCount and useSnapshot are
        /// bool? flags; leaving any of them null uses their defaults.
        /// </summary>
        List<TrackedChangesRalvoBexNeglectedOrDelinquentProgramDescriptorDelete> DeletesNeglectedOrDelinquentProgramDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<List<TrackedChangesRalvoBexNeglectedOrDelinquentProgramDescriptorDelete>> DeletesNeglectedOrDelinquentProgramDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Filtered list supporting both paging styles at once (offset/limit and
        /// pageToken/pageSize), plus filters on code value, descriptions, effective dates, id and
        /// namespace. _namespace carries a leading underscore because namespace is a C# keyword.
        /// </summary>
        List<RalvoBexNeglectedOrDelinquentProgramDescriptor> GetNeglectedOrDelinquentProgramDescriptors(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        ApiResponse<List<RalvoBexNeglectedOrDelinquentProgramDescriptor>> GetNeglectedOrDelinquentProgramDescriptorsWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// Fetches one descriptor by its required id; ifNoneMatch and useSnapshot are optional and
        /// nullable.
        /// </summary>
        RalvoBexNeglectedOrDelinquentProgramDescriptor GetNeglectedOrDelinquentProgramDescriptorsById(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        ApiResponse<RalvoBexNeglectedOrDelinquentProgramDescriptor> GetNeglectedOrDelinquentProgramDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Shares the filter set of the list call but drops all paging parameters and adds number.
        /// It returns InlineResponse200, the same model the monitored-descriptor partitions call
        /// returns.
        /// </summary>
        InlineResponse200 GetNeglectedOrDelinquentProgramDescriptorsPartitions(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        ApiResponse<InlineResponse200> GetNeglectedOrDelinquentProgramDescriptorsPartitionsWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// Key-change feed with exactly the deletions feed's parameters, returning
        /// TrackedChangesRalvoBexNeglectedOrDelinquentProgramDescriptorKeyChange records.
        /// </summary>
        List<TrackedChangesRalvoBexNeglectedOrDelinquentProgramDescriptorKeyChange> KeyChangesNeglectedOrDelinquentProgramDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<List<TrackedChangesRalvoBexNeglectedOrDelinquentProgramDescriptorKeyChange>> KeyChangesNeglectedOrDelinquentProgramDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Creates a descriptor from the body alone; no id parameter exists here.
        /// </summary>
        void PostNeglectedOrDelinquentProgramDescriptor(RalvoBexNeglectedOrDelinquentProgramDescriptor neglectedOrDelinquentProgramDescriptor);
        ApiResponse<Object> PostNeglectedOrDelinquentProgramDescriptorWithHttpInfo(RalvoBexNeglectedOrDelinquentProgramDescriptor neglectedOrDelinquentProgramDescriptor);
        /// <summary>
        /// Replaces the descriptor named by id with the given body; ifMatch is the one optional
        /// argument.
        /// </summary>
        void PutNeglectedOrDelinquentProgramDescriptor(string id, RalvoBexNeglectedOrDelinquentProgramDescriptor neglectedOrDelinquentProgramDescriptor, string ifMatch = null);
        ApiResponse<Object> PutNeglectedOrDelinquentProgramDescriptorWithHttpInfo(string id, RalvoBexNeglectedOrDelinquentProgramDescriptor neglectedOrDelinquentProgramDescriptor, string ifMatch = null);

        /// <summary>
        /// Async counterparts begin here. Each takes the same arguments as its synchronous form and
        /// returns Task, or Task&lt;T&gt; where the synchronous form returns T.
        /// </summary>
        Task DeleteNeglectedOrDelinquentProgramDescriptorByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteNeglectedOrDelinquentProgramDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Awaiting this yields the same list type that
        /// DeletesNeglectedOrDelinquentProgramDescriptors returns synchronously.
        /// </summary>
        Task<List<TrackedChangesRalvoBexNeglectedOrDelinquentProgramDescriptorDelete>> DeletesNeglectedOrDelinquentProgramDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexNeglectedOrDelinquentProgramDescriptorDelete>>> DeletesNeglectedOrDelinquentProgramDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Async form of the filtered list with the full paging and filter parameter set unchanged.
        /// </summary>
        Task<List<RalvoBexNeglectedOrDelinquentProgramDescriptor>> GetNeglectedOrDelinquentProgramDescriptorsAsync(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        Task<ApiResponse<List<RalvoBexNeglectedOrDelinquentProgramDescriptor>>> GetNeglectedOrDelinquentProgramDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// Async single-item read; only id is required.
        /// </summary>
        Task<RalvoBexNeglectedOrDelinquentProgramDescriptor> GetNeglectedOrDelinquentProgramDescriptorsByIdAsync(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        Task<ApiResponse<RalvoBexNeglectedOrDelinquentProgramDescriptor>> GetNeglectedOrDelinquentProgramDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Async partitions query; the awaited result is InlineResponse200.
        /// </summary>
        Task<InlineResponse200> GetNeglectedOrDelinquentProgramDescriptorsPartitionsAsync(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        Task<ApiResponse<InlineResponse200>> GetNeglectedOrDelinquentProgramDescriptorsPartitionsAsyncWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// Async key-change feed with offset, limit and change-version bounds.
        /// </summary>
        Task<List<TrackedChangesRalvoBexNeglectedOrDelinquentProgramDescriptorKeyChange>> KeyChangesNeglectedOrDelinquentProgramDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexNeglectedOrDelinquentProgramDescriptorKeyChange>>> KeyChangesNeglectedOrDelinquentProgramDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Async create; the Task carries no result, so status details require
        /// PostNeglectedOrDelinquentProgramDescriptorAsyncWithHttpInfo.
        /// </summary>
        Task PostNeglectedOrDelinquentProgramDescriptorAsync(RalvoBexNeglectedOrDelinquentProgramDescriptor neglectedOrDelinquentProgramDescriptor);
        Task<ApiResponse<Object>> PostNeglectedOrDelinquentProgramDescriptorAsyncWithHttpInfo(RalvoBexNeglectedOrDelinquentProgramDescriptor neglectedOrDelinquentProgramDescriptor);
        /// <summary>
        /// Async replace needing id and body, with ifMatch optional as in the synchronous form.
        /// </summary>
        Task PutNeglectedOrDelinquentProgramDescriptorAsync(string id, RalvoBexNeglectedOrDelinquentProgramDescriptor neglectedOrDelinquentProgramDescriptor, string ifMatch = null);
        Task<ApiResponse<Object>> PutNeglectedOrDelinquentProgramDescriptorAsyncWithHttpInfo(string id, RalvoBexNeglectedOrDelinquentProgramDescriptor neglectedOrDelinquentProgramDescriptor, string ifMatch = null);
    }
}
