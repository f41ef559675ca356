/*
 * Declares the client operations for part descriptor records as members of an interface that
 * extends IApiAccessor. Each operation comes as a pair: a plain form that yields only the result
 * (or nothing for writes) and a WithHttpInfo form that yields an ApiResponse wrapper. Every pair
 * is then repeated as Task-returning Async members. Reads take nullable filters that default to
 * null, so a caller names only the ones it needs. The only required inputs are an id for
 * single-record reads, updates and deletes, and the record itself for creates and updates.
 */
using System;
using System.Collections.Generic;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Descriptors;

namespace MelbeLix.Sdk.Api.Descriptors
{
    /// <summary>
    /// Contract for listing, reading, paging, partitioning, creating, updating and deleting
    /// RalvoBexIdeaPartDescriptor entries, and for reading their delete and key-change histories.
    /// The interface adds these members on top of IApiAccessor.
    /// </summary>
    public interface IIdeaPartDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Removes one record by id, which is required; ifMatch is the only optional input and
        /// defaults to null.
        /// </summary>
        void DeleteIDEAPartDescriptorById(string id, string ifMatch = null);

        /// <summary>
        /// Takes the same inputs as the plain delete but returns ApiResponse&lt;Object&gt;, so the
        /// caller gets a response wrapper instead of nothing.
        /// </summary>
        ApiResponse<Object> DeleteIDEAPartDescriptorByIdWithHttpInfo(string id, string ifMatch = null);

        /// <summary>
        /// Lists delete-history entries, paged by int offset and limit and bounded by a long
        /// change-version range. All six inputs are nullable and default to null, so a bare call
        /// passes no filter at all.
        /// </summary>
        List<TrackedChangesRalvoBexIdeaPartDescriptorDelete> DeletesIDEAPartDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        ApiResponse<List<TrackedChangesRalvoBexIdeaPartDescriptorDelete>> DeletesIDEAPartDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Carries two paging shapes in one signature, offset/limit and pageToken/pageSize, next to
        /// the change-version bounds and the field filters. The effective dates are DateTime?
        /// values. _namespace has a leading underscore because namespace is a C# keyword.
        /// </summary>
        List<RalvoBexIdeaPartDescriptor> GetIDEAPartDescriptors(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        ApiResponse<List<RalvoBexIdeaPartDescriptor>> GetIDEAPartDescriptorsWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        /// <summary>
        /// Reads a single record by a required id and returns the bare record rather than a list;
        /// ifNoneMatch and useSnapshot are optional.
        /// </summary>
        RalvoBexIdeaPartDescriptor GetIDEAPartDescriptorsById(string id, string ifNoneMatch = null, bool? useSnapshot = null);

        ApiResponse<RalvoBexIdeaPartDescriptor> GetIDEAPartDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);

        /// <summary>
        /// Takes the list call's filters with no paging inputs, adds an int? number, and returns
        /// InlineResponse200 instead of records.
        /// </summary>
        InlineResponse200 GetIDEAPartDescriptorsPartitions(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        ApiResponse<InlineResponse200> GetIDEAPartDescriptorsPartitionsWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        /// <summary>
        /// Has the same inputs as the delete-history call, but its entries are typed as key-change
        /// records.
        /// </summary>
        List<TrackedChangesRalvoBexIdeaPartDescriptorKeyChange> KeyChangesIDEAPartDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        ApiResponse<List<TrackedChangesRalvoBexIdeaPartDescriptorKeyChange>> KeyChangesIDEAPartDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Creates a record from the given entity; unlike the update, it takes no separate id.
        /// </summary>
        void PostIDEAPartDescriptor(RalvoBexIdeaPartDescriptor ideaPartDescriptor);

        ApiResponse<Object> PostIDEAPartDescriptorWithHttpInfo(RalvoBexIdeaPartDescriptor ideaPartDescriptor);

        /// <summary>
        /// Replaces the record at id with the given entity. The id is passed apart from the body,
        /// and ifMatch is optional.
        /// </summary>
        void PutIDEAPartDescriptor(string id, RalvoBexIdeaPartDescriptor ideaPartDescriptor, string ifMatch = null);

        ApiResponse<Object> PutIDEAPartDescriptorWithHttpInfo(string id, RalvoBexIdeaPartDescriptor ideaPartDescriptor, string ifMatch = null);

        /// <summary>
        /// Begins the Task-returning block, which repeats every synchronous member above in the
        /// same order and with the same parameters, inserting Async before WithHttpInfo in the
        /// names.
        /// </summary>
        System.Threading.Tasks.Task DeleteIDEAPartDescriptorByIdAsync(string id, string ifMatch = null);

        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteIDEAPartDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);

        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexIdeaPartDescriptorDelete>> DeletesIDEAPartDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexIdeaPartDescriptorDelete>>> DeletesIDEAPartDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Has a parameter list identical to the synchronous list call, so adding a filter means
        /// changing all four list members to keep them aligned.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexIdeaPartDescriptor>> GetIDEAPartDescriptorsAsync(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexIdeaPartDescriptor>>> GetIDEAPartDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        System.Threading.Tasks.Task<RalvoBexIdeaPartDescriptor> GetIDEAPartDescriptorsByIdAsync(string id, string ifNoneMatch = null, bool? useSnapshot = null);

        System.Threading.Tasks.Task<ApiResponse<RalvoBexIdeaPartDescriptor>> GetIDEAPartDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);

        /// <summary>
        /// Runs the partitions call asynchronously, with the InlineResponse200 result wrapped in a
        /// Task.
        /// </summary>
        System.Threading.Tasks.Task<InlineResponse200> GetIDEAPartDescriptorsPartitionsAsync(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        System.Threading.Tasks.Task<ApiResponse<InlineResponse200>> GetIDEAPartDescriptorsPartitionsAsyncWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexIdeaPartDescriptorKeyChange>> KeyChangesIDEAPartDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexIdeaPartDescriptorKeyChange>>> KeyChangesIDEAPartDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Returns a Task that carries no result, while the WithHttpInfo form below yields
        /// ApiResponse&lt;Object&gt;.
        /// </summary>
        System.Threading.Tasks.Task PostIDEAPartDescriptorAsync(RalvoBexIdeaPartDescriptor ideaPartDescriptor);

        System.Threading.Tasks.Task<ApiResponse<Object>> PostIDEAPartDescriptorAsyncWithHttpInfo(RalvoBexIdeaPartDescriptor ideaPartDescriptor);

        /// <summary>
        /// Takes the same inputs as the synchronous update, including the optional ifMatch.
        /// </summary>
        System.Threading.Tasks.Task PutIDEAPartDescriptorAsync(string id, RalvoBexIdeaPartDescriptor ideaPartDescriptor, string ifMatch = null);

        System.Threading.Tasks.Task<ApiResponse<Object>> PutIDEAPartDescriptorAsyncWithHttpInfo(string id, RalvoBexIdeaPartDescriptor ideaPartDescriptor, string ifMatch = null);
    }
}
