using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IPostSecondaryEventsApi : IApiAccessor
    {
        /// <summary>
        /// Returns a list of RalvoBexPostSecondaryEventDelete items showing the deleted RalvoBexPostSecondaryEvent resources.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot Identifier that was returned when a resource was created with Change Queries enabled. (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexPostSecondaryEventDelete&gt;</returns>
        List<TrackedChangesRalvoBexPostSecondaryEventDelete> DeletesPostSecondaryEvents(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));
        /// <summary>
        /// Asynchronous form of DeletesPostSecondaryEvents, with the same parameters and null
        /// defaults. Defaults on these interface members are fixed at the call site from the
        /// declared type. An implementing class cannot change what callers of this interface send
        /// by omission.
        /// </summary>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexPostSecondaryEventDelete>> DeletesPostSecondaryEventsAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));
        /// <summary>
        /// Returns a list of RalvoBexPostSecondaryEventDelete items showing the deleted RalvoBexPostSecondaryEvent resources.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot Identifier that was returned when a resource was created with Change Queries enabled. (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexPostSecondaryEventDelete&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexPostSecondaryEventDelete>> DeletesPostSecondaryEventsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));
        /// <summary>
        /// Async form of the deleted-events read returning the full ApiResponse. offset and limit
        /// share the type int?, so a positional swap still compiles. For example, a page of 20
        /// after skipping 40 would become a page of 40 after skipping 20.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexPostSecondaryEventDelete>>> DeletesPostSecondaryEventsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));
        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that indicates the RalvoBexPostSecondaryEvent resource to delete.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns></returns>
        void DeletePostSecondaryEventById(string id, string ifMatch = default(string));
        /// <summary>
        /// Asynchronous form of DeletePostSecondaryEventById; the Task carries no result. id and
        /// ifMatch are both strings, so give them by name whenever both are passed. Otherwise the
        /// ETag can be sent as the identifier.
        /// </summary>
        System.Threading.Tasks.Task DeletePostSecondaryEventByIdAsync(string id, string ifMatch = default(string));
        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that indicates the RalvoBexPostSecondaryEvent resource to delete.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> DeletePostSecondaryEventByIdWithHttpInfo(string id, string ifMatch = default(string));
        /// <summary>
        /// Async form of the delete returning ApiResponse of Object. Object is the type argument
        /// only because the operation has no response body, per the sync doc.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> DeletePostSecondaryEventByIdAsyncWithHttpInfo(string id, string ifMatch = default(string));
        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \\\&quot;Get\\\&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional)</param>
        /// <param name="postSecondaryEventCategoryDescriptor">The type of post secondary event relative to the institution. (optional)</param>
        /// <param name="eventDate">The date the post secondary event occurred. (optional)</param>
        /// <param name="studentUniqueId">A unique alphanumeric code assigned to a student. (optional)</param>
        /// <param name="postSecondaryInstitutionId">The identifier assigned to a post-secondary institution. (optional)</param>
        /// <param name="id">System-generated resource identifier (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot Identifier that was returned when a resource was created with Change Queries enabled. (optional)</param>
        /// <returns>List&lt;RalvoBexPostSecondaryEvent&gt;</returns>
        List<RalvoBexPostSecondaryEvent> GetPostSecondaryEvents(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string postSecondaryEventCategoryDescriptor = default(string), DateTime? eventDate = default(DateTime?), string studentUniqueId = default(string), int? postSecondaryInstitutionId = default(int?), string id = default(string), string snapshotIdentifier = default(string));
        /// <summary>
        /// Asynchronous form of GetPostSecondaryEvents. It takes four string filters: category
        /// descriptor, student unique id, id and snapshot identifier. Any two can be swapped in a
        /// positional call without a compile error, so pass the filters by name.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexPostSecondaryEvent>> GetPostSecondaryEventsAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string postSecondaryEventCategoryDescriptor = default(string), DateTime? eventDate = default(DateTime?), string studentUniqueId = default(string), int? postSecondaryInstitutionId = default(int?), string id = default(string), string snapshotIdentifier = default(string));
        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \\\&quot;Get\\\&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional)</param>
        /// <param name="postSecondaryEventCategoryDescriptor">The type of post secondary event relative to the institution. (optional)</param>
        /// <param name="eventDate">The date the post secondary event occurred. (optional)</param>
        /// <param name="studentUniqueId">A unique alphanumeric code assigned to a student. (optional)</param>
        /// <param name="postSecondaryInstitutionId">The identifier assigned to a post-secondary institution. (optional)</param>
        /// <param name="id">System-generated resource identifier (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot Identifier that was returned when a resource was created with Change Queries enabled. (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexPostSecondaryEvent&gt;</returns>
        ApiResponse<List<RalvoBexPostSecondaryEvent>> GetPostSecondaryEventsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string postSecondaryEventCategoryDescriptor = default(string), DateTime? eventDate = default(DateTime?), string studentUniqueId = default(string), int? postSecondaryInstitutionId = default(int?), string id = default(string), string snapshotIdentifier = default(string));
        /// <summary>
        /// Async form of the filtered list read returning the full ApiResponse. Unlike the
        /// descriptor list calls, its filters are the event's own fields plus an id string.
        /// snapshotIdentifier is the eleventh parameter rather than sixth or seventh.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexPostSecondaryEvent>>> GetPostSecondaryEventsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string postSecondaryEventCategoryDescriptor = default(string), DateTime? eventDate = default(DateTime?), string studentUniqueId = default(string), int? postSecondaryInstitutionId = default(int?), string id = default(string), string snapshotIdentifier = default(string));
        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \\\&quot;Get By Id\\\&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that indicates the RalvoBexPostSecondaryEvent resource to retrieve.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent unnecessary data transfer. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot Identifier that was returned when a resource was created with Change Queries enabled. (optional)</param>
        /// <returns>RalvoBexPostSecondaryEvent</returns>
        RalvoBexPostSecondaryEvent GetPostSecondaryEventsById(string id, string ifNoneMatch = default(string), string snapshotIdentifier = default(string));
        /// <summary>
        /// Asynchronous form of GetPostSecondaryEventsById. id, ifNoneMatch and snapshotIdentifier
        /// are all strings and accept any order positionally. Naming the optional two keeps the
        /// ETag out of the snapshot slot.
        /// </summary>
        System.Threading.Tasks.Task<RalvoBexPostSecondaryEvent> GetPostSecondaryEventsByIdAsync(string id, string ifNoneMatch = default(string), string snapshotIdentifier = default(string));
        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \\\&quot;Get By Id\\\&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that indicates the RalvoBexPostSecondaryEvent resource to retrieve.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent unnecessary data transfer. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot Identifier that was returned when a resource was created with Change Queries enabled. (optional)</param>
        /// <returns>ApiResponse of RalvoBexPostSecondaryEvent</returns>
        ApiResponse<RalvoBexPostSecondaryEvent> GetPostSecondaryEventsByIdWithHttpInfo(string id, string ifNoneMatch = default(string), string snapshotIdentifier = default(string));
        /// <summary>
        /// Async form of the by-id read returning the ApiResponse wrapper. ifNoneMatch carries an
        /// ETag from an earlier read to avoid an unneeded transfer. It plays no part in the ifMatch
        /// guard on writes.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexPostSecondaryEvent>> GetPostSecondaryEventsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = default(string), string snapshotIdentifier = default(string));
        /// <summary>
        /// Returns any RalvoBexPostSecondaryEvent resources that have had a natural key change.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot Identifier that was returned when a resource was created with Change Queries enabled. (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexPostSecondaryEventKeyChange&gt;</returns>
        List<TrackedChangesRalvoBexPostSecondaryEventKeyChange> KeyChangesPostSecondaryEvents(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));
        /// <summary>
        /// Asynchronous form of KeyChangesPostSecondaryEvents. The parameter list matches the
        /// Deletes call exactly. One change-version window and paging pair can serve both reads in
        /// a synchronization pass.
        /// </summary>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexPostSecondaryEventKeyChange>> KeyChangesPostSecondaryEventsAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));
        /// <summary>
        /// Returns any RalvoBexPostSecondaryEvent resources that have had a natural key change.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot Identifier that was returned when a resource was created with Change Queries enabled. (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexPostSecondaryEventKeyChange&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexPostSecondaryEventKeyChange>> KeyChangesPostSecondaryEventsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));
        /// <summary>
        /// Async form of the key-change read returning the full ApiResponse. Per the totalCount
        /// doc, passing false leaves out the Total-Count header. Code that pages by that total must
        /// not pass false.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexPostSecondaryEventKeyChange>>> KeyChangesPostSecondaryEventsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));
        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="postSecondaryEvent">The JSON representation of the RalvoBexPostSecondaryEvent resource to create or update.</param>
        /// <returns></returns>
        void PostPostSecondaryEvent(RalvoBexPostSecondaryEvent postSecondaryEvent);
        /// <summary>
        /// Asynchronous form of PostPostSecondaryEvent. The record is chosen by the natural key
        /// values in the body, so the call may create or update. Addressing a known record by id is
        /// done with Put.
        /// </summary>
        System.Threading.Tasks.Task PostPostSecondaryEventAsync(RalvoBexPostSecondaryEvent postSecondaryEvent);
        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="postSecondaryEvent">The JSON representation of the RalvoBexPostSecondaryEvent resource to create or update.</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PostPostSecondaryEventWithHttpInfo(RalvoBexPostSecondaryEvent postSecondaryEvent);
        /// <summary>
        /// Async form of the Post call returning ApiResponse of Object. The event is the only
        /// parameter and has no default, so every call must supply it.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> PostPostSecondaryEventAsyncWithHttpInfo(RalvoBexPostSecondaryEvent postSecondaryEvent);
        /// <summary>
        /// Updates or creates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that indicates the RalvoBexPostSecondaryEvent resource to create or update.</param>
        /// <param name="postSecondaryEvent">The new representation of the RalvoBexPostSecondaryEvent resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns></returns>
        void PutPostSecondaryEvent(string id, RalvoBexPostSecondaryEvent postSecondaryEvent, string ifMatch = default(string));
        /// <summary>
        /// Asynchronous form of PutPostSecondaryEvent. The id picks the record, and the call may
        /// create or update it per the sync doc. ifMatch blocks the write if the stored version
        /// changed since that ETag was read.
        /// </summary>
        System.Threading.Tasks.Task PutPostSecondaryEventAsync(string id, RalvoBexPostSecondaryEvent postSecondaryEvent, string ifMatch = default(string));
        /// <summary>
        /// Updates or creates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that indicates the RalvoBexPostSecondaryEvent resource to create or update.</param>
        /// <param name="postSecondaryEvent">The new representation of the RalvoBexPostSecondaryEvent resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PutPostSecondaryEventWithHttpInfo(string id, RalvoBexPostSecondaryEvent postSecondaryEvent, string ifMatch = default(string));
        /// <summary>
        /// Last member of the interface. .NET Framework 4.6.2 does not support default interface
        /// implementations. Adding or altering a member here breaks every implementing class until
        /// it is updated to match.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutPostSecondaryEventAsyncWithHttpInfo(string id, RalvoBexPostSecondaryEvent postSecondaryEvent, string ifMatch = default(string));
    }
}
