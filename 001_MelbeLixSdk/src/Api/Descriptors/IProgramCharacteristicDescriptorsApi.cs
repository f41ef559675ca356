using System;
using System.Collections.Generic;
using System.Linq;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Descriptors;

namespace MelbeLix.Sdk.Api.Descriptors {
    /// <summary>
    /// Client contract for program characteristic descriptors. It mirrors
    /// IProgramAssignmentDescriptorsApi operation for operation. Each operation has blocking,
    /// WithHttpInfo, Task-based and Task-based WithHttpInfo forms; the WithHttpInfo forms expose
    /// the ApiResponse wrapper with headers. Signature changes must be applied to all four forms
    /// and to the mirrored interface.
    /// </summary>
    public interface IProgramCharacteristicDescriptorsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Deletes by resource id, not by natural key. Passing the last-read ETag as ifMatch stops
        /// the delete if the record was changed since; null sends no precondition.
        /// </summary>
        void DeleteProgramCharacteristicDescriptorById (string id, string ifMatch = null);
        
        /// <remarks>
        /// Deletes an existing resource using the resource identifier.
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A unique identifier for a resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update from overwriting a record that has been changed since the ETag value was exposed to the API consumer. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> DeleteProgramCharacteristicDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Returns deleted resources only. URI changes come from
        /// KeyChangesProgramCharacteristicDescriptors, so a sync pass needs both calls over the
        /// same version window. The first call may leave both bounds null. If a response reports
        /// MaxChangeVersion 1200, the next call starts at minChangeVersion 1200. Read the
        /// Total-Count header through the WithHttpInfo variant, since this result holds only the
        /// body.
        /// </summary>
        List<TrackedChangesRalvoBexProgramCharacteristicDescriptorDelete> DeletesProgramCharacteristicDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        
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
        /// <returns>List&lt;TrackedChangesRalvoBexProgramCharacteristicDescriptorDelete&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexProgramCharacteristicDescriptorDelete>> DeletesProgramCharacteristicDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Two paging styles are offered: offset with limit, and pageToken with pageSize. pageSize
        /// applies only together with pageToken. With offset 0 and limit 100, the first 100 matches
        /// are returned. The parameter is named _namespace because namespace is a C# keyword.
        /// Total-Count is a response header, so this body-only overload cannot return it.
        /// </summary>
        List<RalvoBexProgramCharacteristicDescriptor> GetProgramCharacteristicDescriptors (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        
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
        /// <param name="id">The unique identifier for the ProgramCharacteristicDescriptor. (optional)</param>
        /// <param name="_namespace">The namespace may be formatted as a URI. (optional)</param>
        /// <param name="shortDescription">The description of the descriptor. (optional)</param>
        /// <param name="useSnapshot">Indicate whether the request is for snapshot. (optional)</param>
        /// <returns>List&lt;RalvoBexProgramCharacteristicDescriptor&gt;</returns>
        ApiResponse<List<RalvoBexProgramCharacteristicDescriptor>> GetProgramCharacteristicDescriptorsWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// ifNoneMatch carries an ETag from an earlier response, so an unchanged resource is not
        /// transferred again. This overload returns only the body. Use the WithHttpInfo variant to
        /// read headers such as a new ETag.
        /// </summary>
        RalvoBexProgramCharacteristicDescriptor GetProgramCharacteristicDescriptorsById (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        
        /// <remarks>
        /// Retrieves a specific resource using the resource identifier.
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A unique identifier for a resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="useSnapshot">Indicate whether the request is for snapshot. (optional)</param>
        /// <returns>RalvoBexProgramCharacteristicDescriptor</returns>
        ApiResponse<RalvoBexProgramCharacteristicDescriptor> GetProgramCharacteristicDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Returns counts, not records. The count of matching resources is split into pages of
        /// number items, which must be 1 to 1000 and defaults to 25. For example, 40 matches with
        /// number 25 span two pages: 25 and 15. Pass the same filters and change-version bounds you
        /// will later pass to GetProgramCharacteristicDescriptors, or the counts will not match the
        /// pages fetched.
        /// </summary>
        InlineResponse200 GetProgramCharacteristicDescriptorsPartitions (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        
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
        /// <param name="id">The unique identifier for the ProgramCharacteristicDescriptor. (optional)</param>
        /// <param name="_namespace">The namespace may be formatted as a URI. (optional)</param>
        /// <param name="shortDescription">The description of the descriptor. (optional)</param>
        /// <param name="useSnapshot">Indicate whether the request is for snapshot. (optional)</param>
        /// <returns>InlineResponse200</returns>
        ApiResponse<InlineResponse200> GetProgramCharacteristicDescriptorsPartitionsWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// Reports resources that still exist but whose URI changed, keyed by the former URI.
        /// Deletes are not included. Use the same minChangeVersion and maxChangeVersion as the
        /// matching Deletes call, so the two lists cover the same changes.
        /// </summary>
        List<TrackedChangesRalvoBexProgramCharacteristicDescriptorKeyChange> KeyChangesProgramCharacteristicDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        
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
        /// <returns>List&lt;TrackedChangesRalvoBexProgramCharacteristicDescriptorKeyChange&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexProgramCharacteristicDescriptorKeyChange>> KeyChangesProgramCharacteristicDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Create-or-update keyed on the natural key values in the body, not on an id. Repeating
        /// the post with the same natural key updates the existing resource rather than adding
        /// another one. No ETag precondition can be given.
        /// </summary>
        void PostProgramCharacteristicDescriptor (RalvoBexProgramCharacteristicDescriptor programCharacteristicDescriptor);
        
        /// <remarks>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PostProgramCharacteristicDescriptorWithHttpInfo (RalvoBexProgramCharacteristicDescriptor programCharacteristicDescriptor);
        /// <summary>
        /// Replaces the resource identified by id with the supplied body. A non-null ifMatch
        /// holding the ETag from an earlier read makes the update fail if the record changed in
        /// between. With null, no precondition is sent. This is the only write in this interface
        /// that accepts an ETag besides delete.
        /// </summary>
        void PutProgramCharacteristicDescriptor (string id, RalvoBexProgramCharacteristicDescriptor programCharacteristicDescriptor, string ifMatch = null);
        
        /// <remarks>
        /// Updates a resource based on the resource identifier.
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A unique identifier for a resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update from overwriting a record that has been changed since the ETag value was exposed to the API consumer. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PutProgramCharacteristicDescriptorWithHttpInfo (string id, RalvoBexProgramCharacteristicDescriptor programCharacteristicDescriptor, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// Task-based form of delete by id. ifMatch guards against deleting a record changed since
        /// it was read; null sends no guard.
        /// </summary>
        System.Threading.Tasks.Task DeleteProgramCharacteristicDescriptorByIdAsync (string id, string ifMatch = null);
        
        /// <remarks>
        /// Deletes an existing resource using the resource identifier.
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A unique identifier for a resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update from overwriting a record that has been changed since the ETag value was exposed to the API consumer. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteProgramCharacteristicDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Task-based form of DeletesProgramCharacteristicDescriptors. Run it with
        /// KeyChangesProgramCharacteristicDescriptorsAsync over the same version window, and carry
        /// MaxChangeVersion forward as the next minChangeVersion.
        /// </summary>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexProgramCharacteristicDescriptorDelete>> DeletesProgramCharacteristicDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        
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
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexProgramCharacteristicDescriptorDelete&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexProgramCharacteristicDescriptorDelete>>> DeletesProgramCharacteristicDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Task-based form of GetProgramCharacteristicDescriptors, with the same filters and paging
        /// rules. Choose either offset/limit or pageToken/pageSize. Total-Count needs the
        /// WithHttpInfo variant.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexProgramCharacteristicDescriptor>> GetProgramCharacteristicDescriptorsAsync (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        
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
        /// <param name="id">The unique identifier for the ProgramCharacteristicDescriptor. (optional)</param>
        /// <param name="_namespace">The namespace may be formatted as a URI. (optional)</param>
        /// <param name="shortDescription">The description of the descriptor. (optional)</param>
        /// <param name="useSnapshot">Indicate whether the request is for snapshot. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexProgramCharacteristicDescriptor&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexProgramCharacteristicDescriptor>>> GetProgramCharacteristicDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// Task-based form of lookup by id. ifNoneMatch avoids transferring an unchanged resource.
        /// Use the WithHttpInfo variant for headers.
        /// </summary>
        System.Threading.Tasks.Task<RalvoBexProgramCharacteristicDescriptor> GetProgramCharacteristicDescriptorsByIdAsync (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        
        /// <remarks>
        /// Retrieves a specific resource using the resource identifier.
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A unique identifier for a resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="useSnapshot">Indicate whether the request is for snapshot. (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexProgramCharacteristicDescriptor)</returns>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexProgramCharacteristicDescriptor>> GetProgramCharacteristicDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Task-based form of the partition count. number must be 1 to 1000 and defaults to 25. Use
        /// the same filters and version bounds as the listing the counts are meant to plan.
        /// </summary>
        System.Threading.Tasks.Task<InlineResponse200> GetProgramCharacteristicDescriptorsPartitionsAsync (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        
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
        /// <param name="id">The unique identifier for the ProgramCharacteristicDescriptor. (optional)</param>
        /// <param name="_namespace">The namespace may be formatted as a URI. (optional)</param>
        /// <param name="shortDescription">The description of the descriptor. (optional)</param>
        /// <param name="useSnapshot">Indicate whether the request is for snapshot. (optional)</param>
        /// <returns>Task of ApiResponse (InlineResponse200)</returns>
        System.Threading.Tasks.Task<ApiResponse<InlineResponse200>> GetProgramCharacteristicDescriptorsPartitionsAsyncWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// Task-based form of KeyChangesProgramCharacteristicDescriptors. It lists former URIs of
        /// resources that still exist, not deletions. Keep its version window the same as the
        /// Deletes call.
        /// </summary>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexProgramCharacteristicDescriptorKeyChange>> KeyChangesProgramCharacteristicDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        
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
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexProgramCharacteristicDescriptorKeyChange&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexProgramCharacteristicDescriptorKeyChange>>> KeyChangesProgramCharacteristicDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Task-based create-or-update, matched on the natural key in the body. No ETag
        /// precondition can be supplied.
        /// </summary>
        System.Threading.Tasks.Task PostProgramCharacteristicDescriptorAsync (RalvoBexProgramCharacteristicDescriptor programCharacteristicDescriptor);
        
        /// <remarks>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PostProgramCharacteristicDescriptorAsyncWithHttpInfo (RalvoBexProgramCharacteristicDescriptor programCharacteristicDescriptor);
        /// <summary>
        /// Task-based form of Put. A non-null ifMatch refuses the update if the record changed
        /// since it was read.
        /// </summary>
        System.Threading.Tasks.Task PutProgramCharacteristicDescriptorAsync (string id, RalvoBexProgramCharacteristicDescriptor programCharacteristicDescriptor, string ifMatch = null);
        
        /// <remarks>
        /// Updates a resource based on the resource identifier.
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A unique identifier for a resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update from overwriting a record that has been changed since the ETag value was exposed to the API consumer. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutProgramCharacteristicDescriptorAsyncWithHttpInfo (string id, RalvoBexProgramCharacteristicDescriptor programCharacteristicDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
