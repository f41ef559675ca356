/*
 * Defines the client contract for RalvoBexTravelDayofWeekDescriptor records: paged and filtered
 * listing, fetching by id, partition queries, creating, replacing and deleting a record, and
 * reading tracked delete and key-change lists. The 32 methods cover eight operations, each offered
 * in four forms. These are a synchronous call, a synchronous call whose ApiResponse<T> wraps the
 * plain call's result type (Object for the void ones), and asynchronous Task forms of those two.
 * The signatures impose no ordering between calls. Filters, paging values and snapshot flags are
 * all nullable with null defaults, so a caller passes only the ones it sets.
 */
using System;
using System.Collections.Generic;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Descriptors;

namespace MelbeLix.Sdk.Api.Descriptors
{
    /// <summary>
    /// The interface inherits IApiAccessor. Sixteen synchronous declarations are followed by
    /// sixteen async ones in matching order.
    /// </summary>
    public interface ITravelDayofWeekDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Deletes by id; the optional ifMatch string is its only other argument.
        /// </summary>
        void DeleteTravelDayofWeekDescriptorById (string id, string ifMatch = null);
        /// <summary>
        /// Returns ApiResponse&lt;Object&gt; for an operation whose plain form is void, which gives
        /// callers a result object where DeleteTravelDayofWeekDescriptorById gives none.
        /// </summary>
        ApiResponse<Object> DeleteTravelDayofWeekDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Returns tracked delete entries. Paging is offset/limit only, minChangeVersion and
        /// maxChangeVersion can bound the changes, and there are no code, description or date
        /// filters.
        /// </summary>
        List<TrackedChangesRalvoBexTravelDayofWeekDescriptorDelete> DeletesTravelDayofWeekDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<List<TrackedChangesRalvoBexTravelDayofWeekDescriptorDelete>> DeletesTravelDayofWeekDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Combines two paging styles, offset/limit and pageToken/pageSize, with a nullable filter
        /// for each descriptor field. effectiveBeginDate and effectiveEndDate are DateTime?, so
        /// either can be skipped. _namespace avoids the reserved C# keyword.
        /// </summary>
        List<RalvoBexTravelDayofWeekDescriptor> GetTravelDayofWeekDescriptors (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        ApiResponse<List<RalvoBexTravelDayofWeekDescriptor>> GetTravelDayofWeekDescriptorsWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// Fetches a single record; it takes the id plus an optional ifNoneMatch string and
        /// useSnapshot flag.
        /// </summary>
        RalvoBexTravelDayofWeekDescriptor GetTravelDayofWeekDescriptorsById (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        ApiResponse<RalvoBexTravelDayofWeekDescriptor> GetTravelDayofWeekDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Partition query: it uses the same filters and version bounds as the list query but no
        /// paging, adds an optional number, and yields InlineResponse200 rather than descriptors.
        /// </summary>
        InlineResponse200 GetTravelDayofWeekDescriptorsPartitions (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        ApiResponse<InlineResponse200> GetTravelDayofWeekDescriptorsPartitionsWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// Matches DeletesTravelDayofWeekDescriptors parameter for parameter, but yields key-change
        /// entries.
        /// </summary>
        List<TrackedChangesRalvoBexTravelDayofWeekDescriptorKeyChange> KeyChangesTravelDayofWeekDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<List<TrackedChangesRalvoBexTravelDayofWeekDescriptorKeyChange>> KeyChangesTravelDayofWeekDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Post takes no id argument, only the descriptor.
        /// </summary>
        void PostTravelDayofWeekDescriptor (RalvoBexTravelDayofWeekDescriptor travelDayofWeekDescriptor);
        ApiResponse<Object> PostTravelDayofWeekDescriptorWithHttpInfo (RalvoBexTravelDayofWeekDescriptor travelDayofWeekDescriptor);
        /// <summary>
        /// Put requires id and descriptor together, with ifMatch optional and null by default.
        /// </summary>
        void PutTravelDayofWeekDescriptor (string id, RalvoBexTravelDayofWeekDescriptor travelDayofWeekDescriptor, string ifMatch = null);
        ApiResponse<Object> PutTravelDayofWeekDescriptorWithHttpInfo (string id, RalvoBexTravelDayofWeekDescriptor travelDayofWeekDescriptor, string ifMatch = null);
        /// <summary>
        /// From here each async member repeats a synchronous member's parameters and defaults
        /// exactly. Void operations become Task and the rest become Task&lt;T&gt; of the
        /// synchronous return type.
        /// </summary>
        System.Threading.Tasks.Task DeleteTravelDayofWeekDescriptorByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteTravelDayofWeekDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexTravelDayofWeekDescriptorDelete>> DeletesTravelDayofWeekDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexTravelDayofWeekDescriptorDelete>>> DeletesTravelDayofWeekDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Takes all fifteen optional list-query arguments and completes with the same list type as
        /// GetTravelDayofWeekDescriptors.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexTravelDayofWeekDescriptor>> GetTravelDayofWeekDescriptorsAsync (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexTravelDayofWeekDescriptor>>> GetTravelDayofWeekDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<RalvoBexTravelDayofWeekDescriptor> GetTravelDayofWeekDescriptorsByIdAsync (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexTravelDayofWeekDescriptor>> GetTravelDayofWeekDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Like its synchronous twin, it resolves to InlineResponse200 rather than descriptor
        /// objects.
        /// </summary>
        System.Threading.Tasks.Task<InlineResponse200> GetTravelDayofWeekDescriptorsPartitionsAsync (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<InlineResponse200>> GetTravelDayofWeekDescriptorsPartitionsAsyncWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexTravelDayofWeekDescriptorKeyChange>> KeyChangesTravelDayofWeekDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexTravelDayofWeekDescriptorKeyChange>>> KeyChangesTravelDayofWeekDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Completes with no value; use PostTravelDayofWeekDescriptorAsyncWithHttpInfo to receive
        /// the ApiResponse&lt;Object&gt;.
        /// </summary>
        System.Threading.Tasks.Task PostTravelDayofWeekDescriptorAsync (RalvoBexTravelDayofWeekDescriptor travelDayofWeekDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostTravelDayofWeekDescriptorAsyncWithHttpInfo (RalvoBexTravelDayofWeekDescriptor travelDayofWeekDescriptor);
        /// <summary>
        /// Completes with no value; use PutTravelDayofWeekDescriptorAsyncWithHttpInfo when the
        /// ApiResponse&lt;Object&gt; is needed.
        /// </summary>
        System.Threading.Tasks.Task PutTravelDayofWeekDescriptorAsync (string id, RalvoBexTravelDayofWeekDescriptor travelDayofWeekDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutTravelDayofWeekDescriptorAsyncWithHttpInfo (string id, RalvoBexTravelDayofWeekDescriptor travelDayofWeekDescriptor, string ifMatch = null);
    }
}
