using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Descriptors;

namespace MelbeLix.Sdk.Api.Descriptors {
    /// <summary>
    /// Each operation is declared four times: a plain blocking form, a blocking WithHttpInfo form
    /// that wraps the result in ApiResponse, an Async form returning Task, and an AsyncWithHttpInfo
    /// form returning Task of ApiResponse. The suffix order is Async, then WithHttpInfo, never the
    /// reverse. All four forms of an operation take the same parameters in the same order. If a
    /// parameter is added to one form, add it to the other three in the same position, or the forms
    /// stop being interchangeable for callers.
    /// </summary>
    public interface IDisabilityDesignationDescriptorsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the resource.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns></returns>
        void DeleteDisabilityDesignationDescriptorById (string id, string ifMatch = null);

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the resource.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> DeleteDisabilityDesignationDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Retrieves deleted resources based on change version.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on the change version to be returned. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on the change version to be returned. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response. If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional, default to false)</param>
        /// <param name="useSnapshot">Indicates resources should be retrieved from a snapshot of the data that was created when change queries were first enabled. (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexDisabilityDesignationDescriptorDelete&gt;</returns>
        List<TrackedChangesRalvoBexDisabilityDesignationDescriptorDelete> DeletesDisabilityDesignationDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves deleted resources based on change version.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on the change version to be returned. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on the change version to be returned. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response. If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional, default to false)</param>
        /// <param name="useSnapshot">Indicates resources should be retrieved from a snapshot of the data that was created when change queries were first enabled. (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexDisabilityDesignationDescriptorDelete&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexDisabilityDesignationDescriptorDelete>> DeletesDisabilityDesignationDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="pageToken">A value indicating the position token of the next page (optional)</param>
        /// <param name="pageSize">The number of items to return in each page of the response. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on the change version to be returned. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on the change version to be returned. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response. If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional, default to false)</param>
        /// <param name="codeValue"> (optional)</param>
        /// <param name="description"> (optional)</param>
        /// <param name="effectiveBeginDate"> (optional)</param>
        /// <param name="effectiveEndDate"> (optional)</param>
        /// <param name="id">The identifier for the resource. (optional)</param>
        /// <param name="_namespace"> (optional)</param>
        /// <param name="shortDescription"> (optional)</param>
        /// <param name="useSnapshot">Indicates resources should be retrieved from a snapshot of the data that was created when change queries were first enabled. (optional)</param>
        /// <returns>List&lt;RalvoBexDisabilityDesignationDescriptor&gt;</returns>
        List<RalvoBexDisabilityDesignationDescriptor> GetDisabilityDesignationDescriptors (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="pageToken">A value indicating the position token of the next page (optional)</param>
        /// <param name="pageSize">The number of items to return in each page of the response. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on the change version to be returned. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on the change version to be returned. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response. If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional, default to false)</param>
        /// <param name="codeValue"> (optional)</param>
        /// <param name="description"> (optional)</param>
        /// <param name="effectiveBeginDate"> (optional)</param>
        /// <param name="effectiveEndDate"> (optional)</param>
        /// <param name="id">The identifier for the resource. (optional)</param>
        /// <param name="_namespace"> (optional)</param>
        /// <param name="shortDescription"> (optional)</param>
        /// <param name="useSnapshot">Indicates resources should be retrieved from a snapshot of the data that was created when change queries were first enabled. (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexDisabilityDesignationDescriptor&gt;</returns>
        ApiResponse<List<RalvoBexDisabilityDesignationDescriptor>> GetDisabilityDesignationDescriptorsWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="useSnapshot">Indicates resources should be retrieved from a snapshot of the data that was created when change queries were first enabled. (optional)</param>
        /// <returns>RalvoBexDisabilityDesignationDescriptor</returns>
        RalvoBexDisabilityDesignationDescriptor GetDisabilityDesignationDescriptorsById (string id, string ifNoneMatch = null, bool? useSnapshot = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="useSnapshot">Indicates resources should be retrieved from a snapshot of the data that was created when change queries were first enabled. (optional)</param>
        /// <returns>ApiResponse of RalvoBexDisabilityDesignationDescriptor</returns>
        ApiResponse<RalvoBexDisabilityDesignationDescriptor> GetDisabilityDesignationDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number"> (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on the change version to be returned. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on the change version to be returned. (optional)</param>
        /// <param name="codeValue"> (optional)</param>
        /// <param name="description"> (optional)</param>
        /// <param name="effectiveBeginDate"> (optional)</param>
        /// <param name="effectiveEndDate"> (optional)</param>
        /// <param name="id">The identifier for the resource. (optional)</param>
        /// <param name="_namespace"> (optional)</param>
        /// <param name="shortDescription"> (optional)</param>
        /// <param name="useSnapshot">Indicates resources should be retrieved from a snapshot of the data that was created when change queries were first enabled. (optional)</param>
        /// <returns>InlineResponse200</returns>
        InlineResponse200 GetDisabilityDesignationDescriptorsPartitions (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number"> (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on the change version to be returned. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on the change version to be returned. (optional)</param>
        /// <param name="codeValue"> (optional)</param>
        /// <param name="description"> (optional)</param>
        /// <param name="effectiveBeginDate"> (optional)</param>
        /// <param name="effectiveEndDate"> (optional)</param>
        /// <param name="id">The identifier for the resource. (optional)</param>
        /// <param name="_namespace"> (optional)</param>
        /// <param name="shortDescription"> (optional)</param>
        /// <param name="useSnapshot">Indicates resources should be retrieved from a snapshot of the data that was created when change queries were first enabled. (optional)</param>
        /// <returns>ApiResponse of InlineResponse200</returns>
        ApiResponse<InlineResponse200> GetDisabilityDesignationDescriptorsPartitionsWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// Retrieves key changes for the resource.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on the change version to be returned. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on the change version to be returned. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response. If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional, default to false)</param>
        /// <param name="useSnapshot">Indicates resources should be retrieved from a snapshot of the data that was created when change queries were first enabled. (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexDisabilityDesignationDescriptorKeyChange&gt;</returns>
        List<TrackedChangesRalvoBexDisabilityDesignationDescriptorKeyChange> KeyChangesDisabilityDesignationDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves key changes for the resource.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on the change version to be returned. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on the change version to be returned. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response. If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional, default to false)</param>
        /// <param name="useSnapshot">Indicates resources should be retrieved from a snapshot of the data that was created when change queries were first enabled. (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexDisabilityDesignationDescriptorKeyChange&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexDisabilityDesignationDescriptorKeyChange>> KeyChangesDisabilityDesignationDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="disabilityDesignationDescriptor"></param>
        /// <returns></returns>
        void PostDisabilityDesignationDescriptor (RalvoBexDisabilityDesignationDescriptor disabilityDesignationDescriptor);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="disabilityDesignationDescriptor"></param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PostDisabilityDesignationDescriptorWithHttpInfo (RalvoBexDisabilityDesignationDescriptor disabilityDesignationDescriptor);
        /// <summary>
        /// Updates the entire resource using its id.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the resource.</param>
        /// <param name="disabilityDesignationDescriptor"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns></returns>
        void PutDisabilityDesignationDescriptor (string id, RalvoBexDisabilityDesignationDescriptor disabilityDesignationDescriptor, string ifMatch = null);

        /// <summary>
        /// Updates the entire resource using its id.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the resource.</param>
        /// <param name="disabilityDesignationDescriptor"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PutDisabilityDesignationDescriptorWithHttpInfo (string id, RalvoBexDisabilityDesignationDescriptor disabilityDesignationDescriptor, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the resource.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task DeleteDisabilityDesignationDescriptorByIdAsync (string id, string ifMatch = null);

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the resource.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteDisabilityDesignationDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Retrieves deleted resources based on change version.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on the change version to be returned. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on the change version to be returned. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response. If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional, default to false)</param>
        /// <param name="useSnapshot">Indicates resources should be retrieved from a snapshot of the data that was created when change queries were first enabled. (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexDisabilityDesignationDescriptorDelete&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexDisabilityDesignationDescriptorDelete>> DeletesDisabilityDesignationDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves deleted resources based on change version.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on the change version to be returned. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on the change version to be returned. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response. If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional, default to false)</param>
        /// <param name="useSnapshot">Indicates resources should be retrieved from a snapshot of the data that was created when change queries were first enabled. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexDisabilityDesignationDescriptorDelete&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexDisabilityDesignationDescriptorDelete>>> DeletesDisabilityDesignationDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="pageToken">A value indicating the position token of the next page (optional)</param>
        /// <param name="pageSize">The number of items to return in each page of the response. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on the change version to be returned. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on the change version to be returned. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response. If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional, default to false)</param>
        /// <param name="codeValue"> (optional)</param>
        /// <param name="description"> (optional)</param>
        /// <param name="effectiveBeginDate"> (optional)</param>
        /// <param name="effectiveEndDate"> (optional)</param>
        /// <param name="id">The identifier for the resource. (optional)</param>
        /// <param name="_namespace"> (optional)</param>
        /// <param name="shortDescription"> (optional)</param>
        /// <param name="useSnapshot">Indicates resources should be retrieved from a snapshot of the data that was created when change queries were first enabled. (optional)</param>
        /// <returns>Task of List&lt;RalvoBexDisabilityDesignationDescriptor&gt;</returns>
        System.Threading.Tasks.Task<List<RalvoBexDisabilityDesignationDescriptor>> GetDisabilityDesignationDescriptorsAsync (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="pageToken">A value indicating the position token of the next page (optional)</param>
        /// <param name="pageSize">The number of items to return in each page of the response. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on the change version to be returned. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on the change version to be returned. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response. If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional, default to false)</param>
        /// <param name="codeValue"> (optional)</param>
        /// <param name="description"> (optional)</param>
        /// <param name="effectiveBeginDate"> (optional)</param>
        /// <param name="effectiveEndDate"> (optional)</param>
        /// <param name="id">The identifier for the resource. (optional)</param>
        /// <param name="_namespace"> (optional)</param>
        /// <param name="shortDescription"> (optional)</param>
        /// <param name="useSnapshot">Indicates resources should be retrieved from a snapshot of the data that was created when change queries were first enabled. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexDisabilityDesignationDescriptor&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexDisabilityDesignationDescriptor>>> GetDisabilityDesignationDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="useSnapshot">Indicates resources should be retrieved from a snapshot of the data that was created when change queries were first enabled. (optional)</param>
        /// <returns>Task of RalvoBexDisabilityDesignationDescriptor</returns>
        System.Threading.Tasks.Task<RalvoBexDisabilityDesignationDescriptor> GetDisabilityDesignationDescriptorsByIdAsync (string id, string ifNoneMatch = null, bool? useSnapshot = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="useSnapshot">Indicates resources should be retrieved from a snapshot of the data that was created when change queries were first enabled. (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexDisabilityDesignationDescriptor)</returns>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexDisabilityDesignationDescriptor>> GetDisabilityDesignationDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number"> (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on the change version to be returned. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on the change version to be returned. (optional)</param>
        /// <param name="codeValue"> (optional)</param>
        /// <param name="description"> (optional)</param>
        /// <param name="effectiveBeginDate"> (optional)</param>
        /// <param name="effectiveEndDate"> (optional)</param>
        /// <param name="id">The identifier for the resource. (optional)</param>
        /// <param name="_namespace"> (optional)</param>
        /// <param name="shortDescription"> (optional)</param>
        /// <param name="useSnapshot">Indicates resources should be retrieved from a snapshot of the data that was created when change queries were first enabled. (optional)</param>
        /// <returns>Task of InlineResponse200</returns>
        System.Threading.Tasks.Task<InlineResponse200> GetDisabilityDesignationDescriptorsPartitionsAsync (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number"> (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on the change version to be returned. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on the change version to be returned. (optional)</param>
        /// <param name="codeValue"> (optional)</param>
        /// <param name="description"> (optional)</param>
        /// <param name="effectiveBeginDate"> (optional)</param>
        /// <param name="effectiveEndDate"> (optional)</param>
        /// <param name="id">The identifier for the resource. (optional)</param>
        /// <param name="_namespace"> (optional)</param>
        /// <param name="shortDescription"> (optional)</param>
        /// <param name="useSnapshot">Indicates resources should be retrieved from a snapshot of the data that was created when change queries were first enabled. (optional)</param>
        /// <returns>Task of ApiResponse (InlineResponse200)</returns>
        System.Threading.Tasks.Task<ApiResponse<InlineResponse200>> GetDisabilityDesignationDescriptorsPartitionsAsyncWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// Retrieves key changes for the resource.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on the change version to be returned. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on the change version to be returned. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response. If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional, default to false)</param>
        /// <param name="useSnapshot">Indicates resources should be retrieved from a snapshot of the data that was created when change queries were first enabled. (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexDisabilityDesignationDescriptorKeyChange&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexDisabilityDesignationDescriptorKeyChange>> KeyChangesDisabilityDesignationDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves key changes for the resource.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on the change version to be returned. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on the change version to be returned. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response. If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional, default to false)</param>
        /// <param name="useSnapshot">Indicates resources should be retrieved from a snapshot of the data that was created when change queries were first enabled. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexDisabilityDesignationDescriptorKeyChange&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexDisabilityDesignationDescriptorKeyChange>>> KeyChangesDisabilityDesignationDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="disabilityDesignationDescriptor"></param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PostDisabilityDesignationDescriptorAsync (RalvoBexDisabilityDesignationDescriptor disabilityDesignationDescriptor);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="disabilityDesignationDescriptor"></param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PostDisabilityDesignationDescriptorAsyncWithHttpInfo (RalvoBexDisabilityDesignationDescriptor disabilityDesignationDescriptor);
        /// <summary>
        /// Updates the entire resource using its id.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the resource.</param>
        /// <param name="disabilityDesignationDescriptor"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PutDisabilityDesignationDescriptorAsync (string id, RalvoBexDisabilityDesignationDescriptor disabilityDesignationDescriptor, string ifMatch = null);

        /// <summary>
        /// Updates the entire resource using its id.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the resource.</param>
        /// <param name="disabilityDesignationDescriptor"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutDisabilityDesignationDescriptorAsyncWithHttpInfo (string id, RalvoBexDisabilityDesignationDescriptor disabilityDesignationDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
