using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// Contract for the question form descriptor endpoints. It mirrors the other descriptor
    /// contracts: a blocking pair per operation here, and the documented async pair further down.
    /// Any change to parameters or their order must be applied to all four forms of that operation.
    /// </summary>
    public interface IQuestionFormDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Deletes by resource id, the Guid in string form, not the integer
        /// questionFormDescriptorId. An ifMatch carrying the ETag from the last read stops the
        /// delete if the entry was changed meanwhile. With null, no such check is asked for.
        /// </summary>
        void DeleteQuestionFormDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// Same delete, returning the ApiResponse with status code and headers. The generic
        /// argument is object because there is no value to return.
        /// </summary>
        ApiResponse<object> DeleteQuestionFormDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Lists deleted entries for synchronization, limited to the change version window given by
        /// minChangeVersion and maxChangeVersion. Paging is offset then limit: offset 0 and limit
        /// 500 asks for the first 500. All pages of one pass need the same window and
        /// snapshotIdentifier, or later pages are drawn from a different set.
        /// </summary>
        List<TrackedChangesRalvoBexQuestionFormDescriptorDelete> DeletesQuestionFormDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// ApiResponse form of the deletes feed. Ask for totalCount to get the Total-Count header.
        /// For example, 1200 matches at limit 500 need offsets 0, 500 and 1000.
        /// </summary>
        ApiResponse<List<TrackedChangesRalvoBexQuestionFormDescriptorDelete>> DeletesQuestionFormDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Get by example. questionFormDescriptorId is the integer the server assigns on creation
        /// and differs from the Guid id of the by-id calls. It precedes snapshotIdentifier here,
        /// while the Deletes and KeyChanges calls have snapshotIdentifier in that position.
        /// Positional callers must not copy argument lists between them; the int? versus string
        /// types make a slip a compile error.
        /// </summary>
        List<RalvoBexQuestionFormDescriptor> GetQuestionFormDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? questionFormDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Prefer this form when totalCount is requested, since the count is sent as a response
        /// header and not in the list.
        /// </summary>
        ApiResponse<List<RalvoBexQuestionFormDescriptor>> GetQuestionFormDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? questionFormDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Reads a single entry by Guid id. A cached ETag passed as ifNoneMatch lets the server
        /// reply 304 when the entry is unchanged. Use the WithHttpInfo form to see which answer
        /// came back.
        /// </summary>
        RalvoBexQuestionFormDescriptor GetQuestionFormDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns the entry with status code and headers, which is how a 304 is told apart from a
        /// 200 when ifNoneMatch is set.
        /// </summary>
        ApiResponse<RalvoBexQuestionFormDescriptor> GetQuestionFormDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Lists entries whose natural key values changed in the window, paged like the deletes
        /// feed. A local store matched on those values has to apply these, or updated entries
        /// remain under stale keys.
        /// </summary>
        List<TrackedChangesRalvoBexQuestionFormDescriptorKeyChange> KeyChangesQuestionFormDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// ApiResponse form of the key change feed. The Total-Count header is returned when
        /// totalCount is true.
        /// </summary>
        ApiResponse<List<TrackedChangesRalvoBexQuestionFormDescriptorKeyChange>> KeyChangesQuestionFormDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create-or-update: the server finds an existing entry by the natural key values in the
        /// body, not by any id. Repeating the same post updates the one entry instead of adding a
        /// second. There is no ifMatch, so this write is never conditional on an ETag.
        /// </summary>
        void PostQuestionFormDescriptor(RalvoBexQuestionFormDescriptor questionFormDescriptor);
        /// <summary>
        /// ApiResponse form of the upsert, for callers that need the status code or headers. The
        /// payload type is object because nothing is returned.
        /// </summary>
        ApiResponse<object> PostQuestionFormDescriptorWithHttpInfo(RalvoBexQuestionFormDescriptor questionFormDescriptor);
        /// <summary>
        /// Updates the entry identified by the Guid id argument; the body supplies the new values.
        /// Sending ifMatch with the ETag from the last read makes the server refuse the write if
        /// the entry changed since, with 412 Precondition Failed per HTTP.
        /// </summary>
        void PutQuestionFormDescriptor(string id, RalvoBexQuestionFormDescriptor questionFormDescriptor, string ifMatch = null);
        /// <summary>
        /// ApiResponse form of the update. Check the status code here when ifMatch is sent.
        /// </summary>
        ApiResponse<object> PutQuestionFormDescriptorWithHttpInfo(string id, RalvoBexQuestionFormDescriptor questionFormDescriptor, string ifMatch = null);
        /// <summary>
        /// Deletes an existing resource using the &#39;id&#39; value.  
        /// </summary>
        /// <param name="id">The  (Guid) of an existing RalvoBexQuestionFormDescriptor resource.</param>
        /// <param name="ifMatch">An optional 'If-Match' header, with its value set to the current ETag value of the resource, per the HTTP Spec.  (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task DeleteQuestionFormDescriptorByIdAsync(string id, string ifMatch = null);

        /// <summary>
        /// Deletes an existing resource using the &#39;id&#39; value.  
        /// </summary>
        /// <param name="id">The  (Guid) of an existing RalvoBexQuestionFormDescriptor resource.</param>
        /// <param name="ifMatch">An optional 'If-Match' header, with its value set to the current ETag value of the resource, per the HTTP Spec.  (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteQuestionFormDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Retrieves deleted resources based on change version.  The{&#39; x-Ralvobex-minChangeVersion&#39;}and{&#39; x-Ralvobex-maxChangeVersion&#39;}header values are used to return the changed resources within a specific window.  Response includes an array of identifying information of deleted resources for the resource as well as all descendant resources.  This can be used by clients to determine which previously- retrieved resources have been deleted in the ODS / API.  &lt;p&gt;&lt;b&gt;Important note:&lt;/b&gt; &lt;em&gt;This GET operation is provided to facilitate local database synchronization scenarios.  It is &lt;b&gt;not&lt;/b&gt; intended as a part of typical application use. In addition to applicable security, this operation is only available to sessions possessing the license 'LocalEducationAgency,' 'Operational,' or 'PerformsLongitudinalAnalysis'.&lt;/em&gt;&lt;/p&gt;  
        /// </summary>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the ChangeVersion window. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the ChangeVersion window. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the snapshot-identifier needed to retrieve records from retrieval store when in synchronization mode. (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexQuestionFormDescriptorDelete&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexQuestionFormDescriptorDelete>> DeletesQuestionFormDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves deleted resources based on change version.  The{&#39; x-Ralvobex-minChangeVersion&#39;}and{&#39; x-Ralvobex-maxChangeVersion&#39;}header values are used to return the changed resources within a specific window.  Response includes an array of identifying information of deleted resources for the resource as well as all descendant resources.  This can be used by clients to determine which previously- retrieved resources have been deleted in the ODS / API.  &lt;p&gt;&lt;b&gt;Important note:&lt;/b&gt; &lt;em&gt;This GET operation is provided to facilitate local database synchronization scenarios.  It is &lt;b&gt;not&lt;/b&gt; intended as a part of typical application use. In addition to applicable security, this operation is only available to sessions possessing the license 'LocalEducationAgency,' 'Operational,' or 'PerformsLongitudinalAnalysis'.&lt;/em&gt;&lt;/p&gt;  
        /// </summary>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the ChangeVersion window. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the ChangeVersion window. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the snapshot-identifier needed to retrieve records from retrieval store when in synchronization mode. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexQuestionFormDescriptorDelete&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexQuestionFormDescriptorDelete>>> DeletesQuestionFormDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get By Example\&quot; approach).
        /// </summary>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the ChangeVersion window. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the ChangeVersion window. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="questionFormDescriptorId">The system-generated unique identifying value that is assigned when a new QuestionFormDescriptor is created. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the snapshot-identifier needed to retrieve records from retrieval store when in synchronization mode. (optional)</param>
        /// <returns>Task of List&lt;RalvoBexQuestionFormDescriptor&gt;</returns>
        System.Threading.Tasks.Task<List<RalvoBexQuestionFormDescriptor>> GetQuestionFormDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? questionFormDescriptorId = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get By Example\&quot; approach).
        /// </summary>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the ChangeVersion window. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the ChangeVersion window. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="questionFormDescriptorId">The system-generated unique identifying value that is assigned when a new QuestionFormDescriptor is created. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the snapshot-identifier needed to retrieve records from retrieval store when in synchronization mode. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexQuestionFormDescriptor&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexQuestionFormDescriptor>>> GetQuestionFormDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? questionFormDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (GUID). 
        /// </summary>
        /// <param name="id">The  (Guid) of an existing RalvoBexQuestionFormDescriptor resource.</param>
        /// <param name="ifNoneMatch">If this header is included with a request, its value will be compared to the current ETag value of the resource per the HTTP spec.  If they match, a 304 status code is returned.  (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the snapshot-identifier needed to retrieve records from retrieval store when in synchronization mode. (optional)</param>
        /// <returns>Task of RalvoBexQuestionFormDescriptor</returns>
        System.Threading.Tasks.Task<RalvoBexQuestionFormDescriptor> GetQuestionFormDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (GUID). 
        /// </summary>
        /// <param name="id">The  (Guid) of an existing RalvoBexQuestionFormDescriptor resource.</param>
        /// <param name="ifNoneMatch">If this header is included with a request, its value will be compared to the current ETag value of the resource per the HTTP spec.  If they match, a 304 status code is returned.  (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the snapshot-identifier needed to retrieve records from retrieval store when in synchronization mode. (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexQuestionFormDescriptor)</returns>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexQuestionFormDescriptor>> GetQuestionFormDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves key changes based on change version.  The{&#39; x-Ralvobex-minChangeVersion&#39;}and{&#39; x-Ralvobex-maxChangeVersion&#39;}header values are used to return the changed resources within a specific window.  Response includes an array of identifying information that is used to update existing resource identifying information that had been previously retrieved.  This can be used by clients to determine resources with outdated identifying information in the ODS / API.  &lt;p&gt;&lt;b&gt;Important note:&lt;/b&gt; &lt;em&gt;This GET operation is provided to facilitate local database synchronization scenarios.  It is &lt;b&gt;not&lt;/b&gt; intended as a part of typical application use. In addition to applicable security, this operation is only available to sessions possessing the license 'LocalEducationAgency,' 'Operational,' or 'PerformsLongitudinalAnalysis'.&lt;/em&gt;&lt;/p&gt;  
        /// </summary>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the ChangeVersion window. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the ChangeVersion window. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the snapshot-identifier needed to retrieve records from retrieval store when in synchronization mode. (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexQuestionFormDescriptorKeyChange&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexQuestionFormDescriptorKeyChange>> KeyChangesQuestionFormDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves key changes based on change version.  The{&#39; x-Ralvobex-minChangeVersion&#39;}and{&#39; x-Ralvobex-maxChangeVersion&#39;}header values are used to return the changed resources within a specific window.  Response includes an array of identifying information that is used to update existing resource identifying information that had been previously retrieved.  This can be used by clients to determine resources with outdated identifying information in the ODS / API.  &lt;p&gt;&lt;b&gt;Important note:&lt;/b&gt; &lt;em&gt;This GET operation is provided to facilitate local database synchronization scenarios.  It is &lt;b&gt;not&lt;/b&gt; intended as a part of typical application use. In addition to applicable security, this operation is only available to sessions possessing the license 'LocalEducationAgency,' 'Operational,' or 'PerformsLongitudinalAnalysis'.&lt;/em&gt;&lt;/p&gt;  
        /// </summary>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the ChangeVersion window. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the ChangeVersion window. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the snapshot-identifier needed to retrieve records from retrieval store when in synchronization mode. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexQuestionFormDescriptorKeyChange&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexQuestionFormDescriptorKeyChange>>> KeyChangesQuestionFormDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.  The web service will identify whether the resource already exits based on the natural key values provided, and update or create accordingly.
        /// </summary>
        /// <param name="questionFormDescriptor">The JSON representation of the &#39;QuestionFormDescriptor&#39; resource to be created or updated.</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PostQuestionFormDescriptorAsync(RalvoBexQuestionFormDescriptor questionFormDescriptor);

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.  The web service will identify whether the resource already exits based on the natural key values provided, and update or create accordingly.
        /// </summary>
        /// <param name="questionFormDescriptor">The JSON representation of the &#39;QuestionFormDescriptor&#39; resource to be created or updated.</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<object>> PostQuestionFormDescriptorAsyncWithHttpInfo(RalvoBexQuestionFormDescriptor questionFormDescriptor);
        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <param name="id">The  (Guid) of an existing RalvoBexQuestionFormDescriptor resource.</param>
        /// <param name="questionFormDescriptor">The JSON representation of the &#39;QuestionFormDescriptor&#39; resource to be updated.</param>
        /// <param name="ifMatch">An optional 'If-Match' header, with its value set to the current ETag value of the resource, per the HTTP Spec.  (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PutQuestionFormDescriptorAsync(string id, RalvoBexQuestionFormDescriptor questionFormDescriptor, string ifMatch = null);

        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <param name="id">The  (Guid) of an existing RalvoBexQuestionFormDescriptor resource.</param>
        /// <param name="questionFormDescriptor">The JSON representation of the &#39;QuestionFormDescriptor&#39; resource to be updated.</param>
        /// <param name="ifMatch">An optional 'If-Match' header, with its value set to the current ETag value of the resource, per the HTTP Spec.  (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<object>> PutQuestionFormDescriptorAsyncWithHttpInfo(string id, RalvoBexQuestionFormDescriptor questionFormDescriptor, string ifMatch = null);
    }
}
