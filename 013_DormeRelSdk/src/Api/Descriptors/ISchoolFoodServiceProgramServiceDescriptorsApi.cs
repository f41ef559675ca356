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
    public interface ISchoolFoodServiceProgramServiceDescriptorsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Soft deletes a SchoolFoodServiceProgramServiceDescriptor resource based on the resource identifier.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns></returns>
        void DeleteSchoolFoodServiceProgramServiceDescriptorById (string id, string ifMatch = null);

        /// <summary>
        /// Soft deletes a SchoolFoodServiceProgramServiceDescriptor resource based on the resource identifier.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> DeleteSchoolFoodServiceProgramServiceDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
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
        /// <returns>List&lt;TrackedChangesRalvoBexSchoolFoodServiceProgramServiceDescriptorDelete&gt;</returns>
        List<TrackedChangesRalvoBexSchoolFoodServiceProgramServiceDescriptorDelete> DeletesSchoolFoodServiceProgramServiceDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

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
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexSchoolFoodServiceProgramServiceDescriptorDelete&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexSchoolFoodServiceProgramServiceDescriptorDelete>> DeletesSchoolFoodServiceProgramServiceDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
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
        /// <returns>List&lt;RalvoBexSchoolFoodServiceProgramServiceDescriptor&gt;</returns>
        List<RalvoBexSchoolFoodServiceProgramServiceDescriptor> GetSchoolFoodServiceProgramServiceDescriptors (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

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
        /// <returns>ApiResponse of List&lt;RalvoBexSchoolFoodServiceProgramServiceDescriptor&gt;</returns>
        ApiResponse<List<RalvoBexSchoolFoodServiceProgramServiceDescriptor>> GetSchoolFoodServiceProgramServiceDescriptorsWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="useSnapshot">Indicates in a synchronization call if the snapshot should be used. (optional)</param>
        /// <returns>RalvoBexSchoolFoodServiceProgramServiceDescriptor</returns>
        RalvoBexSchoolFoodServiceProgramServiceDescriptor GetSchoolFoodServiceProgramServiceDescriptorsById (string id, string ifNoneMatch = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="useSnapshot">Indicates in a synchronization call if the snapshot should be used. (optional)</param>
        /// <returns>ApiResponse of RalvoBexSchoolFoodServiceProgramServiceDescriptor</returns>
        ApiResponse<RalvoBexSchoolFoodServiceProgramServiceDescriptor> GetSchoolFoodServiceProgramServiceDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null);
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
        InlineResponse200 GetSchoolFoodServiceProgramServiceDescriptorsPartitions (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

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
        ApiResponse<InlineResponse200> GetSchoolFoodServiceProgramServiceDescriptorsPartitionsWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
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
        /// <returns>List&lt;TrackedChangesRalvoBexSchoolFoodServiceProgramServiceDescriptorKeyChange&gt;</returns>
        List<TrackedChangesRalvoBexSchoolFoodServiceProgramServiceDescriptorKeyChange> KeyChangesSchoolFoodServiceProgramServiceDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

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
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexSchoolFoodServiceProgramServiceDescriptorKeyChange&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexSchoolFoodServiceProgramServiceDescriptorKeyChange>> KeyChangesSchoolFoodServiceProgramServiceDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="schoolFoodServiceProgramServiceDescriptor">The JSON representation of the \&quot;schoolFoodServiceProgramServiceDescriptor\&quot; resource to be created or updated.</param>
        /// <returns></returns>
        void PostSchoolFoodServiceProgramServiceDescriptor (RalvoBexSchoolFoodServiceProgramServiceDescriptor schoolFoodServiceProgramServiceDescriptor);

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="schoolFoodServiceProgramServiceDescriptor">The JSON representation of the \&quot;schoolFoodServiceProgramServiceDescriptor\&quot; resource to be created or updated.</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PostSchoolFoodServiceProgramServiceDescriptorWithHttpInfo (RalvoBexSchoolFoodServiceProgramServiceDescriptor schoolFoodServiceProgramServiceDescriptor);
        /// <summary>
        /// Updates or creates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="schoolFoodServiceProgramServiceDescriptor">The JSON representation of the updated \&quot;schoolFoodServiceProgramServiceDescriptor\&quot; resource to be created or updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns></returns>
        void PutSchoolFoodServiceProgramServiceDescriptor (string id, RalvoBexSchoolFoodServiceProgramServiceDescriptor schoolFoodServiceProgramServiceDescriptor, string ifMatch = null);

        /// <summary>
        /// Updates or creates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="schoolFoodServiceProgramServiceDescriptor">The JSON representation of the updated \&quot;schoolFoodServiceProgramServiceDescriptor\&quot; resource to be created or updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PutSchoolFoodServiceProgramServiceDescriptorWithHttpInfo (string id, RalvoBexSchoolFoodServiceProgramServiceDescriptor schoolFoodServiceProgramServiceDescriptor, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// Soft deletes a SchoolFoodServiceProgramServiceDescriptor resource based on the resource identifier.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task DeleteSchoolFoodServiceProgramServiceDescriptorByIdAsync (string id, string ifMatch = null);

        /// <summary>
        /// Soft deletes a SchoolFoodServiceProgramServiceDescriptor resource based on the resource identifier.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteSchoolFoodServiceProgramServiceDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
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
        /// <returns>Task of List&lt;TrackedChangesRalvoBexSchoolFoodServiceProgramServiceDescriptorDelete&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexSchoolFoodServiceProgramServiceDescriptorDelete>> DeletesSchoolFoodServiceProgramServiceDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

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
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexSchoolFoodServiceProgramServiceDescriptorDelete&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexSchoolFoodServiceProgramServiceDescriptorDelete>>> DeletesSchoolFoodServiceProgramServiceDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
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
        /// <returns>Task of List&lt;RalvoBexSchoolFoodServiceProgramServiceDescriptor&gt;</returns>
        System.Threading.Tasks.Task<List<RalvoBexSchoolFoodServiceProgramServiceDescriptor>> GetSchoolFoodServiceProgramServiceDescriptorsAsync (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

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
        /// <returns>Task of ApiResponse (List&lt;RalvoBexSchoolFoodServiceProgramServiceDescriptor&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexSchoolFoodServiceProgramServiceDescriptor>>> GetSchoolFoodServiceProgramServiceDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="useSnapshot">Indicates in a synchronization call if the snapshot should be used. (optional)</param>
        /// <returns>Task of RalvoBexSchoolFoodServiceProgramServiceDescriptor</returns>
        System.Threading.Tasks.Task<RalvoBexSchoolFoodServiceProgramServiceDescriptor> GetSchoolFoodServiceProgramServiceDescriptorsByIdAsync (string id, string ifNoneMatch = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="useSnapshot">Indicates in a synchronization call if the snapshot should be used. (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexSchoolFoodServiceProgramServiceDescriptor)</returns>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexSchoolFoodServiceProgramServiceDescriptor>> GetSchoolFoodServiceProgramServiceDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null);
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
        System.Threading.Tasks.Task<InlineResponse200> GetSchoolFoodServiceProgramServiceDescriptorsPartitionsAsync (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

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
        System.Threading.Tasks.Task<ApiResponse<InlineResponse200>> GetSchoolFoodServiceProgramServiceDescriptorsPartitionsAsyncWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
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
        /// <returns>Task of List&lt;TrackedChangesRalvoBexSchoolFoodServiceProgramServiceDescriptorKeyChange&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexSchoolFoodServiceProgramServiceDescriptorKeyChange>> KeyChangesSchoolFoodServiceProgramServiceDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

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
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexSchoolFoodServiceProgramServiceDescriptorKeyChange&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexSchoolFoodServiceProgramServiceDescriptorKeyChange>>> KeyChangesSchoolFoodServiceProgramServiceDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="schoolFoodServiceProgramServiceDescriptor">The JSON representation of the \&quot;schoolFoodServiceProgramServiceDescriptor\&quot; resource to be created or updated.</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PostSchoolFoodServiceProgramServiceDescriptorAsync (RalvoBexSchoolFoodServiceProgramServiceDescriptor schoolFoodServiceProgramServiceDescriptor);

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="schoolFoodServiceProgramServiceDescriptor">The JSON representation of the \&quot;schoolFoodServiceProgramServiceDescriptor\&quot; resource to be created or updated.</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PostSchoolFoodServiceProgramServiceDescriptorAsyncWithHttpInfo (RalvoBexSchoolFoodServiceProgramServiceDescriptor schoolFoodServiceProgramServiceDescriptor);
        /// <summary>
        /// Updates or creates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="schoolFoodServiceProgramServiceDescriptor">The JSON representation of the updated \&quot;schoolFoodServiceProgramServiceDescriptor\&quot; resource to be created or updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PutSchoolFoodServiceProgramServiceDescriptorAsync (string id, RalvoBexSchoolFoodServiceProgramServiceDescriptor schoolFoodServiceProgramServiceDescriptor, string ifMatch = null);

        /// <summary>
        /// Updates or creates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="schoolFoodServiceProgramServiceDescriptor">The JSON representation of the updated \&quot;schoolFoodServiceProgramServiceDescriptor\&quot; resource to be created or updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutSchoolFoodServiceProgramServiceDescriptorAsyncWithHttpInfo (string id, RalvoBexSchoolFoodServiceProgramServiceDescriptor schoolFoodServiceProgramServiceDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
