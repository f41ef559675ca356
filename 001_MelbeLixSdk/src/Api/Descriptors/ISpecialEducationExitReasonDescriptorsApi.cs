/*
 * Declares the client contract for special education exit reason descriptor records. It repeats
 * the shape of the source system descriptor interface member for member, with only the record and
 * change-feed types renamed. There are eight operations, and each has a blocking call, a blocking
 * WithHttpInfo call, a Task call and a Task WithHttpInfo call, with identical parameters within
 * each group of four. The WithHttpInfo forms return ApiResponse around the payload, using Object
 * where the plain form returns nothing. The partition calls return InlineResponse200, the same
 * type the source system interface uses. The interface holds no state and extends IApiAccessor.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Descriptors;

namespace MelbeLix.Sdk.Api.Descriptors
{
    /// <summary>
    /// Optional parameters throughout are nullable types defaulting to null. When a call goes
    /// through this interface, these defaults apply regardless of any defaults an implementing
    /// class declares, because C# binds defaults to the static type of the call.
    /// </summary>
    public interface ISpecialEducationExitReasonDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// The two required-by-position arguments are id and nothing else; ifMatch may be omitted
        /// and then arrives as null.
        /// </summary>
        void DeleteSpecialEducationExitReasonDescriptorById (string id, string ifMatch = null);
        ApiResponse<Object> DeleteSpecialEducationExitReasonDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Returns a list of the delete change type, driven by offset, limit, a long change-version
        /// range and two flags, without record filters.
        /// </summary>
        List<TrackedChangesRalvoBexSpecialEducationExitReasonDescriptorDelete> DeletesSpecialEducationExitReasonDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<List<TrackedChangesRalvoBexSpecialEducationExitReasonDescriptorDelete>> DeletesSpecialEducationExitReasonDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Declares both offset/limit and pageToken/pageSize pairs, which all default to null. The
        /// combined use of both pairs is left to the implementation. _namespace is underscored
        /// because namespace is reserved in C#.
        /// </summary>
        List<RalvoBexSpecialEducationExitReasonDescriptor> GetSpecialEducationExitReasonDescriptors (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        ApiResponse<List<RalvoBexSpecialEducationExitReasonDescriptor>> GetSpecialEducationExitReasonDescriptorsWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// Returns a single record rather than a list, keyed by a required id, with ifNoneMatch and
        /// useSnapshot as options.
        /// </summary>
        RalvoBexSpecialEducationExitReasonDescriptor GetSpecialEducationExitReasonDescriptorsById (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        ApiResponse<RalvoBexSpecialEducationExitReasonDescriptor> GetSpecialEducationExitReasonDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Uses number in place of the list call's paging arguments. It takes the same
        /// change-version bounds and record filters, from codeValue to shortDescription.
        /// </summary>
        InlineResponse200 GetSpecialEducationExitReasonDescriptorsPartitions (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        ApiResponse<InlineResponse200> GetSpecialEducationExitReasonDescriptorsPartitionsWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// Has the same parameters as the deletions feed. Only the element type, a key-change
        /// record, differs, so both feeds can share one paging loop.
        /// </summary>
        List<TrackedChangesRalvoBexSpecialEducationExitReasonDescriptorKeyChange> KeyChangesSpecialEducationExitReasonDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<List<TrackedChangesRalvoBexSpecialEducationExitReasonDescriptorKeyChange>> KeyChangesSpecialEducationExitReasonDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Accepts a whole record and no id, so any identity must come from the record itself or
        /// from the implementation.
        /// </summary>
        void PostSpecialEducationExitReasonDescriptor (RalvoBexSpecialEducationExitReasonDescriptor specialEducationExitReasonDescriptor);
        ApiResponse<Object> PostSpecialEducationExitReasonDescriptorWithHttpInfo (RalvoBexSpecialEducationExitReasonDescriptor specialEducationExitReasonDescriptor);
        /// <summary>
        /// Requires both id and the record, while ifMatch is optional. The signature itself does
        /// not check id against the record's contents.
        /// </summary>
        void PutSpecialEducationExitReasonDescriptor (string id, RalvoBexSpecialEducationExitReasonDescriptor specialEducationExitReasonDescriptor, string ifMatch = null);
        ApiResponse<Object> PutSpecialEducationExitReasonDescriptorWithHttpInfo (string id, RalvoBexSpecialEducationExitReasonDescriptor specialEducationExitReasonDescriptor, string ifMatch = null);
        /// <summary>
        /// This starts the Task-returning half, which lists the operations in the same order as the
        /// blocking half above.
        /// </summary>
        Task DeleteSpecialEducationExitReasonDescriptorByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteSpecialEducationExitReasonDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Completes with the same list type as the blocking deletions feed and takes the same six
        /// optional arguments.
        /// </summary>
        Task<List<TrackedChangesRalvoBexSpecialEducationExitReasonDescriptorDelete>> DeletesSpecialEducationExitReasonDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexSpecialEducationExitReasonDescriptorDelete>>> DeletesSpecialEducationExitReasonDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Mirrors the blocking list call exactly, so a caller moving to async changes only the
        /// method name and adds an await.
        /// </summary>
        Task<List<RalvoBexSpecialEducationExitReasonDescriptor>> GetSpecialEducationExitReasonDescriptorsAsync(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        Task<ApiResponse<List<RalvoBexSpecialEducationExitReasonDescriptor>>> GetSpecialEducationExitReasonDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// Completes with one record, or its ApiResponse wrapper in the next member, for the given
        /// id.
        /// </summary>
        Task<RalvoBexSpecialEducationExitReasonDescriptor> GetSpecialEducationExitReasonDescriptorsByIdAsync(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        Task<ApiResponse<RalvoBexSpecialEducationExitReasonDescriptor>> GetSpecialEducationExitReasonDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        Task<InlineResponse200> GetSpecialEducationExitReasonDescriptorsPartitionsAsync(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        Task<ApiResponse<InlineResponse200>> GetSpecialEducationExitReasonDescriptorsPartitionsAsyncWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// Uses the same arguments as the async deletions feed, differing only in the key-change
        /// element type.
        /// </summary>
        Task<List<TrackedChangesRalvoBexSpecialEducationExitReasonDescriptorKeyChange>> KeyChangesSpecialEducationExitReasonDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexSpecialEducationExitReasonDescriptorKeyChange>>> KeyChangesSpecialEducationExitReasonDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Yields a bare Task; its AsyncWithHttpInfo partner on the next line completes with
        /// ApiResponse of Object for callers that need response details.
        /// </summary>
        Task PostSpecialEducationExitReasonDescriptorAsync(RalvoBexSpecialEducationExitReasonDescriptor specialEducationExitReasonDescriptor);
        Task<ApiResponse<Object>> PostSpecialEducationExitReasonDescriptorAsyncWithHttpInfo(RalvoBexSpecialEducationExitReasonDescriptor specialEducationExitReasonDescriptor);
        /// <summary>
        /// Matches the blocking replace call in argument order, with id first, then the record,
        /// then the optional ifMatch.
        /// </summary>
        Task PutSpecialEducationExitReasonDescriptorAsync(string id, RalvoBexSpecialEducationExitReasonDescriptor specialEducationExitReasonDescriptor, string ifMatch = null);
        Task<ApiResponse<Object>> PutSpecialEducationExitReasonDescriptorAsyncWithHttpInfo(string id, RalvoBexSpecialEducationExitReasonDescriptor specialEducationExitReasonDescriptor, string ifMatch = null);
    }
}
