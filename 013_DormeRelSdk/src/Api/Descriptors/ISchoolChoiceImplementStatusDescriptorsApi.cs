using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.Models.Descriptors;

namespace DormeRel.Sdk.Api.Descriptors
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface ISchoolChoiceImplementStatusDescriptorsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Soft deletes a SchoolChoiceImplementStatusDescriptor resource based on the resource identifier.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns></returns>
        void DeleteSchoolChoiceImplementStatusDescriptorById (string id, string ifMatch = null);

        /// <summary>
        /// Soft deletes a SchoolChoiceImplementStatusDescriptor resource based on the resource identifier.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> DeleteSchoolChoiceImplementStatusDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Retrieves deleted resources based on change version.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="useSnapshot">Indicates in a synchronization call if the snapshot should be used. (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexSchoolChoiceImplementStatusDescriptorDelete&gt;</returns>
        List<TrackedChangesRalvoBexSchoolChoiceImplementStatusDescriptorDelete> DeletesSchoolChoiceImplementStatusDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves deleted resources based on change version.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="useSnapshot">Indicates in a synchronization call if the snapshot should be used. (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexSchoolChoiceImplementStatusDescriptorDelete&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexSchoolChoiceImplementStatusDescriptorDelete>> DeletesSchoolChoiceImplementStatusDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="pageToken">Retrieves a page of items after the item specified in the pageToken. (optional)</param>
        /// <param name="pageSize">Indicates the page size of results to return. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="codeValue">The descriptor value is a textual representation of the descriptor that will appear in sub-elements. (optional)</param>
        /// <param name="description">The description of the descriptor whose valid values are locally defined.  Every code value should have an associated description that clarifies the semantic meaning and proper use of the associated code value. (optional)</param>
        /// <param name="effectiveBeginDate">The month, day and year on which use of a descriptor value becomes effective.  This date represents when the descriptor value becomes effective, and not the date on which it was physically added to the descriptor value list. (optional)</param>
        /// <param name="effectiveEndDate">The month, day and year on which use of a descriptor value ends.  This date represents when the descriptor value is no longer valid, and not the date whe it was physically removed or changed from the descriptor value list. (optional)</param>
        /// <param name="id">The identifier for the given descriptor, which identifies a related set of descriptor values. (optional)</param>
        /// <param name="_namespace">Namespace for the Descriptor. (optional)</param>
        /// <param name="shortDescription">A shortened description for the descriptor. (optional)</param>
        /// <param name="useSnapshot">Indicates in a synchronization call if the snapshot should be used. (optional)</param>
        /// <returns>List&lt;RalvoBexSchoolChoiceImplementStatusDescriptor&gt;</returns>
        List<RalvoBexSchoolChoiceImplementStatusDescriptor> GetSchoolChoiceImplementStatusDescriptors (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="pageToken">Retrieves a page of items after the item specified in the pageToken. (optional)</param>
        /// <param name="pageSize">Indicates the page size of results to return. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="codeValue">The descriptor value is a textual representation of the descriptor that will appear in sub-elements. (optional)</param>
        /// <param name="description">The description of the descriptor whose valid values are locally defined.  Every code value should have an associated description that clarifies the semantic meaning and proper use of the associated code value. (optional)</param>
        /// <param name="effectiveBeginDate">The month, day and year on which use of a descriptor value becomes effective.  This date represents when the descriptor value becomes effective, and not the date on which it was physically added to the descriptor value list. (optional)</param>
        /// <param name="effectiveEndDate">The month, day and year on which use of a descriptor value ends.  This date represents when the descriptor value is no longer valid, and not the date whe it was physically removed or changed from the descriptor value list. (optional)</param>
        /// <param name="id">The identifier for the given descriptor, which identifies a related set of descriptor values. (optional)</param>
        /// <param name="_namespace">Namespace for the Descriptor. (optional)</param>
        /// <param name="shortDescription">A shortened description for the descriptor. (optional)</param>
        /// <param name="useSnapshot">Indicates in a synchronization call if the snapshot should be used. (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexSchoolChoiceImplementStatusDescriptor&gt;</returns>
        ApiResponse<List<RalvoBexSchoolChoiceImplementStatusDescriptor>> GetSchoolChoiceImplementStatusDescriptorsWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="useSnapshot">Indicates in a synchronization call if the snapshot should be used. (optional)</param>
        /// <returns>RalvoBexSchoolChoiceImplementStatusDescriptor</returns>
        RalvoBexSchoolChoiceImplementStatusDescriptor GetSchoolChoiceImplementStatusDescriptorsById (string id, string ifNoneMatch = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="useSnapshot">Indicates in a synchronization call if the snapshot should be used. (optional)</param>
        /// <returns>ApiResponse of RalvoBexSchoolChoiceImplementStatusDescriptor</returns>
        ApiResponse<RalvoBexSchoolChoiceImplementStatusDescriptor> GetSchoolChoiceImplementStatusDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Retrieves page tokens that split the matching resources into partitions for parallel retrieval.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">Indicates the number of partitions requested. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value (optional)</param>
        /// <param name="codeValue">The descriptor value is a textual representation of the descriptor that will appear in sub-elements. (optional)</param>
        /// <param name="description">The description of the descriptor whose valid values are locally defined. (optional)</param>
        /// <param name="effectiveBeginDate">The month, day and year on which use of a descriptor value becomes effective. (optional)</param>
        /// <param name="effectiveEndDate">The month, day and year on which use of a descriptor value ends. (optional)</param>
        /// <param name="id">The identifier for the given descriptor, which identifies a related set of descriptor values. (optional)</param>
        /// <param name="_namespace">Namespace for the Descriptor. (optional)</param>
        /// <param name="shortDescription">A shortened description for the descriptor. (optional)</param>
        /// <param name="useSnapshot">Indicates in a synchronization call if the snapshot should be used. (optional)</param>
        /// <returns>InlineResponse200</returns>
        InlineResponse200 GetSchoolChoiceImplementStatusDescriptorsPartitions (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves page tokens that split the matching resources into partitions for parallel retrieval.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">Indicates the number of partitions requested. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value (optional)</param>
        /// <param name="codeValue">The descriptor value is a textual representation of the descriptor that will appear in sub-elements. (optional)</param>
        /// <param name="description">The description of the descriptor whose valid values are locally defined. (optional)</param>
        /// <param name="effectiveBeginDate">The month, day and year on which use of a descriptor value becomes effective. (optional)</param>
        /// <param name="effectiveEndDate">The month, day and year on which use of a descriptor value ends. (optional)</param>
        /// <param name="id">The identifier for the given descriptor, which identifies a related set of descriptor values. (optional)</param>
        /// <param name="_namespace">Namespace for the Descriptor. (optional)</param>
        /// <param name="shortDescription">A shortened description for the descriptor. (optional)</param>
        /// <param name="useSnapshot">Indicates in a synchronization call if the snapshot should be used. (optional)</param>
        /// <returns>ApiResponse of InlineResponse200</returns>
        ApiResponse<InlineResponse200> GetSchoolChoiceImplementStatusDescriptorsPartitionsWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// Retrieves key fields for all resources that have changed.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="useSnapshot">Indicates in a synchronization call if the snapshot should be used. (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexSchoolChoiceImplementStatusDescriptorKeyChange&gt;</returns>
        List<TrackedChangesRalvoBexSchoolChoiceImplementStatusDescriptorKeyChange> KeyChangesSchoolChoiceImplementStatusDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves key fields for all resources that have changed.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="useSnapshot">Indicates in a synchronization call if the snapshot should be used. (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexSchoolChoiceImplementStatusDescriptorKeyChange&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexSchoolChoiceImplementStatusDescriptorKeyChange>> KeyChangesSchoolChoiceImplementStatusDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="schoolChoiceImplementStatusDescriptor">The JSON representation of the \&quot;schoolChoiceImplementStatusDescriptor\&quot; resource to be created or updated.</param>
        /// <returns></returns>
        void PostSchoolChoiceImplementStatusDescriptor (RalvoBexSchoolChoiceImplementStatusDescriptor schoolChoiceImplementStatusDescriptor);

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="schoolChoiceImplementStatusDescriptor">The JSON representation of the \&quot;schoolChoiceImplementStatusDescriptor\&quot; resource to be created or updated.</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PostSchoolChoiceImplementStatusDescriptorWithHttpInfo (RalvoBexSchoolChoiceImplementStatusDescriptor schoolChoiceImplementStatusDescriptor);
        /// <summary>
        /// Updates or creates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="schoolChoiceImplementStatusDescriptor">The JSON representation of the updated \&quot;schoolChoiceImplementStatusDescriptor\&quot; resource to be created or updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns></returns>
        void PutSchoolChoiceImplementStatusDescriptor (string id, RalvoBexSchoolChoiceImplementStatusDescriptor schoolChoiceImplementStatusDescriptor, string ifMatch = null);

        /// <summary>
        /// Updates or creates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="schoolChoiceImplementStatusDescriptor">The JSON representation of the updated \&quot;schoolChoiceImplementStatusDescriptor\&quot; resource to be created or updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PutSchoolChoiceImplementStatusDescriptorWithHttpInfo (string id, RalvoBexSchoolChoiceImplementStatusDescriptor schoolChoiceImplementStatusDescriptor, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// Soft deletes a SchoolChoiceImplementStatusDescriptor resource based on the resource identifier.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task DeleteSchoolChoiceImplementStatusDescriptorByIdAsync (string id, string ifMatch = null);

        /// <summary>
        /// Soft deletes a SchoolChoiceImplementStatusDescriptor resource based on the resource identifier.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteSchoolChoiceImplementStatusDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Retrieves deleted resources based on change version.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="useSnapshot">Indicates in a synchronization call if the snapshot should be used. (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexSchoolChoiceImplementStatusDescriptorDelete&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexSchoolChoiceImplementStatusDescriptorDelete>> DeletesSchoolChoiceImplementStatusDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves deleted resources based on change version.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="useSnapshot">Indicates in a synchronization call if the snapshot should be used. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexSchoolChoiceImplementStatusDescriptorDelete&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexSchoolChoiceImplementStatusDescriptorDelete>>> DeletesSchoolChoiceImplementStatusDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="pageToken">Retrieves a page of items after the item specified in the pageToken. (optional)</param>
        /// <param name="pageSize">Indicates the page size of results to return. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="codeValue">The descriptor value is a textual representation of the descriptor that will appear in sub-elements. (optional)</param>
        /// <param name="description">The description of the descriptor whose valid values are locally defined.  Every code value should have an associated description that clarifies the semantic meaning and proper use of the associated code value. (optional)</param>
        /// <param name="effectiveBeginDate">The month, day and year on which use of a descriptor value becomes effective.  This date represents when the descriptor value becomes effective, and not the date on which it was physically added to the descriptor value list. (optional)</param>
        /// <param name="effectiveEndDate">The month, day and year on which use of a descriptor value ends.  This date represents when the descriptor value is no longer valid, and not the date whe it was physically removed or changed from the descriptor value list. (optional)</param>
        /// <param name="id">The identifier for the given descriptor, which identifies a related set of descriptor values. (optional)</param>
        /// <param name="_namespace">Namespace for the Descriptor. (optional)</param>
        /// <param name="shortDescription">A shortened description for the descriptor. (optional)</param>
        /// <param name="useSnapshot">Indicates in a synchronization call if the snapshot should be used. (optional)</param>
        /// <returns>Task of List&lt;RalvoBexSchoolChoiceImplementStatusDescriptor&gt;</returns>
        System.Threading.Tasks.Task<List<RalvoBexSchoolChoiceImplementStatusDescriptor>> GetSchoolChoiceImplementStatusDescriptorsAsync (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="pageToken">Retrieves a page of items after the item specified in the pageToken. (optional)</param>
        /// <param name="pageSize">Indicates the page size of results to return. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="codeValue">The descriptor value is a textual representation of the descriptor that will appear in sub-elements. (optional)</param>
        /// <param name="description">The description of the descriptor whose valid values are locally defined.  Every code value should have an associated description that clarifies the semantic meaning and proper use of the associated code value. (optional)</param>
        /// <param name="effectiveBeginDate">The month, day and year on which use of a descriptor value becomes effective.  This date represents when the descriptor value becomes effective, and not the date on which it was physically added to the descriptor value list. (optional)</param>
        /// <param name="effectiveEndDate">The month, day and year on which use of a descriptor value ends.  This date represents when the descriptor value is no longer valid, and not the date whe it was physically removed or changed from the descriptor value list. (optional)</param>
        /// <param name="id">The identifier for the given descriptor, which identifies a related set of descriptor values. (optional)</param>
        /// <param name="_namespace">Namespace for the Descriptor. (optional)</param>
        /// <param name="shortDescription">A shortened description for the descriptor. (optional)</param>
        /// <param name="useSnapshot">Indicates in a synchronization call if the snapshot should be used. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexSchoolChoiceImplementStatusDescriptor&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexSchoolChoiceImplementStatusDescriptor>>> GetSchoolChoiceImplementStatusDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="useSnapshot">Indicates in a synchronization call if the snapshot should be used. (optional)</param>
        /// <returns>Task of RalvoBexSchoolChoiceImplementStatusDescriptor</returns>
        System.Threading.Tasks.Task<RalvoBexSchoolChoiceImplementStatusDescriptor> GetSchoolChoiceImplementStatusDescriptorsByIdAsync (string id, string ifNoneMatch = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="useSnapshot">Indicates in a synchronization call if the snapshot should be used. (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexSchoolChoiceImplementStatusDescriptor)</returns>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexSchoolChoiceImplementStatusDescriptor>> GetSchoolChoiceImplementStatusDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Retrieves page tokens that split the matching resources into partitions for parallel retrieval.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">Indicates the number of partitions requested. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value (optional)</param>
        /// <param name="codeValue">The descriptor value is a textual representation of the descriptor that will appear in sub-elements. (optional)</param>
        /// <param name="description">The description of the descriptor whose valid values are locally defined. (optional)</param>
        /// <param name="effectiveBeginDate">The month, day and year on which use of a descriptor value becomes effective. (optional)</param>
        /// <param name="effectiveEndDate">The month, day and year on which use of a descriptor value ends. (optional)</param>
        /// <param name="id">The identifier for the given descriptor, which identifies a related set of descriptor values. (optional)</param>
        /// <param name="_namespace">Namespace for the Descriptor. (optional)</param>
        /// <param name="shortDescription">A shortened description for the descriptor. (optional)</param>
        /// <param name="useSnapshot">Indicates in a synchronization call if the snapshot should be used. (optional)</param>
        /// <returns>Task of InlineResponse200</returns>
        System.Threading.Tasks.Task<InlineResponse200> GetSchoolChoiceImplementStatusDescriptorsPartitionsAsync (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves page tokens that split the matching resources into partitions for parallel retrieval.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">Indicates the number of partitions requested. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value (optional)</param>
        /// <param name="codeValue">The descriptor value is a textual representation of the descriptor that will appear in sub-elements. (optional)</param>
        /// <param name="description">The description of the descriptor whose valid values are locally defined. (optional)</param>
        /// <param name="effectiveBeginDate">The month, day and year on which use of a descriptor value becomes effective. (optional)</param>
        /// <param name="effectiveEndDate">The month, day and year on which use of a descriptor value ends. (optional)</param>
        /// <param name="id">The identifier for the given descriptor, which identifies a related set of descriptor values. (optional)</param>
        /// <param name="_namespace">Namespace for the Descriptor. (optional)</param>
        /// <param name="shortDescription">A shortened description for the descriptor. (optional)</param>
        /// <param name="useSnapshot">Indicates in a synchronization call if the snapshot should be used. (optional)</param>
        /// <returns>Task of ApiResponse (InlineResponse200)</returns>
        System.Threading.Tasks.Task<ApiResponse<InlineResponse200>> GetSchoolChoiceImplementStatusDescriptorsPartitionsAsyncWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// Retrieves key fields for all resources that have changed.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="useSnapshot">Indicates in a synchronization call if the snapshot should be used. (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexSchoolChoiceImplementStatusDescriptorKeyChange&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexSchoolChoiceImplementStatusDescriptorKeyChange>> KeyChangesSchoolChoiceImplementStatusDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves key fields for all resources that have changed.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="useSnapshot">Indicates in a synchronization call if the snapshot should be used. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexSchoolChoiceImplementStatusDescriptorKeyChange&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexSchoolChoiceImplementStatusDescriptorKeyChange>>> KeyChangesSchoolChoiceImplementStatusDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="schoolChoiceImplementStatusDescriptor">The JSON representation of the \&quot;schoolChoiceImplementStatusDescriptor\&quot; resource to be created or updated.</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PostSchoolChoiceImplementStatusDescriptorAsync (RalvoBexSchoolChoiceImplementStatusDescriptor schoolChoiceImplementStatusDescriptor);

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="schoolChoiceImplementStatusDescriptor">The JSON representation of the \&quot;schoolChoiceImplementStatusDescriptor\&quot; resource to be created or updated.</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PostSchoolChoiceImplementStatusDescriptorAsyncWithHttpInfo (RalvoBexSchoolChoiceImplementStatusDescriptor schoolChoiceImplementStatusDescriptor);
        /// <summary>
        /// Updates or creates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="schoolChoiceImplementStatusDescriptor">The JSON representation of the updated \&quot;schoolChoiceImplementStatusDescriptor\&quot; resource to be created or updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PutSchoolChoiceImplementStatusDescriptorAsync (string id, RalvoBexSchoolChoiceImplementStatusDescriptor schoolChoiceImplementStatusDescriptor, string ifMatch = null);

        /// <summary>
        /// Updates or creates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="schoolChoiceImplementStatusDescriptor">The JSON representation of the updated \&quot;schoolChoiceImplementStatusDescriptor\&quot; resource to be created or updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutSchoolChoiceImplementStatusDescriptorAsyncWithHttpInfo (string id, RalvoBexSchoolChoiceImplementStatusDescriptor schoolChoiceImplementStatusDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
