using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// Contract for the race descriptor endpoints. It follows the same shape as the other
    /// descriptor contracts: a blocking pair per operation here, and the async pair documented
    /// below. Parameter lists must stay identical across the four forms of each operation.
    /// </summary>
    public interface IRaceDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Deletes by the string form of the resource Guid, not by raceDescriptorId. Passing the
        /// last read ETag as ifMatch makes the server refuse the delete if the entry changed since.
        /// Null requests no such check.
        /// </summary>
        void DeleteRaceDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// Same delete, returning ApiResponse so status and headers are visible. The payload is
        /// typed object because a delete produces no value.
        /// </summary>
        ApiResponse<object> DeleteRaceDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Sync feed of deleted race entries within a change version window, paged by offset and
        /// limit. For example, offset 300 and limit 100 returns matches 301 to 400 at most. Hold
        /// the window and snapshotIdentifier fixed across all pages of a pass, or pages can overlap
        /// or leave gaps.
        /// </summary>
        List<TrackedChangesRalvoBexRaceDescriptorDelete> DeletesRaceDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// ApiResponse form of the deletes feed. With totalCount true, the Total-Count header
        /// reports the number of matches. For example, 90 matches at limit 100 fit in one page at
        /// offset 0.
        /// </summary>
        ApiResponse<List<TrackedChangesRalvoBexRaceDescriptorDelete>> DeletesRaceDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Get by example. raceDescriptorId is the integer key assigned by the server and is a
        /// different identifier from the Guid id of the by-id calls. It comes before
        /// snapshotIdentifier, whereas the Deletes and KeyChanges calls put snapshotIdentifier in
        /// that slot. Positional arguments cannot be copied across unchanged; the int? and string
        /// types turn a mix-up into a compile error.
        /// </summary>
        List<RalvoBexRaceDescriptor> GetRaceDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? raceDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Use this form with totalCount, because the count comes back as a response header, not in
        /// the list.
        /// </summary>
        ApiResponse<List<RalvoBexRaceDescriptor>> GetRaceDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? raceDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Gets one entry by Guid id. A cached ETag in ifNoneMatch lets the server answer 304 if
        /// the entry is unchanged. The WithHttpInfo form shows which status was returned.
        /// </summary>
        RalvoBexRaceDescriptor GetRaceDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns the entry together with the status code, needed to distinguish 304 from 200 when
        /// ifNoneMatch is sent.
        /// </summary>
        ApiResponse<RalvoBexRaceDescriptor> GetRaceDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Sync feed of entries whose natural key values changed, paged and windowed like the
        /// deletes feed. A local copy keyed on those values must apply them, or changed entries
        /// keep their old keys.
        /// </summary>
        List<TrackedChangesRalvoBexRaceDescriptorKeyChange> KeyChangesRaceDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// ApiResponse form of the key change feed. It includes Total-Count when totalCount is
        /// true.
        /// </summary>
        ApiResponse<List<TrackedChangesRalvoBexRaceDescriptorKeyChange>> KeyChangesRaceDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Upsert keyed on the natural key values in the body rather than an id. Posting the same
        /// values again updates the existing entry instead of creating another. There is no
        /// ifMatch, so the write cannot be conditioned on an ETag.
        /// </summary>
        void PostRaceDescriptor(RalvoBexRaceDescriptor raceDescriptor);
        /// <summary>
        /// ApiResponse form of the upsert, for reading status and headers. The payload is object
        /// since nothing is returned.
        /// </summary>
        ApiResponse<object> PostRaceDescriptorWithHttpInfo(RalvoBexRaceDescriptor raceDescriptor);
        /// <summary>
        /// Updates the entry with the given Guid id using the body's values. An ifMatch holding the
        /// last read ETag makes the server reject the write if the entry changed meanwhile, which
        /// HTTP defines as 412 Precondition Failed.
        /// </summary>
        void PutRaceDescriptor(string id, RalvoBexRaceDescriptor raceDescriptor, string ifMatch = null);
        /// <summary>
        /// ApiResponse form of the update. Inspect its status code when sending ifMatch.
        /// </summary>
        ApiResponse<object> PutRaceDescriptorWithHttpInfo(string id, RalvoBexRaceDescriptor raceDescriptor, string ifMatch = null);
        /// <summary>
        /// Deletes an existing resource using the &#39;id&#39; value.  
        /// </summary>
        /// <param name="id">The  (Guid) of an existing RalvoBexRaceDescriptor resource.</param>
        /// <param name="ifMatch">An optional 'If-Match' header, with its value set to the current ETag value of the resource, per the HTTP Spec.  (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task DeleteRaceDescriptorByIdAsync(string id, string ifMatch = null);

        /// <summary>
        /// Deletes an existing resource using the &#39;id&#39; value.  
        /// </summary>
        /// <param name="id">The  (Guid) of an existing RalvoBexRaceDescriptor resource.</param>
        /// <param name="ifMatch">An optional 'If-Match' header, with its value set to the current ETag value of the resource, per the HTTP Spec.  (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteRaceDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Retrieves deleted resources based on change version.  The{&#39; x-Ralvobex-minChangeVersion&#39;}and{&#39; x-Ralvobex-maxChangeVersion&#39;}header values are used to return the changed resources within a specific window.  Response includes an array of identifying information of deleted resources for the resource as well as all descendant resources.  This can be used by clients to determine which previously- retrieved resources have been deleted in the ODS / API.  &lt;p&gt;&lt;b&gt;Important note:&lt;/b&gt; &lt;em&gt;This GET operation is provided to facilitate local database synchronization scenarios.  It is &lt;b&gt;not&lt;/b&gt; intended as a part of typical application use. In addition to applicable security, this operation is only available to sessions possessing the license 'LocalEducationAgency,' 'Operational,' or 'PerformsLongitudinalAnalysis'.&lt;/em&gt;&lt;/p&gt;  
        /// </summary>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the ChangeVersion window. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the ChangeVersion window. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the snapshot-identifier needed to retrieve records from retrieval store when in synchronization mode. (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexRaceDescriptorDelete&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexRaceDescriptorDelete>> DeletesRaceDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves deleted resources based on change version.  The{&#39; x-Ralvobex-minChangeVersion&#39;}and{&#39; x-Ralvobex-maxChangeVersion&#39;}header values are used to return the changed resources within a specific window.  Response includes an array of identifying information of deleted resources for the resource as well as all descendant resources.  This can be used by clients to determine which previously- retrieved resources have been deleted in the ODS / API.  &lt;p&gt;&lt;b&gt;Important note:&lt;/b&gt; &lt;em&gt;This GET operation is provided to facilitate local database synchronization scenarios.  It is &lt;b&gt;not&lt;/b&gt; intended as a part of typical application use. In addition to applicable security, this operation is only available to sessions possessing the license 'LocalEducationAgency,' 'Operational,' or 'PerformsLongitudinalAnalysis'.&lt;/em&gt;&lt;/p&gt;  
        /// </summary>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the ChangeVersion window. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the ChangeVersion window. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the snapshot-identifier needed to retrieve records from retrieval store when in synchronization mode. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexRaceDescriptorDelete&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexRaceDescriptorDelete>>> DeletesRaceDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get By Example\&quot; approach).
        /// </summary>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the ChangeVersion window. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the ChangeVersion window. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="raceDescriptorId">The system-generated unique identifying value that is assigned when a new RaceDescriptor is created. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the snapshot-identifier needed to retrieve records from retrieval store when in synchronization mode. (optional)</param>
        /// <returns>Task of List&lt;RalvoBexRaceDescriptor&gt;</returns>
        System.Threading.Tasks.Task<List<RalvoBexRaceDescriptor>> GetRaceDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? raceDescriptorId = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get By Example\&quot; approach).
        /// </summary>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the ChangeVersion window. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the ChangeVersion window. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="raceDescriptorId">The system-generated unique identifying value that is assigned when a new RaceDescriptor is created. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the snapshot-identifier needed to retrieve records from retrieval store when in synchronization mode. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexRaceDescriptor&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexRaceDescriptor>>> GetRaceDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? raceDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (GUID). 
        /// </summary>
        /// <param name="id">The  (Guid) of an existing RalvoBexRaceDescriptor resource.</param>
        /// <param name="ifNoneMatch">If this header is included with a request, its value will be compared to the current ETag value of the resource per the HTTP spec.  If they match, a 304 status code is returned.  (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the snapshot-identifier needed to retrieve records from retrieval store when in synchronization mode. (optional)</param>
        /// <returns>Task of RalvoBexRaceDescriptor</returns>
        System.Threading.Tasks.Task<RalvoBexRaceDescriptor> GetRaceDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (GUID). 
        /// </summary>
        /// <param name="id">The  (Guid) of an existing RalvoBexRaceDescriptor resource.</param>
        /// <param name="ifNoneMatch">If this header is included with a request, its value will be compared to the current ETag value of the resource per the HTTP spec.  If they match, a 304 status code is returned.  (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the snapshot-identifier needed to retrieve records from retrieval store when in synchronization mode. (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexRaceDescriptor)</returns>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexRaceDescriptor>> GetRaceDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves key changes based on change version.  The{&#39; x-Ralvobex-minChangeVersion&#39;}and{&#39; x-Ralvobex-maxChangeVersion&#39;}header values are used to return the changed resources within a specific window.  Response includes an array of identifying information that is used to update existing resource identifying information that had been previously retrieved.  This can be used by clients to determine resources with outdated identifying information in the ODS / API.  &lt;p&gt;&lt;b&gt;Important note:&lt;/b&gt; &lt;em&gt;This GET operation is provided to facilitate local database synchronization scenarios.  It is &lt;b&gt;not&lt;/b&gt; intended as a part of typical application use. In addition to applicable security, this operation is only available to sessions possessing the license 'LocalEducationAgency,' 'Operational,' or 'PerformsLongitudinalAnalysis'.&lt;/em&gt;&lt;/p&gt;  
        /// </summary>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the ChangeVersion window. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the ChangeVersion window. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the snapshot-identifier needed to retrieve records from retrieval store when in synchronization mode. (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexRaceDescriptorKeyChange&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexRaceDescriptorKeyChange>> KeyChangesRaceDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves key changes based on change version.  The{&#39; x-Ralvobex-minChangeVersion&#39;}and{&#39; x-Ralvobex-maxChangeVersion&#39;}header values are used to return the changed resources within a specific window.  Response includes an array of identifying information that is used to update existing resource identifying information that had been previously retrieved.  This can be used by clients to determine resources with outdated identifying information in the ODS / API.  &lt;p&gt;&lt;b&gt;Important note:&lt;/b&gt; &lt;em&gt;This GET operation is provided to facilitate local database synchronization scenarios.  It is &lt;b&gt;not&lt;/b&gt; intended as a part of typical application use. In addition to applicable security, this operation is only available to sessions possessing the license 'LocalEducationAgency,' 'Operational,' or 'PerformsLongitudinalAnalysis'.&lt;/em&gt;&lt;/p&gt;  
        /// </summary>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the ChangeVersion window. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the ChangeVersion window. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the snapshot-identifier needed to retrieve records from retrieval store when in synchronization mode. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexRaceDescriptorKeyChange&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexRaceDescriptorKeyChange>>> KeyChangesRaceDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.  The web service will identify whether the resource already exits based on the natural key values provided, and update or create accordingly.
        /// </summary>
        /// <param name="raceDescriptor">The JSON representation of the &#39;RaceDescriptor&#39; resource to be created or updated.</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PostRaceDescriptorAsync(RalvoBexRaceDescriptor raceDescriptor);

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.  The web service will identify whether the resource already exits based on the natural key values provided, and update or create accordingly.
        /// </summary>
        /// <param name="raceDescriptor">The JSON representation of the &#39;RaceDescriptor&#39; resource to be created or updated.</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<object>> PostRaceDescriptorAsyncWithHttpInfo(RalvoBexRaceDescriptor raceDescriptor);
        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <param name="id">The  (Guid) of an existing RalvoBexRaceDescriptor resource.</param>
        /// <param name="raceDescriptor">The JSON representation of the &#39;RaceDescriptor&#39; resource to be updated.</param>
        /// <param name="ifMatch">An optional 'If-Match' header, with its value set to the current ETag value of the resource, per the HTTP Spec.  (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PutRaceDescriptorAsync(string id, RalvoBexRaceDescriptor raceDescriptor, string ifMatch = null);

        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <param name="id">The  (Guid) of an existing RalvoBexRaceDescriptor resource.</param>
        /// <param name="raceDescriptor">The JSON representation of the &#39;RaceDescriptor&#39; resource to be updated.</param>
        /// <param name="ifMatch">An optional 'If-Match' header, with its value set to the current ETag value of the resource, per the HTTP Spec.  (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<object>> PutRaceDescriptorAsyncWithHttpInfo(string id, RalvoBexRaceDescriptor raceDescriptor, string ifMatch = null);
    }
}
