/*
 * Declares one descriptor resource's client contract: eight operations, each offered in four
 * forms. The operations are delete by id, list deletions, list, get by id, partitions, list key
 * changes, create and replace. A plain method returns the deserialized result or nothing, and its
 * WithHttpInfo twin wraps the same result in ApiResponse. The Async forms return Task or Task<T>
 * for those same two shapes. Every optional parameter is a nullable type defaulting to null, so
 * callers can pass only what they need by name.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Descriptors;

namespace MelbeLix.Sdk.Api.Descriptors
{
    /// <summary>
    /// Implementations must supply all 32 members below as well as those inherited from
    /// IApiAccessor. The sync and async halves match parameter for parameter, so changing one
    /// signature means repeating the change in its three siblings.
    /// </summary>
    public interface IInterventionEffectivenessRatingDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// id is the only required argument, and ifMatch defaults to null. The method returns void,
        /// so a caller that needs response details has to use a WithHttpInfo variant instead.
        /// </summary>
        void DeleteInterventionEffectivenessRatingDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// Delete has no result type, so the wrapper is typed ApiResponse&lt;Object&gt;; the Post
        /// and Put WithHttpInfo methods follow the same rule.
        /// </summary>
        ApiResponse<Object> DeleteInterventionEffectivenessRatingDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Takes offset and limit but, unlike the main list call, no pageToken, pageSize or field
        /// filters. Results are narrowed only by position and by the
        /// minChangeVersion/maxChangeVersion pair, which are long? rather than int?.
        /// </summary>
        List<TrackedChangesRalvoBexInterventionEffectivenessRatingDescriptorDelete> DeletesInterventionEffectivenessRatingDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<List<TrackedChangesRalvoBexInterventionEffectivenessRatingDescriptorDelete>> DeletesInterventionEffectivenessRatingDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Accepts 15 optional parameters, combining offset/limit and pageToken/pageSize paging
        /// with field filters. For example, GetInterventionEffectivenessRatingDescriptors(limit:
        /// 25, codeValue: "x") leaves the other 13 arguments null. The filter is spelled _namespace
        /// because namespace is a C# keyword.
        /// </summary>
        List<RalvoBexInterventionEffectivenessRatingDescriptor> GetInterventionEffectivenessRatingDescriptors(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        ApiResponse<List<RalvoBexInterventionEffectivenessRatingDescriptor>> GetInterventionEffectivenessRatingDescriptorsWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// Returns a single descriptor rather than a list; id is required, while ifNoneMatch and
        /// useSnapshot are optional.
        /// </summary>
        RalvoBexInterventionEffectivenessRatingDescriptor GetInterventionEffectivenessRatingDescriptorsById(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        ApiResponse<RalvoBexInterventionEffectivenessRatingDescriptor> GetInterventionEffectivenessRatingDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Shares the list call's field filters and change-version range but takes a single int?
        /// number instead of paging arguments. It returns InlineResponse200 rather than descriptor
        /// objects.
        /// </summary>
        InlineResponse200 GetInterventionEffectivenessRatingDescriptorsPartitions(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        ApiResponse<InlineResponse200> GetInterventionEffectivenessRatingDescriptorsPartitionsWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// Has the same parameter shape as the deletions listing, but its items are
        /// TrackedChangesRalvoBexInterventionEffectivenessRatingDescriptorKeyChange, a type
        /// distinct from both the descriptor and the delete record.
        /// </summary>
        List<TrackedChangesRalvoBexInterventionEffectivenessRatingDescriptorKeyChange> KeyChangesInterventionEffectivenessRatingDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<List<TrackedChangesRalvoBexInterventionEffectivenessRatingDescriptorKeyChange>> KeyChangesInterventionEffectivenessRatingDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Create takes only the body object, with no separate id or ifMatch; Put is the call that
        /// addresses a record by id.
        /// </summary>
        void PostInterventionEffectivenessRatingDescriptor(RalvoBexInterventionEffectivenessRatingDescriptor interventionEffectivenessRatingDescriptor);
        ApiResponse<Object> PostInterventionEffectivenessRatingDescriptorWithHttpInfo(RalvoBexInterventionEffectivenessRatingDescriptor interventionEffectivenessRatingDescriptor);
        /// <summary>
        /// id is passed separately from the body object, and ifMatch is optional, so callers may
        /// supply only id and body.
        /// </summary>
        void PutInterventionEffectivenessRatingDescriptor(string id, RalvoBexInterventionEffectivenessRatingDescriptor interventionEffectivenessRatingDescriptor, string ifMatch = null);
        ApiResponse<Object> PutInterventionEffectivenessRatingDescriptorWithHttpInfo(string id, RalvoBexInterventionEffectivenessRatingDescriptor interventionEffectivenessRatingDescriptor, string ifMatch = null);
        /// <summary>
        /// The async counterparts start here and run to the end of the interface. Each returns Task
        /// where the sync form returns void, and Task&lt;T&gt; where it returns T, with identical
        /// parameter lists and defaults.
        /// </summary>
        Task DeleteInterventionEffectivenessRatingDescriptorByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteInterventionEffectivenessRatingDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<TrackedChangesRalvoBexInterventionEffectivenessRatingDescriptorDelete>> DeletesInterventionEffectivenessRatingDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexInterventionEffectivenessRatingDescriptorDelete>>> DeletesInterventionEffectivenessRatingDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Keeps the same 15 nullable parameters in the same order as the sync list method, so
        /// positional calls written against the sync form carry over unchanged.
        /// </summary>
        Task<List<RalvoBexInterventionEffectivenessRatingDescriptor>> GetInterventionEffectivenessRatingDescriptorsAsync(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        Task<ApiResponse<List<RalvoBexInterventionEffectivenessRatingDescriptor>>> GetInterventionEffectivenessRatingDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        Task<RalvoBexInterventionEffectivenessRatingDescriptor> GetInterventionEffectivenessRatingDescriptorsByIdAsync(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        Task<ApiResponse<RalvoBexInterventionEffectivenessRatingDescriptor>> GetInterventionEffectivenessRatingDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        Task<InlineResponse200> GetInterventionEffectivenessRatingDescriptorsPartitionsAsync(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        Task<ApiResponse<InlineResponse200>> GetInterventionEffectivenessRatingDescriptorsPartitionsAsyncWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        Task<List<TrackedChangesRalvoBexInterventionEffectivenessRatingDescriptorKeyChange>> KeyChangesInterventionEffectivenessRatingDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexInterventionEffectivenessRatingDescriptorKeyChange>>> KeyChangesInterventionEffectivenessRatingDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        Task PostInterventionEffectivenessRatingDescriptorAsync(RalvoBexInterventionEffectivenessRatingDescriptor interventionEffectivenessRatingDescriptor);
        Task<ApiResponse<Object>> PostInterventionEffectivenessRatingDescriptorAsyncWithHttpInfo(RalvoBexInterventionEffectivenessRatingDescriptor interventionEffectivenessRatingDescriptor);
        Task PutInterventionEffectivenessRatingDescriptorAsync(string id, RalvoBexInterventionEffectivenessRatingDescriptor interventionEffectivenessRatingDescriptor, string ifMatch = null);
        /// <summary>
        /// Every async wrapper method in this interface uses the suffix order AsyncWithHttpInfo,
        /// not WithHttpInfoAsync, and new members would need the same order to sit alongside them.
        /// </summary>
        Task<ApiResponse<Object>> PutInterventionEffectivenessRatingDescriptorAsyncWithHttpInfo(string id, RalvoBexInterventionEffectivenessRatingDescriptor interventionEffectivenessRatingDescriptor, string ifMatch = null);
    }
}
