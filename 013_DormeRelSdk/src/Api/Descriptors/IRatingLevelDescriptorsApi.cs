/*
 * Declares the operations for rating level descriptor records, parallel to the race descriptor
 * interface above but typed on RalvoBexRatingLevelDescriptor and its tracked-change models. Each
 * of the eight operations (single delete, delete tracking, query, fetch by id, partitions,
 * key-change tracking, create, replace) appears as a synchronous and a Task-returning method. Each
 * of those comes as a payload-only call and a WithHttpInfo call returning ApiResponse<T>. Optional
 * arguments are nullable types defaulting to null, and the id and body arguments are the only
 * required ones.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RestSharp;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.Models.Descriptors;

namespace DormeRel.Sdk.Api.Descriptors
{
		/// <summary>
		/// Any class implementing this must also satisfy IApiAccessor, since the interface inherits
		/// it.
		/// </summary>
		public interface IRatingLevelDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Removes one rating level descriptor by id. ifMatch is an optional string that defaults
        /// to null.
        /// </summary>
        void DeleteRatingLevelDescriptorById (string id, string ifMatch = null);


        /// <summary>
        /// Returns ApiResponse&lt;object&gt; because the plain form is void and has no payload type
        /// to wrap.
        /// </summary>
        ApiResponse<object> DeleteRatingLevelDescriptorByIdWithHttpInfo (string id, string ifMatch = null);

        /// <summary>
        /// Offset and limit are the only paging arguments here. totalCount and useSnapshot are
        /// nullable flags, so omitting them leaves them null rather than false.
        /// </summary>
        List<TrackedChangesRalvoBexRatingLevelDescriptorDelete> DeletesRatingLevelDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Wraps the same delete-tracking list in ApiResponse so callers can reach the response
        /// envelope as well as the entries.
        /// </summary>
        ApiResponse<List<TrackedChangesRalvoBexRatingLevelDescriptorDelete>> DeletesRatingLevelDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Carries fifteen optional parameters, and positional calls depend on their exact order.
        /// Inserting a parameter mid-list would silently shift every positional caller, so naming
        /// arguments is the safer way to call this.
        /// </summary>
        List<RalvoBexRatingLevelDescriptor> GetRatingLevelDescriptors (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        ApiResponse<List<RalvoBexRatingLevelDescriptor>> GetRatingLevelDescriptorsWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        /// <summary>
        /// The id is required, while ifNoneMatch and useSnapshot are optional.
        /// </summary>
        RalvoBexRatingLevelDescriptor GetRatingLevelDescriptorsById (string id, string ifNoneMatch = null, bool? useSnapshot = null);

        ApiResponse<RalvoBexRatingLevelDescriptor> GetRatingLevelDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null);

        /// <summary>
        /// Shares the field filters of GetRatingLevelDescriptors but takes number in place of
        /// offset, limit and page arguments. The result type InlineResponse200 is common to both
        /// descriptor interfaces.
        /// </summary>
        InlineResponse200 GetRatingLevelDescriptorsPartitions (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        ApiResponse<InlineResponse200> GetRatingLevelDescriptorsPartitionsWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        /// <summary>
        /// Mirrors DeletesRatingLevelDescriptors parameter for parameter, returning key-change
        /// tracking entries.
        /// </summary>
        List<TrackedChangesRalvoBexRatingLevelDescriptorKeyChange> KeyChangesRatingLevelDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        ApiResponse<List<TrackedChangesRalvoBexRatingLevelDescriptorKeyChange>> KeyChangesRatingLevelDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Create takes only the descriptor body, with no id argument.
        /// </summary>
        void PostRatingLevelDescriptor (RalvoBexRatingLevelDescriptor ratingLevelDescriptor );

        ApiResponse<object> PostRatingLevelDescriptorWithHttpInfo (RalvoBexRatingLevelDescriptor ratingLevelDescriptor );

        /// <summary>
        /// Replace takes the id separately from the body, so the two arrive as independent
        /// arguments.
        /// </summary>
        void PutRatingLevelDescriptor (string id, RalvoBexRatingLevelDescriptor ratingLevelDescriptor, string ifMatch = null);

        ApiResponse<object> PutRatingLevelDescriptorWithHttpInfo (string id, RalvoBexRatingLevelDescriptor ratingLevelDescriptor, string ifMatch = null);

        /// <summary>
        /// From here down, each synchronous member reappears with an Async suffix and a Task or
        /// Task&lt;T&gt; return. Both halves must change together.
        /// </summary>
        Task DeleteRatingLevelDescriptorByIdAsync (string id, string ifMatch = null);

        Task<ApiResponse<object>> DeleteRatingLevelDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);

        Task<List<TrackedChangesRalvoBexRatingLevelDescriptorDelete>> DeletesRatingLevelDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        Task<ApiResponse<List<TrackedChangesRalvoBexRatingLevelDescriptorDelete>>> DeletesRatingLevelDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// The Task-returning list query keeps the same fifteen-parameter order as its synchronous
        /// counterpart.
        /// </summary>
        Task<List<RalvoBexRatingLevelDescriptor>> GetRatingLevelDescriptorsAsync (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        Task<ApiResponse<List<RalvoBexRatingLevelDescriptor>>> GetRatingLevelDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        Task<RalvoBexRatingLevelDescriptor> GetRatingLevelDescriptorsByIdAsync (string id, string ifNoneMatch = null, bool? useSnapshot = null);

        Task<ApiResponse<RalvoBexRatingLevelDescriptor>> GetRatingLevelDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null);

        /// <summary>
        /// The Task-returning partitions call keeps number as its first parameter, as the
        /// synchronous one does.
        /// </summary>
        Task<InlineResponse200> GetRatingLevelDescriptorsPartitionsAsync (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        Task<ApiResponse<InlineResponse200>> GetRatingLevelDescriptorsPartitionsAsyncWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        Task<List<TrackedChangesRalvoBexRatingLevelDescriptorKeyChange>> KeyChangesRatingLevelDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        Task<ApiResponse<List<TrackedChangesRalvoBexRatingLevelDescriptorKeyChange>>> KeyChangesRatingLevelDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Like the synchronous create, this takes only the body and yields a bare Task with no
        /// payload.
        /// </summary>
        Task PostRatingLevelDescriptorAsync (RalvoBexRatingLevelDescriptor ratingLevelDescriptor );

        Task<ApiResponse<object>> PostRatingLevelDescriptorAsyncWithHttpInfo (RalvoBexRatingLevelDescriptor ratingLevelDescriptor );

        Task PutRatingLevelDescriptorAsync (string id, RalvoBexRatingLevelDescriptor ratingLevelDescriptor, string ifMatch = null);

        /// <summary>
        /// Ends the interface; its ifMatch default of null matches the synchronous
        /// PutRatingLevelDescriptorWithHttpInfo.
        /// </summary>
        Task<ApiResponse<object>> PutRatingLevelDescriptorAsyncWithHttpInfo (string id, RalvoBexRatingLevelDescriptor ratingLevelDescriptor,
            string ifMatch = null);

    }
}
