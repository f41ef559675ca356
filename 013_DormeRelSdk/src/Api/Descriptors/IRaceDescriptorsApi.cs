/*
 * Declares the operations for race descriptor records: delete one, list delete and key-change
 * tracking entries, query, fetch by id, get partitions, create and replace. Each of the eight
 * operations comes in four forms: synchronous or Task-returning, and returning either the bare
 * payload or an ApiResponse wrapper around it. Within an operation, the plain and WithHttpInfo
 * forms take the same parameters. Every filter and paging argument is nullable and defaults to
 * null, so callers pass by name only the ones they need.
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
		/// Adding, removing or reshaping a member here breaks every implementing class.
		/// IRatingLevelDescriptorsApi below has the same shape member for member with its own model
		/// types, so a change made here needs the matching change there to keep the two alike.
		/// </summary>
		public interface IRaceDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Takes the record id and an optional ifMatch string and returns nothing; the WithHttpInfo
        /// form is the one that exposes the response wrapper.
        /// </summary>
        void DeleteRaceDescriptorById (string id, string ifMatch = null);


        /// <summary>
        /// With no payload to carry, the wrapper is typed ApiResponse&lt;object&gt;; Post and Put
        /// use the same wrapper type for the same reason.
        /// </summary>
        ApiResponse<object> DeleteRaceDescriptorByIdWithHttpInfo (string id, string ifMatch = null);

        /// <summary>
        /// Pages only by offset and limit, with no pageToken or pageSize as GetRaceDescriptors has.
        /// It narrows by the minChangeVersion and maxChangeVersion pair of long bounds.
        /// </summary>
        List<TrackedChangesRalvoBexRaceDescriptorDelete> DeletesRaceDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        ApiResponse<List<TrackedChangesRalvoBexRaceDescriptorDelete>> DeletesRaceDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Accepts two paging styles, offset/limit and pageToken/pageSize, plus field filters; this
        /// contract does not say which style wins when both are given. _namespace has a leading
        /// underscore because namespace is a reserved C# keyword.
        /// </summary>
        List<RalvoBexRaceDescriptor> GetRaceDescriptors (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        ApiResponse<List<RalvoBexRaceDescriptor>> GetRaceDescriptorsWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        /// <summary>
        /// Fetches one record by its required id; ifNoneMatch and useSnapshot may be left null.
        /// </summary>
        RalvoBexRaceDescriptor GetRaceDescriptorsById (string id, string ifNoneMatch = null, bool? useSnapshot = null);

        ApiResponse<RalvoBexRaceDescriptor> GetRaceDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null);

        /// <summary>
        /// Takes the same field filters as GetRaceDescriptors, but a single nullable number in
        /// place of paging arguments. It returns InlineResponse200, the same type the rating-level
        /// partitions call returns.
        /// </summary>
        InlineResponse200 GetRaceDescriptorsPartitions (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        ApiResponse<InlineResponse200> GetRaceDescriptorsPartitionsWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        /// <summary>
        /// Same parameter list as DeletesRaceDescriptors, but yields key-change tracking entries
        /// instead of delete entries.
        /// </summary>
        List<TrackedChangesRalvoBexRaceDescriptorKeyChange> KeyChangesRaceDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        ApiResponse<List<TrackedChangesRalvoBexRaceDescriptorKeyChange>> KeyChangesRaceDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Post takes only the body, while Put takes the target id as a separate argument beside
        /// the body plus an optional ifMatch.
        /// </summary>
        void PostRaceDescriptor (RalvoBexRaceDescriptor raceDescriptor );

        ApiResponse<object> PostRaceDescriptorWithHttpInfo (RalvoBexRaceDescriptor raceDescriptor );

        void PutRaceDescriptor (string id, RalvoBexRaceDescriptor raceDescriptor, string ifMatch = null);

        ApiResponse<object> PutRaceDescriptorWithHttpInfo (string id, RalvoBexRaceDescriptor raceDescriptor, string ifMatch = null);

        /// <summary>
        /// The asynchronous half repeats each synchronous signature exactly, returning Task or
        /// Task&lt;T&gt; in place of void or T.
        /// </summary>
        Task DeleteRaceDescriptorByIdAsync (string id, string ifMatch = null);

        Task<ApiResponse<object>> DeleteRaceDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);

        /// <summary>
        /// These null defaults apply when the caller holds an IRaceDescriptorsApi reference. C#
        /// takes optional-parameter defaults from the declared type of the call target, so an
        /// implementing class's own defaults matter only when it is called through the class type.
        /// </summary>
        Task<List<TrackedChangesRalvoBexRaceDescriptorDelete>> DeletesRaceDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        Task<ApiResponse<List<TrackedChangesRalvoBexRaceDescriptorDelete>>> DeletesRaceDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        Task<List<RalvoBexRaceDescriptor>> GetRaceDescriptorsAsync (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        Task<ApiResponse<List<RalvoBexRaceDescriptor>>> GetRaceDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        Task<RalvoBexRaceDescriptor> GetRaceDescriptorsByIdAsync (string id, string ifNoneMatch = null, bool? useSnapshot = null);

        Task<ApiResponse<RalvoBexRaceDescriptor>> GetRaceDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null);

        Task<InlineResponse200> GetRaceDescriptorsPartitionsAsync (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        Task<ApiResponse<InlineResponse200>> GetRaceDescriptorsPartitionsAsyncWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        Task<List<TrackedChangesRalvoBexRaceDescriptorKeyChange>> KeyChangesRaceDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        Task<ApiResponse<List<TrackedChangesRalvoBexRaceDescriptorKeyChange>>> KeyChangesRaceDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        Task PostRaceDescriptorAsync (RalvoBexRaceDescriptor raceDescriptor );

        Task<ApiResponse<object>> PostRaceDescriptorAsyncWithHttpInfo (RalvoBexRaceDescriptor raceDescriptor );

        Task PutRaceDescriptorAsync (string id, RalvoBexRaceDescriptor raceDescriptor, string ifMatch = null);

        /// <summary>
        /// Last of the 32 members; its ifMatch default, like every other here, is null.
        /// </summary>
        Task<ApiResponse<object>> PutRaceDescriptorAsyncWithHttpInfo (string id, RalvoBexRaceDescriptor raceDescriptor,
            string ifMatch = null);

    }
}
