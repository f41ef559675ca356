/*
 * Declares the client contract for grading period descriptor resources. It covers eight
 * operations: delete by id, list deletions, list, get by id, partitions, list key changes, create
 * and replace. Each operation comes in four shapes: a plain method returning the payload, a
 * WithHttpInfo twin wrapping the same payload in ApiResponse, and Task-returning async versions of
 * both. Callers therefore choose between blocking and awaitable use, and between bare results and
 * the wrapper. Implementations must also satisfy IApiAccessor.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.Models.Descriptors;

namespace DormeRel.Sdk.Api.Descriptors
{
    /// <summary>
    /// Holds 32 members, 16 synchronous and 16 asynchronous; adding an operation means adding all
    /// four shapes so it matches every other operation here.
    /// </summary>
    public interface IGradingPeriodDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Only id is required, and ifMatch stays null unless passed. The plain form returns
        /// nothing, while its twin returns ApiResponse&lt;Object&gt;, the same wrapper type Post
        /// and Put use.
        /// </summary>
        void DeleteGradingPeriodDescriptorById (string id, string ifMatch = null);
        ApiResponse<Object> DeleteGradingPeriodDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Deletions and key changes share one parameter list: offset/limit paging, a min/max
        /// change version pair typed long?, totalCount and useSnapshot. They take no field filters
        /// and no pageToken, unlike the list call below.
        /// </summary>
        List<TrackedChangesRalvoBexGradingPeriodDescriptorDelete> DeletesGradingPeriodDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<List<TrackedChangesRalvoBexGradingPeriodDescriptorDelete>> DeletesGradingPeriodDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Takes two paging styles side by side, offset/limit and pageToken/pageSize, plus the
        /// change version pair and six field filters. All 15 parameters are named optionals, so
        /// GetGradingPeriodDescriptors(limit: 25, minChangeVersion: 100) leaves the other thirteen
        /// null. The parameter _namespace carries a leading underscore because namespace is a C#
        /// keyword.
        /// </summary>
        List<RalvoBexGradingPeriodDescriptor> GetGradingPeriodDescriptors (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        ApiResponse<List<RalvoBexGradingPeriodDescriptor>> GetGradingPeriodDescriptorsWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// id is required, while ifNoneMatch and useSnapshot default to null. The single descriptor
        /// comes back bare here and inside ApiResponse from the twin.
        /// </summary>
        RalvoBexGradingPeriodDescriptor GetGradingPeriodDescriptorsById (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        ApiResponse<RalvoBexGradingPeriodDescriptor> GetGradingPeriodDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Accepts the same field filters and change version pair as the list call, but no offset,
        /// limit, page token or totalCount. Its only extra input is an int? number, and it returns
        /// InlineResponse200 rather than a descriptor list.
        /// </summary>
        InlineResponse200 GetGradingPeriodDescriptorsPartitions (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        ApiResponse<InlineResponse200> GetGradingPeriodDescriptorsPartitionsWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        List<TrackedChangesRalvoBexGradingPeriodDescriptorKeyChange> KeyChangesGradingPeriodDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<List<TrackedChangesRalvoBexGradingPeriodDescriptorKeyChange>> KeyChangesGradingPeriodDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Create takes only the descriptor body and no id. Replace, below, needs both the id and
        /// the body, with ifMatch optional.
        /// </summary>
        void PostGradingPeriodDescriptor (RalvoBexGradingPeriodDescriptor gradingPeriodDescriptor);
        ApiResponse<Object> PostGradingPeriodDescriptorWithHttpInfo (RalvoBexGradingPeriodDescriptor gradingPeriodDescriptor);
        void PutGradingPeriodDescriptor (string id, RalvoBexGradingPeriodDescriptor gradingPeriodDescriptor, string ifMatch = null);
        ApiResponse<Object> PutGradingPeriodDescriptorWithHttpInfo (string id, RalvoBexGradingPeriodDescriptor gradingPeriodDescriptor, string ifMatch = null);

        /// <summary>
        /// The async half repeats each synchronous signature with Async placed before any
        /// WithHttpInfo suffix. Methods that return void become Task, and the rest become Task of
        /// the same type.
        /// </summary>
        Task DeleteGradingPeriodDescriptorByIdAsync (string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteGradingPeriodDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);

        Task<List<TrackedChangesRalvoBexGradingPeriodDescriptorDelete>> DeletesGradingPeriodDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexGradingPeriodDescriptorDelete>>> DeletesGradingPeriodDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Defaults match the synchronous list call exactly, so switching a caller between the two
        /// forms changes only the await, not the arguments.
        /// </summary>
        Task<List<RalvoBexGradingPeriodDescriptor>> GetGradingPeriodDescriptorsAsync (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        Task<ApiResponse<List<RalvoBexGradingPeriodDescriptor>>> GetGradingPeriodDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        Task<RalvoBexGradingPeriodDescriptor> GetGradingPeriodDescriptorsByIdAsync (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        Task<ApiResponse<RalvoBexGradingPeriodDescriptor>> GetGradingPeriodDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        Task<InlineResponse200> GetGradingPeriodDescriptorsPartitionsAsync (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        Task<ApiResponse<InlineResponse200>> GetGradingPeriodDescriptorsPartitionsAsyncWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        Task<List<TrackedChangesRalvoBexGradingPeriodDescriptorKeyChange>> KeyChangesGradingPeriodDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexGradingPeriodDescriptorKeyChange>>> KeyChangesGradingPeriodDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Post and Put async forms return a bare Task, so awaiting them yields no value. Use the
        /// WithHttpInfo versions to get ApiResponse&lt;Object&gt;.
        /// </summary>
        Task PostGradingPeriodDescriptorAsync (RalvoBexGradingPeriodDescriptor gradingPeriodDescriptor);
        Task<ApiResponse<Object>> PostGradingPeriodDescriptorAsyncWithHttpInfo (RalvoBexGradingPeriodDescriptor gradingPeriodDescriptor);
        Task PutGradingPeriodDescriptorAsync (string id, RalvoBexGradingPeriodDescriptor gradingPeriodDescriptor, string ifMatch = null);
        Task<ApiResponse<Object>> PutGradingPeriodDescriptorAsyncWithHttpInfo (string id, RalvoBexGradingPeriodDescriptor gradingPeriodDescriptor, string ifMatch = null);
    }
}
