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
    public interface IPostSecondaryEventCategoryDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Returns a list of RalvoBexPostSecondaryEventCategoryDescriptorDelete items showing the deleted RalvoBexPostSecondaryEventCategoryDescriptor resources.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot Identifier that was returned when a resource was created with Change Queries enabled. (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexPostSecondaryEventCategoryDescriptorDelete&gt;</returns>
        List<TrackedChangesRalvoBexPostSecondaryEventCategoryDescriptorDelete> DeletesPostSecondaryEventCategoryDescriptors(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));
        /// <summary>
        /// Asynchronous form of DeletesPostSecondaryEventCategoryDescriptors, with identical
        /// parameters and null defaults. Optional values here come from this interface's
        /// declaration at compile time, not from the implementing class. Changing a default on
        /// either side alone leaves calls through the other type unchanged.
        /// </summary>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexPostSecondaryEventCategoryDescriptorDelete>> DeletesPostSecondaryEventCategoryDescriptorsAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));
        /// <summary>
        /// Returns a list of RalvoBexPostSecondaryEventCategoryDescriptorDelete items showing the deleted RalvoBexPostSecondaryEventCategoryDescriptor resources.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot Identifier that was returned when a resource was created with Change Queries enabled. (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexPostSecondaryEventCategoryDescriptorDelete&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexPostSecondaryEventCategoryDescriptorDelete>> DeletesPostSecondaryEventCategoryDescriptorsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));
        /// <summary>
        /// Async form of the deleted-records read that returns the ApiResponse wrapper. The min and
        /// max change versions are both long? and sit next to each other. Reversing them
        /// positionally compiles without warning, so name them in sync code.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexPostSecondaryEventCategoryDescriptorDelete>>> DeletesPostSecondaryEventCategoryDescriptorsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));
        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that indicates the RalvoBexPostSecondaryEventCategoryDescriptor resource to delete.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns></returns>
        void DeletePostSecondaryEventCategoryDescriptorById(string id, string ifMatch = default(string));
        /// <summary>
        /// Asynchronous form of DeletePostSecondaryEventCategoryDescriptorById; the Task has no
        /// result value. Both parameters are strings, so an ETag passed first would be taken as the
        /// resource id. Naming ifMatch avoids that silent mix-up.
        /// </summary>
        System.Threading.Tasks.Task DeletePostSecondaryEventCategoryDescriptorByIdAsync(string id, string ifMatch = default(string));
        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that indicates the RalvoBexPostSecondaryEventCategoryDescriptor resource to delete.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> DeletePostSecondaryEventCategoryDescriptorByIdWithHttpInfo(string id, string ifMatch = default(string));
        /// <summary>
        /// Async form of the delete that returns ApiResponse of Object. The type argument is Object
        /// because the operation yields no body, as the sync doc states. Only the response wrapper
        /// itself carries information back.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> DeletePostSecondaryEventCategoryDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = default(string));
        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \\\&quot;Get\\\&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional)</param>
        /// <param name="postSecondaryEventCategoryDescriptorId">The Post Secondary Event Category Descriptor identifier. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot Identifier that was returned when a resource was created with Change Queries enabled. (optional)</param>
        /// <returns>List&lt;RalvoBexPostSecondaryEventCategoryDescriptor&gt;</returns>
        List<RalvoBexPostSecondaryEventCategoryDescriptor> GetPostSecondaryEventCategoryDescriptors(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? postSecondaryEventCategoryDescriptorId = default(int?), string snapshotIdentifier = default(string));
        /// <summary>
        /// Asynchronous form of GetPostSecondaryEventCategoryDescriptors. Besides paging and change
        /// versions it adds one int? filter on the descriptor id, ahead of snapshotIdentifier. That
        /// shifts snapshotIdentifier from sixth to seventh position compared with the Deletes and
        /// KeyChanges calls.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexPostSecondaryEventCategoryDescriptor>> GetPostSecondaryEventCategoryDescriptorsAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? postSecondaryEventCategoryDescriptorId = default(int?), string snapshotIdentifier = default(string));
        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \\\&quot;Get\\\&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional)</param>
        /// <param name="postSecondaryEventCategoryDescriptorId">The Post Secondary Event Category Descriptor identifier. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot Identifier that was returned when a resource was created with Change Queries enabled. (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexPostSecondaryEventCategoryDescriptor&gt;</returns>
        ApiResponse<List<RalvoBexPostSecondaryEventCategoryDescriptor>> GetPostSecondaryEventCategoryDescriptorsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? postSecondaryEventCategoryDescriptorId = default(int?), string snapshotIdentifier = default(string));
        /// <summary>
        /// Async form of the list read returning the full ApiResponse. Paging is skip-then-take, by
        /// the parameter docs. For example, offset 0 with limit 100 asks for the first hundred
        /// items, and the next page uses offset 100.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexPostSecondaryEventCategoryDescriptor>>> GetPostSecondaryEventCategoryDescriptorsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? postSecondaryEventCategoryDescriptorId = default(int?), string snapshotIdentifier = default(string));
        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \\\&quot;Get By Id\\\&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that indicates the RalvoBexPostSecondaryEventCategoryDescriptor resource to retrieve.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent unnecessary data transfer. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot Identifier that was returned when a resource was created with Change Queries enabled. (optional)</param>
        /// <returns>RalvoBexPostSecondaryEventCategoryDescriptor</returns>
        RalvoBexPostSecondaryEventCategoryDescriptor GetPostSecondaryEventCategoryDescriptorsById(string id, string ifNoneMatch = default(string), string snapshotIdentifier = default(string));
        /// <summary>
        /// Asynchronous form of GetPostSecondaryEventCategoryDescriptorsById. All three parameters
        /// are strings, so reordering them positionally still compiles. Pass ifNoneMatch and
        /// snapshotIdentifier by name.
        /// </summary>
        System.Threading.Tasks.Task<RalvoBexPostSecondaryEventCategoryDescriptor> GetPostSecondaryEventCategoryDescriptorsByIdAsync(string id, string ifNoneMatch = default(string), string snapshotIdentifier = default(string));
        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \\\&quot;Get By Id\\\&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that indicates the RalvoBexPostSecondaryEventCategoryDescriptor resource to retrieve.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent unnecessary data transfer. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot Identifier that was returned when a resource was created with Change Queries enabled. (optional)</param>
        /// <returns>ApiResponse of RalvoBexPostSecondaryEventCategoryDescriptor</returns>
        ApiResponse<RalvoBexPostSecondaryEventCategoryDescriptor> GetPostSecondaryEventCategoryDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = default(string), string snapshotIdentifier = default(string));
        /// <summary>
        /// Async form of the by-id read returning the ApiResponse wrapper. ifNoneMatch should hold
        /// an ETag from an earlier read of this same resource, per the sync doc. The point of the
        /// header is to spare an unneeded transfer.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexPostSecondaryEventCategoryDescriptor>> GetPostSecondaryEventCategoryDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = default(string), string snapshotIdentifier = default(string));
        /// <summary>
        /// Returns any RalvoBexPostSecondaryEventCategoryDescriptor resources that have had a natural key change.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot Identifier that was returned when a resource was created with Change Queries enabled. (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexPostSecondaryEventCategoryDescriptorKeyChange&gt;</returns>
        List<TrackedChangesRalvoBexPostSecondaryEventCategoryDescriptorKeyChange> KeyChangesPostSecondaryEventCategoryDescriptors(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));
        /// <summary>
        /// Asynchronous form of KeyChangesPostSecondaryEventCategoryDescriptors. Its parameters
        /// match the Deletes call one for one. The same change-version window can therefore drive
        /// both reads in one synchronization pass.
        /// </summary>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexPostSecondaryEventCategoryDescriptorKeyChange>> KeyChangesPostSecondaryEventCategoryDescriptorsAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));
        /// <summary>
        /// Returns any RalvoBexPostSecondaryEventCategoryDescriptor resources that have had a natural key change.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot Identifier that was returned when a resource was created with Change Queries enabled. (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexPostSecondaryEventCategoryDescriptorKeyChange&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexPostSecondaryEventCategoryDescriptorKeyChange>> KeyChangesPostSecondaryEventCategoryDescriptorsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));
        /// <summary>
        /// Async form of the key-change read returning the full ApiResponse. Per the totalCount
        /// doc, false means no Total-Count header is sent. Callers reading that header must not
        /// pass false.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexPostSecondaryEventCategoryDescriptorKeyChange>>> KeyChangesPostSecondaryEventCategoryDescriptorsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));
        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="postSecondaryEventCategoryDescriptor">The JSON representation of the RalvoBexPostSecondaryEventCategoryDescriptor resource to create or update.</param>
        /// <returns></returns>
        void PostPostSecondaryEventCategoryDescriptor(RalvoBexPostSecondaryEventCategoryDescriptor postSecondaryEventCategoryDescriptor);
        /// <summary>
        /// Asynchronous form of PostPostSecondaryEventCategoryDescriptor. The record is matched on
        /// natural key values in the body, so the call may create or update. No id is involved; Put
        /// addresses a record by id.
        /// </summary>
        System.Threading.Tasks.Task PostPostSecondaryEventCategoryDescriptorAsync(RalvoBexPostSecondaryEventCategoryDescriptor postSecondaryEventCategoryDescriptor);
        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="postSecondaryEventCategoryDescriptor">The JSON representation of the RalvoBexPostSecondaryEventCategoryDescriptor resource to create or update.</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PostPostSecondaryEventCategoryDescriptorWithHttpInfo(RalvoBexPostSecondaryEventCategoryDescriptor postSecondaryEventCategoryDescriptor);
        /// <summary>
        /// Async form of the Post call returning ApiResponse of Object. The body argument is
        /// required and has no default, unlike every optional parameter in the read calls.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> PostPostSecondaryEventCategoryDescriptorAsyncWithHttpInfo(RalvoBexPostSecondaryEventCategoryDescriptor postSecondaryEventCategoryDescriptor);
        /// <summary>
        /// Updates or creates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that indicates the RalvoBexPostSecondaryEventCategoryDescriptor resource to create or update.</param>
        /// <param name="postSecondaryEventCategoryDescriptor">The new representation of the RalvoBexPostSecondaryEventCategoryDescriptor resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns></returns>
        void PutPostSecondaryEventCategoryDescriptor(string id, RalvoBexPostSecondaryEventCategoryDescriptor postSecondaryEventCategoryDescriptor, string ifMatch = default(string));
        /// <summary>
        /// Asynchronous form of PutPostSecondaryEventCategoryDescriptor. The id selects the record,
        /// which may be created or updated per the sync doc. ifMatch prevents the update when the
        /// stored version no longer matches that ETag.
        /// </summary>
        System.Threading.Tasks.Task PutPostSecondaryEventCategoryDescriptorAsync(string id, RalvoBexPostSecondaryEventCategoryDescriptor postSecondaryEventCategoryDescriptor, string ifMatch = default(string));
        /// <summary>
        /// Updates or creates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that indicates the RalvoBexPostSecondaryEventCategoryDescriptor resource to create or update.</param>
        /// <param name="postSecondaryEventCategoryDescriptor">The new representation of the RalvoBexPostSecondaryEventCategoryDescriptor resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PutPostSecondaryEventCategoryDescriptorWithHttpInfo(string id, RalvoBexPostSecondaryEventCategoryDescriptor postSecondaryEventCategoryDescriptor, string ifMatch = default(string));
        /// <summary>
        /// Last member of the interface. .NET Framework 4.6.2 has no default interface
        /// implementations. Any member added or changed here must also be added to every class that
        /// implements this interface.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutPostSecondaryEventCategoryDescriptorAsyncWithHttpInfo(string id, RalvoBexPostSecondaryEventCategoryDescriptor postSecondaryEventCategoryDescriptor, string ifMatch = default(string));
    }
}
