/*
 * Declares the contract for a client of post-secondary event resources. It has eight operations,
 * and each comes in four forms: a plain call that returns the model, a WithHttpInfo call that
 * returns an ApiResponse wrapper, and asynchronous Task versions of both. All four forms of one
 * operation take the same parameter list, so a change to one form must be repeated in the other
 * three and in every implementing class. Apart from the resource id and the body, every parameter
 * is nullable and defaults to null, so callers pass only what they need.
 */
using RestSharp;
using MelbeLix.Sdk.Client;using System.Threading;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Resources;
using System;
using System.Collections.Generic;

namespace MelbeLix.Sdk.Api.Resources
{
    /// <summary>
    /// Extends IApiAccessor, so an implementer must satisfy that interface as well as the 32
    /// members declared here; adding a member here breaks every existing implementer until it is
    /// added there too.
    /// </summary>
    public interface IPostSecondaryEventsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Returns nothing, so a caller who needs the response details of the delete must use the
        /// WithHttpInfo form below instead.
        /// </summary>
        void DeletePostSecondaryEventById (string id, string ifMatch = null);
        /// <summary>
        /// Takes the same inputs as the plain delete; the wrapper is typed
        /// ApiResponse&lt;Object&gt; because the plain form has no typed result to carry.
        /// </summary>
        ApiResponse<Object> DeletePostSecondaryEventByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// The Deletes and KeyChanges queries share one parameter list: offset, limit, a long
        /// min/max change-version pair, totalCount and useSnapshot. They differ only in the
        /// tracked-change element type they return.
        /// </summary>
        List<TrackedChangesRalvoBexPostSecondaryEventDelete> DeletesPostSecondaryEvents (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<List<TrackedChangesRalvoBexPostSecondaryEventDelete>> DeletesPostSecondaryEventsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Accepts two paging styles side by side, offset/limit and pageToken/pageSize, followed by
        /// the change-version range and the filter fields. useSnapshot is the thirteenth and last
        /// parameter, and with this many optional parameters a positional call is easy to misalign,
        /// so named arguments are the safer way to set a later one.
        /// </summary>
        List<RalvoBexPostSecondaryEvent> GetPostSecondaryEvents (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string postSecondaryEventCategoryDescriptor = null, DateTime? eventDate = null, string studentUniqueId = null, long? postSecondaryInstitutionId = null, string id = null, bool? useSnapshot = null);
        ApiResponse<List<RalvoBexPostSecondaryEvent>> GetPostSecondaryEventsWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string postSecondaryEventCategoryDescriptor = null, DateTime? eventDate = null, string studentUniqueId = null, long? postSecondaryInstitutionId = null, string id = null, bool? useSnapshot = null);
        /// <summary>
        /// Only id is required; ifNoneMatch and useSnapshot may be left null.
        /// </summary>
        RalvoBexPostSecondaryEvent GetPostSecondaryEventsById (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        ApiResponse<RalvoBexPostSecondaryEvent> GetPostSecondaryEventsByIdWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Unlike the list query, takes a single number in place of offset, limit, pageToken,
        /// pageSize and totalCount, but keeps the same change-version range and filters in the same
        /// order. It returns InlineResponse200 rather than a list of events.
        /// </summary>
        InlineResponse200 GetPostSecondaryEventsPartitions(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string postSecondaryEventCategoryDescriptor = null, DateTime? eventDate = null, string studentUniqueId = null, long? postSecondaryInstitutionId = null, string id = null, bool? useSnapshot = null);
        ApiResponse<InlineResponse200> GetPostSecondaryEventsPartitionsWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string postSecondaryEventCategoryDescriptor = null, DateTime? eventDate = null, string studentUniqueId = null, long? postSecondaryInstitutionId = null, string id = null, bool? useSnapshot = null);
        /// <summary>
        /// Takes the same parameters, in the same order, as the Deletes query above, but yields
        /// key-change items instead of delete items.
        /// </summary>
        List<TrackedChangesRalvoBexPostSecondaryEventKeyChange> KeyChangesPostSecondaryEvents (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<List<TrackedChangesRalvoBexPostSecondaryEventKeyChange>> KeyChangesPostSecondaryEventsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Create takes only the event model, with no id and no ifMatch. The Put below takes the id
        /// as its own argument ahead of the model, plus an optional ifMatch.
        /// </summary>
        void PostPostSecondaryEvent (RalvoBexPostSecondaryEvent postSecondaryEvent);
        ApiResponse<Object> PostPostSecondaryEventWithHttpInfo (RalvoBexPostSecondaryEvent postSecondaryEvent);
        void PutPostSecondaryEvent (string id, RalvoBexPostSecondaryEvent postSecondaryEvent, string ifMatch = null);
        ApiResponse<Object> PutPostSecondaryEventWithHttpInfo (string id, RalvoBexPostSecondaryEvent postSecondaryEvent, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// Each asynchronous form mirrors its synchronous counterpart parameter for parameter: a
        /// void result becomes a bare Task, and a typed result T becomes Task&lt;T&gt;.
        /// </summary>
        System.Threading.Tasks.Task DeletePostSecondaryEventByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeletePostSecondaryEventByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexPostSecondaryEventDelete>> DeletesPostSecondaryEventsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexPostSecondaryEventDelete>>> DeletesPostSecondaryEventsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Has the same thirteen optional parameters in the same order as the synchronous list
        /// query, so any reordering must be made in both.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexPostSecondaryEvent>> GetPostSecondaryEventsAsync (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string postSecondaryEventCategoryDescriptor = null, DateTime? eventDate = null, string studentUniqueId = null, long? postSecondaryInstitutionId = null, string id = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexPostSecondaryEvent>>> GetPostSecondaryEventsAsyncWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string postSecondaryEventCategoryDescriptor = null, DateTime? eventDate = null, string studentUniqueId = null, long? postSecondaryInstitutionId = null, string id = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<RalvoBexPostSecondaryEvent> GetPostSecondaryEventsByIdAsync (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexPostSecondaryEvent>> GetPostSecondaryEventsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Mirrors the synchronous partition query: number first, with no offset, limit or
        /// page-token parameters.
        /// </summary>
        System.Threading.Tasks.Task<InlineResponse200> GetPostSecondaryEventsPartitionsAsync(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string postSecondaryEventCategoryDescriptor = null, DateTime? eventDate = null, string studentUniqueId = null, long? postSecondaryInstitutionId = null, string id = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<InlineResponse200>> GetPostSecondaryEventsPartitionsAsyncWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string postSecondaryEventCategoryDescriptor = null, DateTime? eventDate = null, string studentUniqueId = null, long? postSecondaryInstitutionId = null, string id = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexPostSecondaryEventKeyChange>> KeyChangesPostSecondaryEventsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexPostSecondaryEventKeyChange>>> KeyChangesPostSecondaryEventsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task PostPostSecondaryEventAsync (RalvoBexPostSecondaryEvent postSecondaryEvent);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostPostSecondaryEventAsyncWithHttpInfo (RalvoBexPostSecondaryEvent postSecondaryEvent);
        /// <summary>
        /// As in the synchronous Put, id and the model are separate arguments and ifMatch is
        /// optional.
        /// </summary>
        System.Threading.Tasks.Task PutPostSecondaryEventAsync (string id, RalvoBexPostSecondaryEvent postSecondaryEvent, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutPostSecondaryEventAsyncWithHttpInfo (string id, RalvoBexPostSecondaryEvent postSecondaryEvent, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
