using System;
using System.Collections.Generic;
using System.Linq;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Descriptors;

namespace MelbeLix.Sdk.Api.Descriptors {
    /// <summary>
    /// Client contract for program assignment descriptors. Every operation comes in four forms:
    /// blocking, blocking WithHttpInfo, Task-based, and Task-based WithHttpInfo. The plain forms
    /// return only the body; the WithHttpInfo forms return the ApiResponse wrapper with headers. A
    /// change to one signature has to be made to all four, and kept in step with
    /// IProgramCharacteristicDescriptorsApi, which mirrors it.
    /// </summary>
    public interface IProgramAssignmentDescriptorsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Deletes by resource id, not by natural key. Pass the ETag from the last read as ifMatch
        /// so the delete does not remove a record someone else has changed since. With null, no
        /// precondition is sent.
        /// </summary>
        void DeleteProgramAssignmentDescriptorById (string id, string ifMatch = null);
        
        /// <remarks>
        /// Deletes an existing resource using the resource identifier.
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A unique identifier for a resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update from overwriting a record that has been changed since the ETag value was exposed to the API consumer. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> DeleteProgramAssignmentDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Returns deleted resources only. Resources whose URI changed come from
        /// KeyChangesProgramAssignmentDescriptors, so a sync pass needs both calls over the same
        /// version window. Leave both bounds null on the first call. If a response reports
        /// MaxChangeVersion 500, the next call passes minChangeVersion 500. The plain return holds
        /// only the body, so use the WithHttpInfo variant to read the Total-Count header.
        /// </summary>
        List<TrackedChangesRalvoBexProgramAssignmentDescriptorDelete> DeletesProgramAssignmentDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        
        /// <remarks>
        /// Retrieves deleted resources based on change version. The Deletes operations are used to retrieve the deleted resources and the KeyChanges operations are used to retrieve the resources on which the URI has changed.
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequencing boundaries by specifying a lower bound. The API consumer captures the MaxChangeVersion on each GET response and supplies it as the minChangeVersion on the next request. A value is not required on the initial request. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequencing boundaries by specifying an upper bound. A value is not required on the initial request - leave it null to just retrieve the top GetTotalCount changes. After that, take the MaxChangeVersion from the response and use it to set a max here. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="useSnapshot">Indicate whether the request is for snapshot. (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexProgramAssignmentDescriptorDelete&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexProgramAssignmentDescriptorDelete>> DeletesProgramAssignmentDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Two paging styles are offered: offset with limit, and pageToken with pageSize. pageSize
        /// only applies together with pageToken. With offset 50 and limit 25, the first 50 matches
        /// are skipped and up to 25 are returned, items 51 to 75. The parameter is named _namespace
        /// because namespace is a C# keyword. Total-Count is sent only as a response header, so
        /// this body-only overload cannot return it.
        /// </summary>
        List<RalvoBexProgramAssignmentDescriptor> GetProgramAssignmentDescriptors (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        
        /// <remarks>
        /// Retrieves specific resources using the resource's property values (using the \&quot;Get\&quot; pattern).
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="pageToken">Client-provided token to retrieve a page of data. Fetches data starting from the passed token. (optional)</param>
        /// <param name="pageSize">Used in conjunction with &#39;pageToken&#39;. Allows client to specify the size of the page to be fetched. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequencing boundaries by specifying a lower bound. The API consumer captures the MaxChangeVersion on each GET response and supplies it as the minChangeVersion on the next request. A value is not required on the initial request. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequencing boundaries by specifying an upper bound. A value is not required on the initial request - leave it null to just retrieve the top GetTotalCount changes. After that, take the MaxChangeVersion from the response and use it to set a max here. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="codeValue">The name or abbreviation associated with the descriptor. (optional)</param>
        /// <param name="description">The description of the descriptor. (optional)</param>
        /// <param name="effectiveBeginDate">The beginning date for the period when the descriptor is in effect, if applicable. (optional)</param>
        /// <param name="effectiveEndDate">The ending date for the period when the descriptor is in effect, if applicable. (optional)</param>
        /// <param name="id">The unique identifier for the ProgramAssignmentDescriptor. (optional)</param>
        /// <param name="_namespace">The namespace may be formatted as a URI. (optional)</param>
        /// <param name="shortDescription">The description of the descriptor. (optional)</param>
        /// <param name="useSnapshot">Indicate whether the request is for snapshot. (optional)</param>
        /// <returns>List&lt;RalvoBexProgramAssignmentDescriptor&gt;</returns>
        ApiResponse<List<RalvoBexProgramAssignmentDescriptor>> GetProgramAssignmentDescriptorsWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// ifNoneMatch takes an ETag from an earlier response, so an unchanged resource is not sent
        /// again. This overload returns only the deserialized body. Use the WithHttpInfo variant
        /// when the caller needs the response headers, such as a fresh ETag.
        /// </summary>
        RalvoBexProgramAssignmentDescriptor GetProgramAssignmentDescriptorsById (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        
        /// <remarks>
        /// Retrieves a specific resource using the resource identifier.
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A unique identifier for a resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="useSnapshot">Indicate whether the request is for snapshot. (optional)</param>
        /// <returns>RalvoBexProgramAssignmentDescriptor</returns>
        ApiResponse<RalvoBexProgramAssignmentDescriptor> GetProgramAssignmentDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Returns counts, not records. The count of matching resources is split into pages of
        /// number items, which must be 1 to 1000 and defaults to 25. For example, 2,600 matches
        /// with number 1000 span three pages: 1000, 1000 and 600. Pass the same filters and
        /// change-version bounds you will later pass to GetProgramAssignmentDescriptors, or the
        /// counts will not describe the pages you fetch.
        /// </summary>
        InlineResponse200 GetProgramAssignmentDescriptorsPartitions (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        
        /// <remarks>
        /// Retrieves counts of resources matched by query parameters and partitioned by &#39;pageSize&#39;.
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">A number of items per page. Must be between 1 and 1000. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequencing boundaries by specifying a lower bound. The API consumer captures the MaxChangeVersion on each GET response and supplies it as the minChangeVersion on the next request. A value is not required on the initial request. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequencing boundaries by specifying an upper bound. A value is not required on the initial request - leave it null to just retrieve the top GetTotalCount changes. After that, take the MaxChangeVersion from the response and use it to set a max here. (optional)</param>
        /// <param name="codeValue">The name or abbreviation associated with the descriptor. (optional)</param>
        /// <param name="description">The description of the descriptor. (optional)</param>
        /// <param name="effectiveBeginDate">The beginning date for the period when the descriptor is in effect, if applicable. (optional)</param>
        /// <param name="effectiveEndDate">The ending date for the period when the descriptor is in effect, if applicable. (optional)</param>
        /// <param name="id">The unique identifier for the ProgramAssignmentDescriptor. (optional)</param>
        /// <param name="_namespace">The namespace may be formatted as a URI. (optional)</param>
        /// <param name="shortDescription">The description of the descriptor. (optional)</param>
        /// <param name="useSnapshot">Indicate whether the request is for snapshot. (optional)</param>
        /// <returns>InlineResponse200</returns>
        ApiResponse<InlineResponse200> GetProgramAssignmentDescriptorsPartitionsWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// Reports resources that still exist but whose URI changed, keyed by what the URI used to
        /// be. Deletes are not included. Use the same minChangeVersion and maxChangeVersion window
        /// as the matching Deletes call, so no change falls between the two lists.
        /// </summary>
        List<TrackedChangesRalvoBexProgramAssignmentDescriptorKeyChange> KeyChangesProgramAssignmentDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        
        /// <remarks>
        /// Retrieves existing resources based on what the URI used to be.
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequencing boundaries by specifying a lower bound. The API consumer captures the MaxChangeVersion on each GET response and supplies it as the minChangeVersion on the next request. A value is not required on the initial request. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequencing boundaries by specifying an upper bound. A value is not required on the initial request - leave it null to just retrieve the top GetTotalCount changes. After that, take the MaxChangeVersion from the response and use it to set a max here. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="useSnapshot">Indicate whether the request is for snapshot. (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexProgramAssignmentDescriptorKeyChange&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexProgramAssignmentDescriptorKeyChange>> KeyChangesProgramAssignmentDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Create-or-update keyed on the natural key values in the body, not on a resource id.
        /// Posting twice with the same natural key updates the existing resource rather than adding
        /// a second one. No ETag precondition can be given here.
        /// </summary>
        void PostProgramAssignmentDescriptor (RalvoBexProgramAssignmentDescriptor programAssignmentDescriptor);
        
        /// <remarks>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PostProgramAssignmentDescriptorWithHttpInfo (RalvoBexProgramAssignmentDescriptor programAssignmentDescriptor);
        /// <summary>
        /// Replaces the resource identified by id with the supplied body. When ifMatch holds the
        /// ETag from an earlier read, the update is refused if the record has changed since then.
        /// Leaving it null sends no such precondition. Post in this interface takes no ETag, so a
        /// guarded update has to go through this method.
        /// </summary>
        void PutProgramAssignmentDescriptor (string id, RalvoBexProgramAssignmentDescriptor programAssignmentDescriptor, string ifMatch = null);
        
        /// <remarks>
        /// Updates a resource based on the resource identifier.
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A unique identifier for a resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update from overwriting a record that has been changed since the ETag value was exposed to the API consumer. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PutProgramAssignmentDescriptorWithHttpInfo (string id, RalvoBexProgramAssignmentDescriptor programAssignmentDescriptor, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// Task-based form of delete by id. ifMatch guards against removing a record changed since
        /// it was read; null sends no guard.
        /// </summary>
        System.Threading.Tasks.Task DeleteProgramAssignmentDescriptorByIdAsync (string id, string ifMatch = null);
        
        /// <remarks>
        /// Deletes an existing resource using the resource identifier.
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A unique identifier for a resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update from overwriting a record that has been changed since the ETag value was exposed to the API consumer. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteProgramAssignmentDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Task-based form of DeletesProgramAssignmentDescriptors. Pair it with
        /// KeyChangesProgramAssignmentDescriptorsAsync over the same change-version window,
        /// carrying the reported MaxChangeVersion forward as the next minChangeVersion.
        /// </summary>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexProgramAssignmentDescriptorDelete>> DeletesProgramAssignmentDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        
        /// <remarks>
        /// Retrieves deleted resources based on change version. The Deletes operations are used to retrieve the deleted resources and the KeyChanges operations are used to retrieve the resources on which the URI has changed.
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequencing boundaries by specifying a lower bound. The API consumer captures the MaxChangeVersion on each GET response and supplies it as the minChangeVersion on the next request. A value is not required on the initial request. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequencing boundaries by specifying an upper bound. A value is not required on the initial request - leave it null to just retrieve the top GetTotalCount changes. After that, take the MaxChangeVersion from the response and use it to set a max here. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="useSnapshot">Indicate whether the request is for snapshot. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexProgramAssignmentDescriptorDelete&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexProgramAssignmentDescriptorDelete>>> DeletesProgramAssignmentDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Task-based form of GetProgramAssignmentDescriptors, with the same paging rules and
        /// filters. offset/limit and pageToken/pageSize are alternative paging styles. Total-Count
        /// is not available from this body-only result.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexProgramAssignmentDescriptor>> GetProgramAssignmentDescriptorsAsync (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        
        /// <remarks>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="pageToken">Client-provided token to retrieve a page of data. Fetches data starting from the passed token. (optional)</param>
        /// <param name="pageSize">Used in conjunction with &#39;pageToken&#39;. Allows client to specify the size of the page to be fetched. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequencing boundaries by specifying a lower bound. The API consumer captures the MaxChangeVersion on each GET response and supplies it as the minChangeVersion on the next request. A value is not required on the initial request. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequencing boundaries by specifying an upper bound. A value is not required on the initial request - leave it null to just retrieve the top GetTotalCount changes. After that, take the MaxChangeVersion from the response and use it to set a max here. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="codeValue">The name or abbreviation associated with the descriptor. (optional)</param>
        /// <param name="description">The description of the descriptor. (optional)</param>
        /// <param name="effectiveBeginDate">The beginning date for the period when the descriptor is in effect, if applicable. (optional)</param>
        /// <param name="effectiveEndDate">The ending date for the period when the descriptor is in effect, if applicable. (optional)</param>
        /// <param name="id">The unique identifier for the ProgramAssignmentDescriptor. (optional)</param>
        /// <param name="_namespace">The namespace may be formatted as a URI. (optional)</param>
        /// <param name="shortDescription">The description of the descriptor. (optional)</param>
        /// <param name="useSnapshot">Indicate whether the request is for snapshot. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexProgramAssignmentDescriptor&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexProgramAssignmentDescriptor>>> GetProgramAssignmentDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// Task-based form of lookup by id. ifNoneMatch avoids transferring an unchanged resource.
        /// Headers are only reachable through the WithHttpInfo variant.
        /// </summary>
        System.Threading.Tasks.Task<RalvoBexProgramAssignmentDescriptor> GetProgramAssignmentDescriptorsByIdAsync (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        
        /// <remarks>
        /// Retrieves a specific resource using the resource identifier.
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A unique identifier for a resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="useSnapshot">Indicate whether the request is for snapshot. (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexProgramAssignmentDescriptor)</returns>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexProgramAssignmentDescriptor>> GetProgramAssignmentDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Task-based form of the partition count. number must be 1 to 1000 and defaults to 25. Use
        /// the same filters and version bounds as the listing calls the counts are meant to plan.
        /// </summary>
        System.Threading.Tasks.Task<InlineResponse200> GetProgramAssignmentDescriptorsPartitionsAsync (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        
        /// <remarks>
        /// Retrieves counts of resources matched by query parameters and partitioned by &#39;pageSize&#39;.
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">A number of items per page. Must be between 1 and 1000. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequencing boundaries by specifying a lower bound. The API consumer captures the MaxChangeVersion on each GET response and supplies it as the minChangeVersion on the next request. A value is not required on the initial request. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequencing boundaries by specifying an upper bound. A value is not required on the initial request - leave it null to just retrieve the top GetTotalCount changes. After that, take the MaxChangeVersion from the response and use it to set a max here. (optional)</param>
        /// <param name="codeValue">The name or abbreviation associated with the descriptor. (optional)</param>
        /// <param name="description">The description of the descriptor. (optional)</param>
        /// <param name="effectiveBeginDate">The beginning date for the period when the descriptor is in effect, if applicable. (optional)</param>
        /// <param name="effectiveEndDate">The ending date for the period when the descriptor is in effect, if applicable. (optional)</param>
        /// <param name="id">The unique identifier for the ProgramAssignmentDescriptor. (optional)</param>
        /// <param name="_namespace">The namespace may be formatted as a URI. (optional)</param>
        /// <param name="shortDescription">The description of the descriptor. (optional)</param>
        /// <param name="useSnapshot">Indicate whether the request is for snapshot. (optional)</param>
        /// <returns>Task of ApiResponse (InlineResponse200)</returns>
        System.Threading.Tasks.Task<ApiResponse<InlineResponse200>> GetProgramAssignmentDescriptorsPartitionsAsyncWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// Task-based form of KeyChangesProgramAssignmentDescriptors. It returns former URIs of
        /// resources that still exist, never deletions. Keep its version window identical to the
        /// Deletes call.
        /// </summary>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexProgramAssignmentDescriptorKeyChange>> KeyChangesProgramAssignmentDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        
        /// <remarks>
        /// Retrieves existing resources based on what the URI used to be.
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequencing boundaries by specifying a lower bound. The API consumer captures the MaxChangeVersion on each GET response and supplies it as the minChangeVersion on the next request. A value is not required on the initial request. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequencing boundaries by specifying an upper bound. A value is not required on the initial request - leave it null to just retrieve the top GetTotalCount changes. After that, take the MaxChangeVersion from the response and use it to set a max here. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="useSnapshot">Indicate whether the request is for snapshot. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexProgramAssignmentDescriptorKeyChange&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexProgramAssignmentDescriptorKeyChange>>> KeyChangesProgramAssignmentDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Task-based create-or-update, matched on the natural key in the body. No ETag
        /// precondition is available.
        /// </summary>
        System.Threading.Tasks.Task PostProgramAssignmentDescriptorAsync (RalvoBexProgramAssignmentDescriptor programAssignmentDescriptor);
        
        /// <remarks>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PostProgramAssignmentDescriptorAsyncWithHttpInfo (RalvoBexProgramAssignmentDescriptor programAssignmentDescriptor);
        /// <summary>
        /// Task-based form of Put. Supply ifMatch to refuse the update if the record changed since
        /// it was read; null sends no precondition.
        /// </summary>
        System.Threading.Tasks.Task PutProgramAssignmentDescriptorAsync (string id, RalvoBexProgramAssignmentDescriptor programAssignmentDescriptor, string ifMatch = null);
        
        /// <remarks>
        /// Updates a resource based on the resource identifier.
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A unique identifier for a resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update from overwriting a record that has been changed since the ETag value was exposed to the API consumer. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutProgramAssignmentDescriptorAsyncWithHttpInfo (string id, RalvoBexProgramAssignmentDescriptor programAssignmentDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
