/*
 * Declares the same eight-operation, four-form contract for another descriptor resource. It uses
 * RalvoBexDisplacedStudentStatusDescriptor and its TrackedChanges delete and key-change types in
 * place of the discipline incident participation code types. Parameter names, order and null
 * defaults match the sibling interface operation for operation, so a helper that builds paging or
 * filter arguments can serve both. Each sync method has an Async twin, and each has a WithHttpInfo
 * variant that returns ApiResponse around the same result.
 */
using System;
using System.Threading.Tasks;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.Models.Descriptors;
using System.Collections.Generic;

namespace DormeRel.Sdk.Api.Descriptors
{
    /// <summary>
    /// Inherits IApiAccessor, so implementers provide those members in addition to the operations
    /// below.
    /// </summary>
    public interface IDisplacedStudentStatusDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Deletes one record by id; the optional ifMatch is the only other input, and the method
        /// has no return value.
        /// </summary>
        void DeleteDisplacedStudentStatusDescriptorById(string id, string ifMatch = default);

        ApiResponse<object> DeleteDisplacedStudentStatusDescriptorByIdWithHttpInfo(string id, string ifMatch = default);

        /// <summary>
        /// Lists tracked-change delete entries for this descriptor. The offset/limit paging and the
        /// min/max change-version bounds are all nullable and default to null, so a bare call
        /// passes none of them.
        /// </summary>
        List<TrackedChangesRalvoBexDisplacedStudentStatusDescriptorDelete> DeletesDisplacedStudentStatusDescriptors(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, bool? useSnapshot = default);

