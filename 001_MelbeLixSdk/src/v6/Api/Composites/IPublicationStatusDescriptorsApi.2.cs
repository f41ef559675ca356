using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// Contract for the publication status descriptor endpoints. Each operation appears twice as a
    /// blocking pair (plain result, then the same call wrapped in ApiResponse) and twice as an
    /// async pair further down. A signature change must be made in all four forms so callers can
    /// switch between them freely.
    /// </summary>
    public interface IPublicationStatusDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Removes the entry whose resource id, a Guid passed as a string, is given. Passing
        /// ifMatch with the ETag from the last read makes the delete conditional, so an entry
        /// someone else changed since that read is not removed. Leaving it null gives up that
        /// check.
        /// </summary>
        void DeletePublicationStatusDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// Sends the same delete but returns the ApiResponse so the caller can read the status code
        /// and headers. The payload type is object because a delete yields no value.
        /// </summary>
        ApiResponse<object> DeletePublicationStatusDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Sync feed of deleted entries, paged by offset and limit inside a change version window.
        /// For example, offset 200 with limit 100 skips the first 200 matches and returns at most
        /// the next 100. Keep the same window and snapshotIdentifier on every page of one pass.
        /// Otherwise the pages come from different sets, and entries can be skipped or repeated.
        /// </summary>
        List<TrackedChangesRalvoBexPublicationStatusDescriptorDelete> DeletesPublicationStatusDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// ApiResponse form of the deletes feed. With totalCount true, the Total-Count header
        /// carries the number of matches, which tells the caller how many pages to request. For
        /// example, 250 matches at limit 100 means offsets 0, 100 and 200.
        /// </summary>
        ApiResponse<List<TrackedChangesRalvoBexPublicationStatusDescriptorDelete>> DeletesPublicationStatusDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Get by example. publicationStatusDescriptorId is the server-assigned integer key, not
        /// the Guid string used as id by the by-id calls, so never pass one for the other. It sits
        /// before snapshotIdentifier, unlike in the Deletes and KeyChanges calls. Positional
        /// arguments copied across must therefore shift; the differing types, int? and string, let
        /// the compiler catch a mix-up.
        /// </summary>
        List<RalvoBexPublicationStatusDescriptor> GetPublicationStatusDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? publicationStatusDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Use this form when paging with totalCount, because the count arrives in a response
        /// header that the plain list result does not carry.
        /// </summary>
        ApiResponse<List<RalvoBexPublicationStatusDescriptor>> GetPublicationStatusDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? publicationStatusDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Fetches one entry by its Guid id. With ifNoneMatch set to a cached ETag, the server
        /// answers 304 when nothing changed. Callers that send it should use the WithHttpInfo form,
        /// which exposes the status code.
        /// </summary>
        RalvoBexPublicationStatusDescriptor GetPublicationStatusDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns the status code alongside the entry. This is needed to tell a 304 Not Modified
        /// apart from a 200 when ifNoneMatch is sent.
        /// </summary>
        ApiResponse<RalvoBexPublicationStatusDescriptor> GetPublicationStatusDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Sync feed of entries whose natural key values changed. It takes the same paging and
        /// window arguments as the deletes feed. A local copy that matches entries on those key
        /// values must apply these changes, or a changed entry stays filed under its old key.
        /// </summary>
        List<TrackedChangesRalvoBexPublicationStatusDescriptorKeyChange> KeyChangesPublicationStatusDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// ApiResponse form of the key change feed. With totalCount true, it gives the same
        /// Total-Count header as the deletes feed.
        /// </summary>
        ApiResponse<List<TrackedChangesRalvoBexPublicationStatusDescriptorKeyChange>> KeyChangesPublicationStatusDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Upsert: the server matches on the natural key values in the body, not on a resource id.
        /// Posting the same values twice therefore updates rather than duplicates. There is no
        /// ifMatch argument, so a post cannot be made conditional on an ETag.
        /// </summary>
        void PostPublicationStatusDescriptor(RalvoBexPublicationStatusDescriptor publicationStatusDescriptor);
        /// <summary>
        /// Returns the response of the upsert so status and headers can be inspected. The payload
        /// is typed object since the call yields no value.
        /// </summary>
        ApiResponse<object> PostPublicationStatusDescriptorWithHttpInfo(RalvoBexPublicationStatusDescriptor publicationStatusDescriptor);
        /// <summary>
        /// Replaces the entry with the given Guid id. Unlike the post, identity comes from the id
        /// argument rather than from key values in the body. An ifMatch holding the ETag from the
        /// last read turns a lost update into a rejected request, which HTTP defines as 412
        /// Precondition Failed.
        /// </summary>
        void PutPublicationStatusDescriptor(string id, RalvoBexPublicationStatusDescriptor publicationStatusDescriptor, string ifMatch = null);
        /// <summary>
        /// ApiResponse form of the update. Read the status code here to see whether a supplied
        /// If-Match was accepted.
        /// </summary>
        ApiResponse<object> PutPublicationStatusDescriptorWithHttpInfo(string id, RalvoBexPublicationStatusDescriptor publicationStatusDescriptor, string ifMatch = null);
        /// <summary>
        /// Deletes an existing resource using the &#39;id&#39; value.  
        /// </summary>
        /// <param name="id">The  (Guid) of an existing RalvoBexPublicationStatusDescriptor resource.</param>
        /// <param name="ifMatch">An optional 'If-Match' header, with its value set to the current ETag value of the resource, per the HTTP Spec.  (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task DeletePublicationStatusDescriptorByIdAsync(string id, string ifMatch = null);

        /// <summary>
        /// Deletes an existing resource using the &#39;id&#39; value.  
        /// </summary>
        /// <param name="id">The  (Guid) of an existing RalvoBexPublicationStatusDescriptor resource.</param>
        /// <param name="ifMatch">An optional 'If-Match' header, with its value set to the current ETag value of the resource, per the HTTP Spec.  (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<object>> DeletePublicationStatusDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Retrieves deleted resources based on change version.  The{&#39; x-Ralvobex-minChangeVersion&#39;}and{&#39; x-Ralvobex-maxChangeVersion&#39;}header values are used to return the changed resources within a specific window.  Response includes an array of identifying information of deleted resources for the resource as well as all descendant resources.  This can be used by clients to determine which previously- retrieved resources have been deleted in the ODS / API.  &lt;p&gt;&lt;b&gt;Important note:&lt;/b&gt; &lt;em&gt;This GET operation is provided to facilitate local database synchronization scenarios.  It is &lt;b&gt;not&lt;/b&gt; intended as a part of typical application use. In addition to applicable security, this operation is only available to sessions possessing the license 'LocalEducationAgency,' 'Operational,' or 'PerformsLongitudinalAnalysis'.&lt;/em&gt;&lt;/p&gt;  
        /// </summary>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the ChangeVersion window. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the ChangeVersion window. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the snapshot-identifier needed to retrieve records from retrieval store when in synchronization mode. (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexPublicationStatusDescriptorDelete&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexPublicationStatusDescriptorDelete>> DeletesPublicationStatusDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves deleted resources based on change version.  The{&#39; x-Ralvobex-minChangeVersion&#39;}and{&#39; x-Ralvobex-maxChangeVersion&#39;}header values are used to return the changed resources within a specific window.  Response includes an array of identifying information of deleted resources for the resource as well as all descendant resources.  This can be used by clients to determine which previously- retrieved resources have been deleted in the ODS / API.  &lt;p&gt;&lt;b&gt;Important note:&lt;/b&gt; &lt;em&gt;This GET operation is provided to facilitate local database synchronization scenarios.  It is &lt;b&gt;not&lt;/b&gt; intended as a part of typical application use. In addition to applicable security, this operation is only available to sessions possessing the license 'LocalEducationAgency,' 'Operational,' or 'PerformsLongitudinalAnalysis'.&lt;/em&gt;&lt;/p&gt;  
        /// </summary>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the ChangeVersion window. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the ChangeVersion window. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the snapshot-identifier needed to retrieve records from retrieval store when in synchronization mode. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexPublicationStatusDescriptorDelete&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexPublicationStatusDescriptorDelete>>> DeletesPublicationStatusDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get By Example\&quot; approach).
        /// </summary>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the ChangeVersion window. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the ChangeVersion window. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="publicationStatusDescriptorId">The system-generated unique identifying value that is assigned when a new PublicationStatusDescriptor is created. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the snapshot-identifier needed to retrieve records from retrieval store when in synchronization mode. (optional)</param>
        /// <returns>Task of List&lt;RalvoBexPublicationStatusDescriptor&gt;</returns>
        System.Threading.Tasks.Task<List<RalvoBexPublicationStatusDescriptor>> GetPublicationStatusDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? publicationStatusDescriptorId = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get By Example\&quot; approach).
        /// </summary>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the ChangeVersion window. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the ChangeVersion window. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="publicationStatusDescriptorId">The system-generated unique identifying value that is assigned when a new PublicationStatusDescriptor is created. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the snapshot-identifier needed to retrieve records from retrieval store when in synchronization mode. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexPublicationStatusDescriptor&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexPublicationStatusDescriptor>>> GetPublicationStatusDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? publicationStatusDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (GUID). 
        /// </summary>
        /// <param name="id">The  (Guid) of an existing RalvoBexPublicationStatusDescriptor resource.</param>
        /// <param name="ifNoneMatch">If this header is included with a request, its value will be compared to the current ETag value of the resource per the HTTP spec.  If they match, a 304 status code is returned.  (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the snapshot-identifier needed to retrieve records from retrieval store when in synchronization mode. (optional)</param>
        /// <returns>Task of RalvoBexPublicationStatusDescriptor</returns>
        System.Threading.Tasks.Task<RalvoBexPublicationStatusDescriptor> GetPublicationStatusDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (GUID). 
        /// </summary>
        /// <param name="id">The  (Guid) of an existing RalvoBexPublicationStatusDescriptor resource.</param>
        /// <param name="ifNoneMatch">If this header is included with a request, its value will be compared to the current ETag value of the resource per the HTTP spec.  If they match, a 304 status code is returned.  (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the snapshot-identifier needed to retrieve records from retrieval store when in synchronization mode. (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexPublicationStatusDescriptor)</returns>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexPublicationStatusDescriptor>> GetPublicationStatusDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves key changes based on change version.  The{&#39; x-Ralvobex-minChangeVersion&#39;}and{&#39; x-Ralvobex-maxChangeVersion&#39;}header values are used to return the changed resources within a specific window.  Response includes an array of identifying information that is used to update existing resource identifying information that had been previously retrieved.  This can be used by clients to determine resources with outdated identifying information in the ODS / API.  &lt;p&gt;&lt;b&gt;Important note:&lt;/b&gt; &lt;em&gt;This GET operation is provided to facilitate local database synchronization scenarios.  It is &lt;b&gt;not&lt;/b&gt; intended as a part of typical application use. In addition to applicable security, this operation is only available to sessions possessing the license 'LocalEducationAgency,' 'Operational,' or 'PerformsLongitudinalAnalysis'.&lt;/em&gt;&lt;/p&gt;  
        /// </summary>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the ChangeVersion window. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the ChangeVersion window. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the snapshot-identifier needed to retrieve records from retrieval store when in synchronization mode. (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexPublicationStatusDescriptorKeyChange&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexPublicationStatusDescriptorKeyChange>> KeyChangesPublicationStatusDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves key changes based on change version.  The{&#39; x-Ralvobex-minChangeVersion&#39;}and{&#39; x-Ralvobex-maxChangeVersion&#39;}header values are used to return the changed resources within a specific window.  Response includes an array of identifying information that is used to update existing resource identifying information that had been previously retrieved.  This can be used by clients to determine resources with outdated identifying information in the ODS / API.  &lt;p&gt;&lt;b&gt;Important note:&lt;/b&gt; &lt;em&gt;This GET operation is provided to facilitate local database synchronization scenarios.  It is &lt;b&gt;not&lt;/b&gt; intended as a part of typical application use. In addition to applicable security, this operation is only available to sessions possessing the license 'LocalEducationAgency,' 'Operational,' or 'PerformsLongitudinalAnalysis'.&lt;/em&gt;&lt;/p&gt;  
        /// </summary>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the ChangeVersion window. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the ChangeVersion window. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the snapshot-identifier needed to retrieve records from retrieval store when in synchronization mode. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexPublicationStatusDescriptorKeyChange&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexPublicationStatusDescriptorKeyChange>>> KeyChangesPublicationStatusDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.  The web service will identify whether the resource already exits based on the natural key values provided, and update or create accordingly.
        /// </summary>
        /// <param name="publicationStatusDescriptor">The JSON representation of the &#39;PublicationStatusDescriptor&#39; resource to be created or updated.</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PostPublicationStatusDescriptorAsync(RalvoBexPublicationStatusDescriptor publicationStatusDescriptor);

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.  The web service will identify whether the resource already exits based on the natural key values provided, and update or create accordingly.
        /// </summary>
        /// <param name="publicationStatusDescriptor">The JSON representation of the &#39;PublicationStatusDescriptor&#39; resource to be created or updated.</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<object>> PostPublicationStatusDescriptorAsyncWithHttpInfo(RalvoBexPublicationStatusDescriptor publicationStatusDescriptor);
        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <param name="id">The  (Guid) of an existing RalvoBexPublicationStatusDescriptor resource.</param>
        /// <param name="publicationStatusDescriptor">The JSON representation of the &#39;PublicationStatusDescriptor&#39; resource to be updated.</param>
        /// <param name="ifMatch">An optional 'If-Match' header, with its value set to the current ETag value of the resource, per the HTTP Spec.  (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PutPublicationStatusDescriptorAsync(string id, RalvoBexPublicationStatusDescriptor publicationStatusDescriptor, string ifMatch = null);

        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <param name="id">The  (Guid) of an existing RalvoBexPublicationStatusDescriptor resource.</param>
        /// <param name="publicationStatusDescriptor">The JSON representation of the &#39;PublicationStatusDescriptor&#39; resource to be updated.</param>
        /// <param name="ifMatch">An optional 'If-Match' header, with its value set to the current ETag value of the resource, per the HTTP Spec.  (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<object>> PutPublicationStatusDescriptorAsyncWithHttpInfo(string id, RalvoBexPublicationStatusDescriptor publicationStatusDescriptor, string ifMatch = null);
    }
}
