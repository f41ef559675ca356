using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Descriptors;

namespace MelbeLix.Sdk.Api.Descriptors
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface ITechnicalSkillsAssessmentDescriptorsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// Deletes an existing resource using the resource identifier.
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns></returns>
        void DeleteTechnicalSkillsAssessmentDescriptorById (string id, string ifMatch = null);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// Deletes an existing resource using the resource identifier.
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> DeleteTechnicalSkillsAssessmentDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// Retrieves deleted resources based on change version.  The ChangeVersion value can be retrieved using the \&quot;.../deletes/-1\&quot; request.  Deleted resources do expire.
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the change version range. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the change version range. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response.  If this is false then the header will not be returned. (optional)</param>
        /// <param name="useSnapshot">Indicates if snapshot functionality should be applied, if available, as part of the request. (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexTechnicalSkillsAssessmentDescriptorDelete&gt;</returns>
        List<TrackedChangesRalvoBexTechnicalSkillsAssessmentDescriptorDelete> DeletesTechnicalSkillsAssessmentDescriptors (int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, bool? useSnapshot = default);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// Retrieves deleted resources based on change version.  The ChangeVersion value can be retrieved using the \&quot;.../deletes/-1\&quot; request.  Deleted resources do expire.
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the change version range. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the change version range. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response.  If this is false then the header will not be returned. (optional)</param>
        /// <param name="useSnapshot">Indicates if snapshot functionality should be applied, if available, as part of the request. (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexTechnicalSkillsAssessmentDescriptorDelete&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexTechnicalSkillsAssessmentDescriptorDelete>> DeletesTechnicalSkillsAssessmentDescriptorsWithHttpInfo (int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, bool? useSnapshot = default);
        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// Retrieves specific resources using the resource&#x27;s property values (using the \&quot;Get\&quot; pattern).
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="pageToken">Used when paging is necessary.  The pageToken value is given via Link headers when the next or previous page is indicated. (optional)</param>
        /// <param name="pageSize">If paging, used to set the number of records to be returned in the Link Header. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the change version range. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the change version range. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response.  If this is false then the header will not be returned. (optional)</param>
        /// <param name="codeValue">A unique alphanumeric code assigned to a descriptor. (optional)</param>
        /// <param name="description">The description of the descriptor.  This should be used if there is not a more atomically defined property element. (optional)</param>
        /// <param name="effectiveBeginDate">The first date when this descriptor becomes effective. (optional)</param>
        /// <param name="effectiveEndDate">The last date that this descriptor is effective. (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="_namespace">Namespace for the Descriptor. (optional)</param>
        /// <param name="shortDescription">The brief description (abbreviation or mnemonic) that appears on transcripts or other academic records.  If a second meaning of the mnemonic is needed, the &#x27;description&#x27; property can be used. (optional)</param>
        /// <param name="useSnapshot">Indicates if snapshot functionality should be applied, if available, as part of the request. (optional)</param>
        /// <returns>List&lt;RalvoBexTechnicalSkillsAssessmentDescriptor&gt;</returns>
        List<RalvoBexTechnicalSkillsAssessmentDescriptor> GetTechnicalSkillsAssessmentDescriptors (int? offset = default, int? limit = default, string pageToken = default, int? pageSize = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string codeValue = default, string description = default, DateTime? effectiveBeginDate = default, DateTime? effectiveEndDate = default, string id = default, string _namespace = default, string shortDescription = default, bool? useSnapshot = default);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// Retrieves specific resources using the resource&#x27;s property values (using the \&quot;Get\&quot; pattern).
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="pageToken">Used when paging is necessary.  The pageToken value is given via Link headers when the next or previous page is indicated. (optional)</param>
        /// <param name="pageSize">If paging, used to set the number of records to be returned in the Link Header. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the change version range. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the change version range. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response.  If this is false then the header will not be returned. (optional)</param>
        /// <param name="codeValue">A unique alphanumeric code assigned to a descriptor. (optional)</param>
        /// <param name="description">The description of the descriptor.  This should be used if there is not a more atomically defined property element. (optional)</param>
        /// <param name="effectiveBeginDate">The first date when this descriptor becomes effective. (optional)</param>
        /// <param name="effectiveEndDate">The last date that this descriptor is effective. (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="_namespace">Namespace for the Descriptor. (optional)</param>
        /// <param name="shortDescription">The brief description (abbreviation or mnemonic) that appears on transcripts or other academic records.  If a second meaning of the mnemonic is needed, the &#x27;description&#x27; property can be used. (optional)</param>
        /// <param name="useSnapshot">Indicates if snapshot functionality should be applied, if available, as part of the request. (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexTechnicalSkillsAssessmentDescriptor&gt;</returns>
        ApiResponse<List<RalvoBexTechnicalSkillsAssessmentDescriptor>> GetTechnicalSkillsAssessmentDescriptorsWithHttpInfo (int? offset = default, int? limit = default, string pageToken = default, int? pageSize = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string codeValue = default, string description = default, DateTime? effectiveBeginDate = default, DateTime? effectiveEndDate = default, string id = default, string _namespace = default, string shortDescription = default, bool? useSnapshot = default);
        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// Retrieves a specific resource using the resource&#x27;s identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="useSnapshot">Indicates if snapshot functionality should be applied, if available, as part of the request. (optional)</param>
        /// <returns>RalvoBexTechnicalSkillsAssessmentDescriptor</returns>
        RalvoBexTechnicalSkillsAssessmentDescriptor GetTechnicalSkillsAssessmentDescriptorsById (string id, string ifNoneMatch = null, bool? useSnapshot = default);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// Retrieves a specific resource using the resource&#x27;s identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="useSnapshot">Indicates if snapshot functionality should be applied, if available, as part of the request. (optional)</param>
        /// <returns>ApiResponse of RalvoBexTechnicalSkillsAssessmentDescriptor</returns>
        ApiResponse<RalvoBexTechnicalSkillsAssessmentDescriptor> GetTechnicalSkillsAssessmentDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = default);
        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// Provide the number of partitions used by ODS snapshots.
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">Specify a particular partition to get the size of. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the change version range. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the change version range. (optional)</param>
        /// <param name="codeValue">A unique alphanumeric code assigned to a descriptor. (optional)</param>
        /// <param name="description">The description of the descriptor.  This should be used if there is not a more atomically defined property element. (optional)</param>
        /// <param name="effectiveBeginDate">The first date when this descriptor becomes effective. (optional)</param>
        /// <param name="effectiveEndDate">The last date that this descriptor is effective. (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="_namespace">Namespace for the Descriptor. (optional)</param>
        /// <param name="shortDescription">The brief description (abbreviation or mnemonic) that appears on transcripts or other academic records.  If a second meaning of the mnemonic is needed, the &#x27;description&#x27; property can be used. (optional)</param>
        /// <param name="useSnapshot">Indicates if snapshot functionality should be applied, if available, as part of the request. (optional)</param>
        /// <returns>InlineResponse200</returns>
        InlineResponse200 GetTechnicalSkillsAssessmentDescriptorsPartitions (int? number = default, long? minChangeVersion = default, long? maxChangeVersion = default, string codeValue = default, string description = default, DateTime? effectiveBeginDate = default, DateTime? effectiveEndDate = default, string id = default, string _namespace = default, string shortDescription = default, bool? useSnapshot = default);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// Provide the number of partitions used by ODS snapshots.
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">Specify a particular partition to get the size of. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the change version range. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the change version range. (optional)</param>
        /// <param name="codeValue">A unique alphanumeric code assigned to a descriptor. (optional)</param>
        /// <param name="description">The description of the descriptor.  This should be used if there is not a more atomically defined property element. (optional)</param>
        /// <param name="effectiveBeginDate">The first date when this descriptor becomes effective. (optional)</param>
        /// <param name="effectiveEndDate">The last date that this descriptor is effective. (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="_namespace">Namespace for the Descriptor. (optional)</param>
        /// <param name="shortDescription">The brief description (abbreviation or mnemonic) that appears on transcripts or other academic records.  If a second meaning of the mnemonic is needed, the &#x27;description&#x27; property can be used. (optional)</param>
        /// <param name="useSnapshot">Indicates if snapshot functionality should be applied, if available, as part of the request. (optional)</param>
        /// <returns>ApiResponse of InlineResponse200</returns>
        ApiResponse<InlineResponse200> GetTechnicalSkillsAssessmentDescriptorsPartitionsWithHttpInfo (int? number = default, long? minChangeVersion = default, long? maxChangeVersion = default, string codeValue = default, string description = default, DateTime? effectiveBeginDate = default, DateTime? effectiveEndDate = default, string id = default, string _namespace = default, string shortDescription = default, bool? useSnapshot = default);
        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// Key change version tracking for deletion or update changes to records by key fields. Deleted resources expire over time.
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the change version range. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the change version range. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response.  If this is false then the header will not be returned. (optional)</param>
        /// <param name="useSnapshot">Indicates if snapshot functionality should be applied, if available, as part of the request. (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexTechnicalSkillsAssessmentDescriptorKeyChange&gt;</returns>
        List<TrackedChangesRalvoBexTechnicalSkillsAssessmentDescriptorKeyChange> KeyChangesTechnicalSkillsAssessmentDescriptors (int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, bool? useSnapshot = default);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// Key change version tracking for deletion or update changes to records by key fields. Deleted resources expire over time.
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the change version range. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the change version range. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response.  If this is false then the header will not be returned. (optional)</param>
        /// <param name="useSnapshot">Indicates if snapshot functionality should be applied, if available, as part of the request. (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexTechnicalSkillsAssessmentDescriptorKeyChange&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexTechnicalSkillsAssessmentDescriptorKeyChange>> KeyChangesTechnicalSkillsAssessmentDescriptorsWithHttpInfo (int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, bool? useSnapshot = default);
        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// No remarks
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="technicalSkillsAssessmentDescriptor">The JSON representation of the \&quot;TechnicalSkillsAssessmentDescriptor\&quot; resource to be created.</param>
        /// <returns></returns>
        void PostTechnicalSkillsAssessmentDescriptor (RalvoBexTechnicalSkillsAssessmentDescriptor technicalSkillsAssessmentDescriptor);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// No remarks
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="technicalSkillsAssessmentDescriptor">The JSON representation of the \&quot;TechnicalSkillsAssessmentDescriptor\&quot; resource to be created.</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> PostTechnicalSkillsAssessmentDescriptorWithHttpInfo (RalvoBexTechnicalSkillsAssessmentDescriptor technicalSkillsAssessmentDescriptor);
        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// Updates by identifier if resource exists, otherwise creates new resource.
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="technicalSkillsAssessmentDescriptor">The JSON representation of the \&quot;TechnicalSkillsAssessmentDescriptor\&quot; resource to be created or updated.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns></returns>
        void PutTechnicalSkillsAssessmentDescriptor (string id, RalvoBexTechnicalSkillsAssessmentDescriptor technicalSkillsAssessmentDescriptor, string ifMatch = null);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// Updates by identifier if resource exists, otherwise creates new resource.
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="technicalSkillsAssessmentDescriptor">The JSON representation of the \&quot;TechnicalSkillsAssessmentDescriptor\&quot; resource to be created or updated.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> PutTechnicalSkillsAssessmentDescriptorWithHttpInfo (string id, RalvoBexTechnicalSkillsAssessmentDescriptor technicalSkillsAssessmentDescriptor, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// Deletes an existing resource using the resource identifier.
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of void</returns>
        Task DeleteTechnicalSkillsAssessmentDescriptorByIdAsync (string id, string ifMatch = null);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// Deletes an existing resource using the resource identifier.
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        Task<ApiResponse<object>> DeleteTechnicalSkillsAssessmentDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// Retrieves deleted resources based on change version.  The ChangeVersion value can be retrieved using the \&quot;.../deletes/-1\&quot; request.  Deleted resources do expire.
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the change version range. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the change version range. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response.  If this is false then the header will not be returned. (optional)</param>
        /// <param name="useSnapshot">Indicates if snapshot functionality should be applied, if available, as part of the request. (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexTechnicalSkillsAssessmentDescriptorDelete&gt;</returns>
        Task<List<TrackedChangesRalvoBexTechnicalSkillsAssessmentDescriptorDelete>> DeletesTechnicalSkillsAssessmentDescriptorsAsync (int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, bool? useSnapshot = default);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// Retrieves deleted resources based on change version.  The ChangeVersion value can be retrieved using the \&quot;.../deletes/-1\&quot; request.  Deleted resources do expire.
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the change version range. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the change version range. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response.  If this is false then the header will not be returned. (optional)</param>
        /// <param name="useSnapshot">Indicates if snapshot functionality should be applied, if available, as part of the request. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexTechnicalSkillsAssessmentDescriptorDelete&gt;)</returns>
        Task<ApiResponse<List<TrackedChangesRalvoBexTechnicalSkillsAssessmentDescriptorDelete>>> DeletesTechnicalSkillsAssessmentDescriptorsAsyncWithHttpInfo (int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, bool? useSnapshot = default);
        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// Retrieves specific resources using the resource&#x27;s property values (using the \&quot;Get\&quot; pattern).
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="pageToken">Used when paging is necessary.  The pageToken value is given via Link headers when the next or previous page is indicated. (optional)</param>
        /// <param name="pageSize">If paging, used to set the number of records to be returned in the Link Header. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the change version range. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the change version range. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response.  If this is false then the header will not be returned. (optional)</param>
        /// <param name="codeValue">A unique alphanumeric code assigned to a descriptor. (optional)</param>
        /// <param name="description">The description of the descriptor.  This should be used if there is not a more atomically defined property element. (optional)</param>
        /// <param name="effectiveBeginDate">The first date when this descriptor becomes effective. (optional)</param>
        /// <param name="effectiveEndDate">The last date that this descriptor is effective. (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="_namespace">Namespace for the Descriptor. (optional)</param>
        /// <param name="shortDescription">The brief description (abbreviation or mnemonic) that appears on transcripts or other academic records.  If a second meaning of the mnemonic is needed, the &#x27;description&#x27; property can be used. (optional)</param>
        /// <param name="useSnapshot">Indicates if snapshot functionality should be applied, if available, as part of the request. (optional)</param>
        /// <returns>Task of List&lt;RalvoBexTechnicalSkillsAssessmentDescriptor&gt;</returns>
        Task<List<RalvoBexTechnicalSkillsAssessmentDescriptor>> GetTechnicalSkillsAssessmentDescriptorsAsync (int? offset = default, int? limit = default, string pageToken = default, int? pageSize = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string codeValue = default, string description = default, DateTime? effectiveBeginDate = default, DateTime? effectiveEndDate = default, string id = default, string _namespace = default, string shortDescription = default, bool? useSnapshot = default);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// Retrieves specific resources using the resource&#x27;s property values (using the \&quot;Get\&quot; pattern).
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="pageToken">Used when paging is necessary.  The pageToken value is given via Link headers when the next or previous page is indicated. (optional)</param>
        /// <param name="pageSize">If paging, used to set the number of records to be returned in the Link Header. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the change version range. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the change version range. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response.  If this is false then the header will not be returned. (optional)</param>
        /// <param name="codeValue">A unique alphanumeric code assigned to a descriptor. (optional)</param>
        /// <param name="description">The description of the descriptor.  This should be used if there is not a more atomically defined property element. (optional)</param>
        /// <param name="effectiveBeginDate">The first date when this descriptor becomes effective. (optional)</param>
        /// <param name="effectiveEndDate">The last date that this descriptor is effective. (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="_namespace">Namespace for the Descriptor. (optional)</param>
        /// <param name="shortDescription">The brief description (abbreviation or mnemonic) that appears on transcripts or other academic records.  If a second meaning of the mnemonic is needed, the &#x27;description&#x27; property can be used. (optional)</param>
        /// <param name="useSnapshot">Indicates if snapshot functionality should be applied, if available, as part of the request. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexTechnicalSkillsAssessmentDescriptor&gt;)</returns>
        Task<ApiResponse<List<RalvoBexTechnicalSkillsAssessmentDescriptor>>> GetTechnicalSkillsAssessmentDescriptorsAsyncWithHttpInfo (int? offset = default, int? limit = default, string pageToken = default, int? pageSize = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string codeValue = default, string description = default, DateTime? effectiveBeginDate = default, DateTime? effectiveEndDate = default, string id = default, string _namespace = default, string shortDescription = default, bool? useSnapshot = default);
        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// Retrieves a specific resource using the resource&#x27;s identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="useSnapshot">Indicates if snapshot functionality should be applied, if available, as part of the request. (optional)</param>
        /// <returns>Task of RalvoBexTechnicalSkillsAssessmentDescriptor</returns>
        Task<RalvoBexTechnicalSkillsAssessmentDescriptor> GetTechnicalSkillsAssessmentDescriptorsByIdAsync (string id, string ifNoneMatch = null, bool? useSnapshot = default);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// Retrieves a specific resource using the resource&#x27;s identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="useSnapshot">Indicates if snapshot functionality should be applied, if available, as part of the request. (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexTechnicalSkillsAssessmentDescriptor)</returns>
        Task<ApiResponse<RalvoBexTechnicalSkillsAssessmentDescriptor>> GetTechnicalSkillsAssessmentDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = default);
        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// Provide the number of partitions used by ODS snapshots.
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">Specify a particular partition to get the size of. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the change version range. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the change version range. (optional)</param>
        /// <param name="codeValue">A unique alphanumeric code assigned to a descriptor. (optional)</param>
        /// <param name="description">The description of the descriptor.  This should be used if there is not a more atomically defined property element. (optional)</param>
        /// <param name="effectiveBeginDate">The first date when this descriptor becomes effective. (optional)</param>
        /// <param name="effectiveEndDate">The last date that this descriptor is effective. (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="_namespace">Namespace for the Descriptor. (optional)</param>
        /// <param name="shortDescription">The brief description (abbreviation or mnemonic) that appears on transcripts or other academic records.  If a second meaning of the mnemonic is needed, the &#x27;description&#x27; property can be used. (optional)</param>
        /// <param name="useSnapshot">Indicates if snapshot functionality should be applied, if available, as part of the request. (optional)</param>
        /// <returns>Task of InlineResponse200</returns>
        Task<InlineResponse200> GetTechnicalSkillsAssessmentDescriptorsPartitionsAsync (int? number = default, long? minChangeVersion = default, long? maxChangeVersion = default, string codeValue = default, string description = default, DateTime? effectiveBeginDate = default, DateTime? effectiveEndDate = default, string id = default, string _namespace = default, string shortDescription = default, bool? useSnapshot = default);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// Provide the number of partitions used by ODS snapshots.
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">Specify a particular partition to get the size of. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the change version range. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the change version range. (optional)</param>
        /// <param name="codeValue">A unique alphanumeric code assigned to a descriptor. (optional)</param>
        /// <param name="description">The description of the descriptor.  This should be used if there is not a more atomically defined property element. (optional)</param>
        /// <param name="effectiveBeginDate">The first date when this descriptor becomes effective. (optional)</param>
        /// <param name="effectiveEndDate">The last date that this descriptor is effective. (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="_namespace">Namespace for the Descriptor. (optional)</param>
        /// <param name="shortDescription">The brief description (abbreviation or mnemonic) that appears on transcripts or other academic records.  If a second meaning of the mnemonic is needed, the &#x27;description&#x27; property can be used. (optional)</param>
        /// <param name="useSnapshot">Indicates if snapshot functionality should be applied, if available, as part of the request. (optional)</param>
        /// <returns>Task of ApiResponse (InlineResponse200)</returns>
        Task<ApiResponse<InlineResponse200>> GetTechnicalSkillsAssessmentDescriptorsPartitionsAsyncWithHttpInfo (int? number = default, long? minChangeVersion = default, long? maxChangeVersion = default, string codeValue = default, string description = default, DateTime? effectiveBeginDate = default, DateTime? effectiveEndDate = default, string id = default, string _namespace = default, string shortDescription = default, bool? useSnapshot = default);
        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// Key change version tracking for deletion or update changes to records by key fields. Deleted resources expire over time.
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the change version range. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the change version range. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response.  If this is false then the header will not be returned. (optional)</param>
        /// <param name="useSnapshot">Indicates if snapshot functionality should be applied, if available, as part of the request. (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexTechnicalSkillsAssessmentDescriptorKeyChange&gt;</returns>
        Task<List<TrackedChangesRalvoBexTechnicalSkillsAssessmentDescriptorKeyChange>> KeyChangesTechnicalSkillsAssessmentDescriptorsAsync (int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, bool? useSnapshot = default);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// Key change version tracking for deletion or update changes to records by key fields. Deleted resources expire over time.
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the change version range. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the change version range. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response.  If this is false then the header will not be returned. (optional)</param>
        /// <param name="useSnapshot">Indicates if snapshot functionality should be applied, if available, as part of the request. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexTechnicalSkillsAssessmentDescriptorKeyChange&gt;)</returns>
        Task<ApiResponse<List<TrackedChangesRalvoBexTechnicalSkillsAssessmentDescriptorKeyChange>>> KeyChangesTechnicalSkillsAssessmentDescriptorsAsyncWithHttpInfo (int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, bool? useSnapshot = default);
        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// No remarks
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="technicalSkillsAssessmentDescriptor">The JSON representation of the \&quot;TechnicalSkillsAssessmentDescriptor\&quot; resource to be created.</param>
        /// <returns>Task of void</returns>
        Task PostTechnicalSkillsAssessmentDescriptorAsync (RalvoBexTechnicalSkillsAssessmentDescriptor technicalSkillsAssessmentDescriptor);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// No remarks
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="technicalSkillsAssessmentDescriptor">The JSON representation of the \&quot;TechnicalSkillsAssessmentDescriptor\&quot; resource to be created.</param>
        /// <returns>Task of ApiResponse</returns>
        Task<ApiResponse<object>> PostTechnicalSkillsAssessmentDescriptorAsyncWithHttpInfo (RalvoBexTechnicalSkillsAssessmentDescriptor technicalSkillsAssessmentDescriptor);
        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// Updates by identifier if resource exists, otherwise creates new resource.
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="technicalSkillsAssessmentDescriptor">The JSON representation of the \&quot;TechnicalSkillsAssessmentDescriptor\&quot; resource to be created or updated.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of void</returns>
        Task PutTechnicalSkillsAssessmentDescriptorAsync (string id, RalvoBexTechnicalSkillsAssessmentDescriptor technicalSkillsAssessmentDescriptor, string ifMatch = null);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// Updates by identifier if resource exists, otherwise creates new resource.
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="technicalSkillsAssessmentDescriptor">The JSON representation of the \&quot;TechnicalSkillsAssessmentDescriptor\&quot; resource to be created or updated.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        Task<ApiResponse<object>> PutTechnicalSkillsAssessmentDescriptorAsyncWithHttpInfo (string id, RalvoBexTechnicalSkillsAssessmentDescriptor technicalSkillsAssessmentDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
