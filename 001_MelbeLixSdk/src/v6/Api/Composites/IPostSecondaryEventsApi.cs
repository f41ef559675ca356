/*
 * Declares the client contract for a resource whose bodies are RalvoBexPostSecondaryEvent, with
 * delete and key-change feeds typed as lists of the matching TrackedChanges records. Seven
 * operations each come in four shapes: plain synchronous, synchronous WithHttpInfo wrapping the
 * same value in ApiResponse, and async Task versions of both. Writes (delete by id, post, put)
 * return nothing in plain form and ApiResponse<Object> in WithHttpInfo form. The interface extends
 * IApiAccessor, whose contract implementers also carry.
 */
using System;
using System.Net.Mail;
using System.Collections.Generic;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;

namespace MelbeLix.Sdk.v6.Api.Composites
{

    /// <summary>
    ///      Represents the operations available for Deletes, Gets, KeyChanges and Posts on
    ///      PostSecondaryEvents
    /// </summary>
    public interface IPostSecondaryEventsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// String id plus an optional ifMatch defaulting to null; the void return means outcome
        /// details come only from the WithHttpInfo form.
        /// </summary>
        void DeletePostSecondaryEventById(string id, string ifMatch = null);
        ApiResponse<Object> DeletePostSecondaryEventByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Reads the delete feed. The offset and limit parameters are int?, the change-version
        /// bounds are long?, totalCount is bool? and snapshotIdentifier is string, all null by
        /// default. The key-change feed below has this same list in the same order.
        /// </summary>
        List<TrackedChangesRalvoBexPostSecondaryEventDelete> DeletesPostSecondaryEvents(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexPostSecondaryEventDelete>> DeletesPostSecondaryEventsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The list read keeps the five paging and change-version parameters, then adds five
        /// filters: postSecondaryEventCategoryDescriptor (string), eventDate (DateTime?),
        /// studentUniqueId (string), postSecondaryInstitutionId (int?) and id (string). Counting
        /// offset as first, snapshotIdentifier is eleventh here but sixth in both feeds, so
        /// positional argument lists do not carry over between them. The id filter is a string, the
        /// same type GetPostSecondaryEventsById takes.
        /// </summary>
        List<RalvoBexPostSecondaryEvent> GetPostSecondaryEvents(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string postSecondaryEventCategoryDescriptor = null, DateTime? eventDate = null, string studentUniqueId = null, int? postSecondaryInstitutionId = null, string id = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexPostSecondaryEvent>> GetPostSecondaryEventsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string postSecondaryEventCategoryDescriptor = null, DateTime? eventDate = null, string studentUniqueId = null, int? postSecondaryInstitutionId = null, string id = null, string snapshotIdentifier = null);
        /// <summary>
        /// Single read by string id, with optional ifNoneMatch and snapshotIdentifier, both null
        /// unless supplied.
        /// </summary>
        RalvoBexPostSecondaryEvent GetPostSecondaryEventsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexPostSecondaryEvent> GetPostSecondaryEventsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        List<TrackedChangesRalvoBexPostSecondaryEventKeyChange> KeyChangesPostSecondaryEvents(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexPostSecondaryEventKeyChange>> KeyChangesPostSecondaryEventsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create takes only the body. The put below takes a string id first, then the same model
        /// type, then an optional ifMatch.
        /// </summary>
        void PostPostSecondaryEvent(RalvoBexPostSecondaryEvent postSecondaryEvent);
        ApiResponse<Object> PostPostSecondaryEventWithHttpInfo(RalvoBexPostSecondaryEvent postSecondaryEvent);
        void PutPostSecondaryEvent(string id, RalvoBexPostSecondaryEvent postSecondaryEvent, string ifMatch = null);
        ApiResponse<Object> PutPostSecondaryEventWithHttpInfo(string id, RalvoBexPostSecondaryEvent postSecondaryEvent, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// Each async member mirrors its synchronous partner's parameters and defaults. Void
        /// becomes Task and a returned value becomes Task of that type, so a caller converts by
        /// using the Async name and awaiting.
        /// </summary>
        System.Threading.Tasks.Task DeletePostSecondaryEventByIdAsync(string id, string ifMatch = null);
        /// <summary>
        /// WithHttpInfo follows Async in these names, as in
        /// DeletePostSecondaryEventByIdAsyncWithHttpInfo.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> DeletePostSecondaryEventByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexPostSecondaryEventDelete>> DeletesPostSecondaryEventsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexPostSecondaryEventDelete>>> DeletesPostSecondaryEventsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<RalvoBexPostSecondaryEvent>> GetPostSecondaryEventsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string postSecondaryEventCategoryDescriptor = null, DateTime? eventDate = null, string studentUniqueId = null, int? postSecondaryInstitutionId = null, string id = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexPostSecondaryEvent>>> GetPostSecondaryEventsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string postSecondaryEventCategoryDescriptor = null, DateTime? eventDate = null, string studentUniqueId = null, int? postSecondaryInstitutionId = null, string id = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexPostSecondaryEvent> GetPostSecondaryEventsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexPostSecondaryEvent>> GetPostSecondaryEventsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexPostSecondaryEventKeyChange>> KeyChangesPostSecondaryEventsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexPostSecondaryEventKeyChange>>> KeyChangesPostSecondaryEventsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostPostSecondaryEventAsync(RalvoBexPostSecondaryEvent postSecondaryEvent);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostPostSecondaryEventAsyncWithHttpInfo(RalvoBexPostSecondaryEvent postSecondaryEvent);
        System.Threading.Tasks.Task PutPostSecondaryEventAsync(string id, RalvoBexPostSecondaryEvent postSecondaryEvent, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutPostSecondaryEventAsyncWithHttpInfo(string id, RalvoBexPostSecondaryEvent postSecondaryEvent, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