        ApiResponse<List<TrackedChangesRalvoBexDisplacedStudentStatusDescriptorDelete>> DeletesDisplacedStudentStatusDescriptorsWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, bool? useSnapshot = default);

        /// <summary>
        /// Returns a list of descriptor models. The list can be narrowed by any combination of the
        /// fifteen optional parameters: offset/limit or pageToken/pageSize paging, change-version
        /// bounds, totalCount, field filters and useSnapshot.
        /// </summary>
        List<RalvoBexDisplacedStudentStatusDescriptor> GetDisplacedStudentStatusDescriptors(int? offset = default, int? limit = default, string pageToken = default, int? pageSize = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string codeValue = default, string description = default, DateTime? effectiveBeginDate = default, DateTime? effectiveEndDate = default, string id = default, string _namespace = default, string shortDescription = default, bool? useSnapshot = default);

        ApiResponse<List<RalvoBexDisplacedStudentStatusDescriptor>> GetDisplacedStudentStatusDescriptorsWithHttpInfo(int? offset = default, int? limit = default, string pageToken = default, int? pageSize = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string codeValue = default, string description = default, DateTime? effectiveBeginDate = default, DateTime? effectiveEndDate = default, string id = default, string _namespace = default, string shortDescription = default, bool? useSnapshot = default);

        /// <summary>
        /// Single-record fetch by id. It returns the descriptor model itself, with ifNoneMatch and
        /// useSnapshot as optional extras.
        /// </summary>
        RalvoBexDisplacedStudentStatusDescriptor GetDisplacedStudentStatusDescriptorsById(string id, string ifNoneMatch = default, bool? useSnapshot = default);

        ApiResponse<RalvoBexDisplacedStudentStatusDescriptor> GetDisplacedStudentStatusDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = default, bool? useSnapshot = default);

        /// <summary>
        /// Takes number and the field filters but no paging inputs, and returns the shared
        /// InlineResponse200 type instead of a descriptor model.
        /// </summary>
        InlineResponse200 GetDisplacedStudentStatusDescriptorsPartitions(int? number = default, long? minChangeVersion = default, long? maxChangeVersion = default, string codeValue = default, string description = default, DateTime? effectiveBeginDate = default, DateTime? effectiveEndDate = default, string id = default, string _namespace = default, string shortDescription = default, bool? useSnapshot = default);

        ApiResponse<InlineResponse200> GetDisplacedStudentStatusDescriptorsPartitionsWithHttpInfo(int? number = default, long? minChangeVersion = default, long? maxChangeVersion = default, string codeValue = default, string description = default, DateTime? effectiveBeginDate = default, DateTime? effectiveEndDate = default, string id = default, string _namespace = default, string shortDescription = default, bool? useSnapshot = default);

        /// <summary>
        /// Takes the same six parameters as the Deletes listing, returning key-change entries
        /// instead of delete entries.
        /// </summary>
        List<TrackedChangesRalvoBexDisplacedStudentStatusDescriptorKeyChange> KeyChangesDisplacedStudentStatusDescriptors(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, bool? useSnapshot = default);

        ApiResponse<List<TrackedChangesRalvoBexDisplacedStudentStatusDescriptorKeyChange>> KeyChangesDisplacedStudentStatusDescriptorsWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, bool? useSnapshot = default);

        /// <summary>
        /// Creates a record from the model alone; unlike the update below, no id argument is
        /// passed.
        /// </summary>
        void PostDisplacedStudentStatusDescriptor(RalvoBexDisplacedStudentStatusDescriptor displacedStudentStatusDescriptor);

        ApiResponse<object> PostDisplacedStudentStatusDescriptorWithHttpInfo(RalvoBexDisplacedStudentStatusDescriptor displacedStudentStatusDescriptor);
        /// <summary>
        /// Update passes the id separately from the model, and ifMatch is optional; nothing is
        /// returned.
        /// </summary>
        void PutDisplacedStudentStatusDescriptor(string id, RalvoBexDisplacedStudentStatusDescriptor displacedStudentStatusDescriptor, string ifMatch = default);

        ApiResponse<object> PutDisplacedStudentStatusDescriptorWithHttpInfo(string id, RalvoBexDisplacedStudentStatusDescriptor displacedStudentStatusDescriptor, string ifMatch = default);

        /// <summary>
        /// The async methods follow, in the same operation order as the sync ones, each returning
        /// Task or Task&lt;T&gt; in place of void or T.
        /// </summary>
        Task DeleteDisplacedStudentStatusDescriptorByIdAsync(string id, string ifMatch = default);

        Task<ApiResponse<object>> DeleteDisplacedStudentStatusDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = default);

        Task<List<TrackedChangesRalvoBexDisplacedStudentStatusDescriptorDelete>> DeletesDisplacedStudentStatusDescriptorsAsync(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, bool? useSnapshot = default);

        Task<ApiResponse<List<TrackedChangesRalvoBexDisplacedStudentStatusDescriptorDelete>>> DeletesDisplacedStudentStatusDescriptorsAsyncWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, bool? useSnapshot = default);

        /// <summary>
        /// Async list query with the same fifteen parameters in the same order as the sync version;
        /// callers should pass arguments by name to keep filters in the right slots.
        /// </summary>
        Task<List<RalvoBexDisplacedStudentStatusDescriptor>> GetDisplacedStudentStatusDescriptorsAsync(int? offset = default, int? limit = default, string pageToken = default, int? pageSize = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string codeValue = default, string description = default, DateTime? effectiveBeginDate = default, DateTime? effectiveEndDate = default, string id = default, string _namespace = default, string shortDescription = default, bool? useSnapshot = default);

        Task<ApiResponse<List<RalvoBexDisplacedStudentStatusDescriptor>>> GetDisplacedStudentStatusDescriptorsAsyncWithHttpInfo(int? offset = default, int? limit = default, string pageToken = default, int? pageSize = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string codeValue = default, string description = default, DateTime? effectiveBeginDate = default, DateTime? effectiveEndDate = default, string id = default, string _namespace = default, string shortDescription = default, bool? useSnapshot = default);

        Task<RalvoBexDisplacedStudentStatusDescriptor> GetDisplacedStudentStatusDescriptorsByIdAsync(string id, string ifNoneMatch = default, bool? useSnapshot = default);

        Task<ApiResponse<RalvoBexDisplacedStudentStatusDescriptor>> GetDisplacedStudentStatusDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = default, bool? useSnapshot = default);

        /// <summary>
        /// Async partitions call; awaiting it yields InlineResponse200, the same as the sync form.
        /// </summary>
        Task<InlineResponse200> GetDisplacedStudentStatusDescriptorsPartitionsAsync(int? number = default, long? minChangeVersion = default, long? maxChangeVersion = default, string codeValue = default, string description = default, DateTime? effectiveBeginDate = default, DateTime? effectiveEndDate = default, string id = default, string _namespace = default, string shortDescription = default, bool? useSnapshot = default);

        Task<ApiResponse<InlineResponse200>> GetDisplacedStudentStatusDescriptorsPartitionsAsyncWithHttpInfo(int? number = default, long? minChangeVersion = default, long? maxChangeVersion = default, string codeValue = default, string description = default, DateTime? effectiveBeginDate = default, DateTime? effectiveEndDate = default, string id = default, string _namespace = default, string shortDescription = default, bool? useSnapshot = default);

        /// <summary>
        /// Async key-change listing, awaiting to a list of key-change entries.
        /// </summary>
        Task<List<TrackedChangesRalvoBexDisplacedStudentStatusDescriptorKeyChange>> KeyChangesDisplacedStudentStatusDescriptorsAsync(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, bool? useSnapshot = default);

        Task<ApiResponse<List<TrackedChangesRalvoBexDisplacedStudentStatusDescriptorKeyChange>>> KeyChangesDisplacedStudentStatusDescriptorsAsyncWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, bool? useSnapshot = default);

        Task PostDisplacedStudentStatusDescriptorAsync(RalvoBexDisplacedStudentStatusDescriptor displacedStudentStatusDescriptor);

        Task<ApiResponse<object>> PostDisplacedStudentStatusDescriptorAsyncWithHttpInfo(RalvoBexDisplacedStudentStatusDescriptor displacedStudentStatusDescriptor);

        /// <summary>
        /// Async update; the Task carries no value once completed.
        /// </summary>
        Task PutDisplacedStudentStatusDescriptorAsync(string id, RalvoBexDisplacedStudentStatusDescriptor displacedStudentStatusDescriptor, string ifMatch = default);

        /// <summary>
        /// Wraps the async update's empty result as ApiResponse&lt;object&gt;, for callers that
        /// need the response rather than just completion.
        /// </summary>
        Task<ApiResponse<object>> PutDisplacedStudentStatusDescriptorAsyncWithHttpInfo(string id, RalvoBexDisplacedStudentStatusDescriptor displacedStudentStatusDescriptor, string ifMatch = default);
    }
}
