using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Descriptors;

namespace MelbeLix.Sdk.Api.Descriptors
{
    public interface IStateAbbreviationDescriptorsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the resource to be deleted.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns></returns>
        void DeleteStateAbbreviationDescriptorById(string id, string ifMatch = null);

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the resource to be deleted.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> DeleteStateAbbreviationDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Retrieves deleted resources based on change version.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of results returned. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change version returned only items with change versions equal to or greater will be returned. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change version returned only items with change versions equal to or less than will be returned. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned, the default is false and this should be used sparingly if at all as performance on large datasets will suffer. (optional)</param>
        /// <param name="useSnapshot">Indicates whether the current available snapshot should be used for this request (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexStateAbbreviationDescriptorDelete&gt;</returns>
        List<TrackedChangesRalvoBexStateAbbreviationDescriptorDelete> DeletesStateAbbreviationDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves deleted resources based on change version.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of results returned. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change version returned only items with change versions equal to or greater will be returned. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change version returned only items with change versions equal to or less than will be returned. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned, the default is false and this should be used sparingly if at all as performance on large datasets will suffer. (optional)</param>
        /// <param name="useSnapshot">Indicates whether the current available snapshot should be used for this request (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexStateAbbreviationDescriptorDelete&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexStateAbbreviationDescriptorDelete>> DeletesStateAbbreviationDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the “Get” pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of results returned. (optional)</param>
        /// <param name="pageToken"> (optional)</param>
        /// <param name="pageSize">The next set of result records will be located on a new page (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change version returned only items with change versions equal to or greater will be returned. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change version returned only items with change versions equal to or less than will be returned. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned, the default is false and this should be used sparingly if at all as performance on large datasets will suffer. (optional)</param>
        /// <param name="codeValue">A unique alphanumeric code assigned to an instance of stateabbreviation. (optional)</param>
        /// <param name="description">The description of the state abbreviation descriptor. (optional)</param>
        /// <param name="effectiveBeginDate">Month, day, and year of the first effective date of a state abbreviation. (optional)</param>
        /// <param name="effectiveEndDate">Month, day, and year of the last effective date of a state abbreviation. (optional)</param>
        /// <param name="id">The identifier for the resource. (optional)</param>
        /// <param name="_namespace">Namespace of a descriptor. (optional)</param>
        /// <param name="shortDescription">The short description of the state abbreviation descriptor. (optional)</param>
        /// <param name="useSnapshot">Indicates whether the current available snapshot should be used for this request (optional)</param>
        /// <returns>List&lt;RalvoBexStateAbbreviationDescriptor&gt;</returns>
        List<RalvoBexStateAbbreviationDescriptor> GetStateAbbreviationDescriptors(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the “Get” pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of results returned. (optional)</param>
        /// <param name="pageToken"> (optional)</param>
        /// <param name="pageSize">The next set of result records will be located on a new page (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change version returned only items with change versions equal to or greater will be returned. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change version returned only items with change versions equal to or less than will be returned. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned, the default is false and this should be used sparingly if at all as performance on large datasets will suffer. (optional)</param>
        /// <param name="codeValue">A unique alphanumeric code assigned to an instance of stateabbreviation. (optional)</param>
        /// <param name="description">The description of the state abbreviation descriptor. (optional)</param>
        /// <param name="effectiveBeginDate">Month, day, and year of the first effective date of a state abbreviation. (optional)</param>
        /// <param name="effectiveEndDate">Month, day, and year of the last effective date of a state abbreviation. (optional)</param>
        /// <param name="id">The identifier for the resource. (optional)</param>
        /// <param name="_namespace">Namespace of a descriptor. (optional)</param>
        /// <param name="shortDescription">The short description of the state abbreviation descriptor. (optional)</param>
        /// <param name="useSnapshot">Indicates whether the current available snapshot should be used for this request (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexStateAbbreviationDescriptor&gt;</returns>
        ApiResponse<List<RalvoBexStateAbbreviationDescriptor>> GetStateAbbreviationDescriptorsWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the “Get” pattern) and run against the default resource snapshot.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="useSnapshot">Indicates whether the current available snapshot should be used for this request (optional)</param>
        /// <returns>RalvoBexStateAbbreviationDescriptor</returns>
        RalvoBexStateAbbreviationDescriptor GetStateAbbreviationDescriptorsById(string id, string ifNoneMatch = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the “Get” pattern) and run against the default resource snapshot.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="useSnapshot">Indicates whether the current available snapshot should be used for this request (optional)</param>
        /// <returns>ApiResponse of RalvoBexStateAbbreviationDescriptor</returns>
        ApiResponse<RalvoBexStateAbbreviationDescriptor> GetStateAbbreviationDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Retrieves information on partitions in the change query data.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">The number of partitions to create for change queries (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change version returned only items with change versions equal to or greater will be returned. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change version returned only items with change versions equal to or less than will be returned. (optional)</param>
        /// <param name="codeValue">A unique alphanumeric code assigned to an instance of stateabbreviation. (optional)</param>
        /// <param name="description">The description of the state abbreviation descriptor. (optional)</param>
        /// <param name="effectiveBeginDate">Month, day, and year of the first effective date of a state abbreviation. (optional)</param>
        /// <param name="effectiveEndDate">Month, day, and year of the last effective date of a state abbreviation. (optional)</param>
        /// <param name="id">The identifier for the resource. (optional)</param>
        /// <param name="_namespace">Namespace of a descriptor. (optional)</param>
        /// <param name="shortDescription">The short description of the state abbreviation descriptor. (optional)</param>
        /// <param name="useSnapshot">Indicates whether the current available snapshot should be used for this request (optional)</param>
        /// <returns>InlineResponse200</returns>
        InlineResponse200 GetStateAbbreviationDescriptorsPartitions(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves information on partitions in the change query data.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">The number of partitions to create for change queries (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change version returned only items with change versions equal to or greater will be returned. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change version returned only items with change versions equal to or less than will be returned. (optional)</param>
        /// <param name="codeValue">A unique alphanumeric code assigned to an instance of stateabbreviation. (optional)</param>
        /// <param name="description">The description of the state abbreviation descriptor. (optional)</param>
        /// <param name="effectiveBeginDate">Month, day, and year of the first effective date of a state abbreviation. (optional)</param>
        /// <param name="effectiveEndDate">Month, day, and year of the last effective date of a state abbreviation. (optional)</param>
        /// <param name="id">The identifier for the resource. (optional)</param>
        /// <param name="_namespace">Namespace of a descriptor. (optional)</param>
        /// <param name="shortDescription">The short description of the state abbreviation descriptor. (optional)</param>
        /// <param name="useSnapshot">Indicates whether the current available snapshot should be used for this request (optional)</param>
        /// <returns>ApiResponse of InlineResponse200</returns>
        ApiResponse<InlineResponse200> GetStateAbbreviationDescriptorsPartitionsWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// Retrieves key change versions for resources.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of results returned. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change version returned only items with change versions equal to or greater will be returned. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change version returned only items with change versions equal to or less than will be returned. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned, the default is false and this should be used sparingly if at all as performance on large datasets will suffer. (optional)</param>
        /// <param name="useSnapshot">Indicates whether the current available snapshot should be used for this request (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexStateAbbreviationDescriptorKeyChange&gt;</returns>
        List<TrackedChangesRalvoBexStateAbbreviationDescriptorKeyChange> KeyChangesStateAbbreviationDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves key change versions for resources.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of results returned. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change version returned only items with change versions equal to or greater will be returned. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change version returned only items with change versions equal to or less than will be returned. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned, the default is false and this should be used sparingly if at all as performance on large datasets will suffer. (optional)</param>
        /// <param name="useSnapshot">Indicates whether the current available snapshot should be used for this request (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexStateAbbreviationDescriptorKeyChange&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexStateAbbreviationDescriptorKeyChange>> KeyChangesStateAbbreviationDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Creates a resource.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="stateAbbreviationDescriptor">The body of the resource to be created.</param>
        /// <returns></returns>
        void PostStateAbbreviationDescriptor(RalvoBexStateAbbreviationDescriptor stateAbbreviationDescriptor);

        /// <summary>
        /// Creates a resource.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="stateAbbreviationDescriptor">The body of the resource to be created.</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PostStateAbbreviationDescriptorWithHttpInfo(RalvoBexStateAbbreviationDescriptor stateAbbreviationDescriptor);
        /// <summary>
        /// Updates or creates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the resource to be updated.</param>
        /// <param name="stateAbbreviationDescriptor">The body of the resource to be updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns></returns>
        void PutStateAbbreviationDescriptor(string id, RalvoBexStateAbbreviationDescriptor stateAbbreviationDescriptor, string ifMatch = null);

        /// <summary>
        /// Updates or creates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the resource to be updated.</param>
        /// <param name="stateAbbreviationDescriptor">The body of the resource to be updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PutStateAbbreviationDescriptorWithHttpInfo(string id, RalvoBexStateAbbreviationDescriptor stateAbbreviationDescriptor, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the resource to be deleted.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>Task of void</returns>
        Task DeleteStateAbbreviationDescriptorByIdAsync(string id, string ifMatch = null);

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the resource to be deleted.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        Task<ApiResponse<Object>> DeleteStateAbbreviationDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Retrieves deleted resources based on change version.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of results returned. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change version returned only items with change versions equal to or greater will be returned. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change version returned only items with change versions equal to or less than will be returned. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned, the default is false and this should be used sparingly if at all as performance on large datasets will suffer. (optional)</param>
        /// <param name="useSnapshot">Indicates whether the current available snapshot should be used for this request (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexStateAbbreviationDescriptorDelete&gt;</returns>
        Task<List<TrackedChangesRalvoBexStateAbbreviationDescriptorDelete>> DeletesStateAbbreviationDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves deleted resources based on change version.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of results returned. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change version returned only items with change versions equal to or greater will be returned. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change version returned only items with change versions equal to or less than will be returned. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned, the default is false and this should be used sparingly if at all as performance on large datasets will suffer. (optional)</param>
        /// <param name="useSnapshot">Indicates whether the current available snapshot should be used for this request (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexStateAbbreviationDescriptorDelete&gt;)</returns>
        Task<ApiResponse<List<TrackedChangesRalvoBexStateAbbreviationDescriptorDelete>>> DeletesStateAbbreviationDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the “Get” pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of results returned. (optional)</param>
        /// <param name="pageToken"> (optional)</param>
        /// <param name="pageSize">The next set of result records will be located on a new page (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change version returned only items with change versions equal to or greater will be returned. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change version returned only items with change versions equal to or less than will be returned. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned, the default is false and this should be used sparingly if at all as performance on large datasets will suffer. (optional)</param>
        /// <param name="codeValue">A unique alphanumeric code assigned to an instance of stateabbreviation. (optional)</param>
        /// <param name="description">The description of the state abbreviation descriptor. (optional)</param>
        /// <param name="effectiveBeginDate">Month, day, and year of the first effective date of a state abbreviation. (optional)</param>
        /// <param name="effectiveEndDate">Month, day, and year of the last effective date of a state abbreviation. (optional)</param>
        /// <param name="id">The identifier for the resource. (optional)</param>
        /// <param name="_namespace">Namespace of a descriptor. (optional)</param>
        /// <param name="shortDescription">The short description of the state abbreviation descriptor. (optional)</param>
        /// <param name="useSnapshot">Indicates whether the current available snapshot should be used for this request (optional)</param>
        /// <returns>Task of List&lt;RalvoBexStateAbbreviationDescriptor&gt;</returns>
        Task<List<RalvoBexStateAbbreviationDescriptor>> GetStateAbbreviationDescriptorsAsync(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the “Get” pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of results returned. (optional)</param>
        /// <param name="pageToken"> (optional)</param>
        /// <param name="pageSize">The next set of result records will be located on a new page (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change version returned only items with change versions equal to or greater will be returned. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change version returned only items with change versions equal to or less than will be returned. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned, the default is false and this should be used sparingly if at all as performance on large datasets will suffer. (optional)</param>
        /// <param name="codeValue">A unique alphanumeric code assigned to an instance of stateabbreviation. (optional)</param>
        /// <param name="description">The description of the state abbreviation descriptor. (optional)</param>
        /// <param name="effectiveBeginDate">Month, day, and year of the first effective date of a state abbreviation. (optional)</param>
        /// <param name="effectiveEndDate">Month, day, and year of the last effective date of a state abbreviation. (optional)</param>
        /// <param name="id">The identifier for the resource. (optional)</param>
        /// <param name="_namespace">Namespace of a descriptor. (optional)</param>
        /// <param name="shortDescription">The short description of the state abbreviation descriptor. (optional)</param>
        /// <param name="useSnapshot">Indicates whether the current available snapshot should be used for this request (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexStateAbbreviationDescriptor&gt;)</returns>
        Task<ApiResponse<List<RalvoBexStateAbbreviationDescriptor>>> GetStateAbbreviationDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the “Get” pattern) and run against the default resource snapshot.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="useSnapshot">Indicates whether the current available snapshot should be used for this request (optional)</param>
        /// <returns>Task of RalvoBexStateAbbreviationDescriptor</returns>
        Task<RalvoBexStateAbbreviationDescriptor> GetStateAbbreviationDescriptorsByIdAsync(string id, string ifNoneMatch = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the “Get” pattern) and run against the default resource snapshot.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="useSnapshot">Indicates whether the current available snapshot should be used for this request (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexStateAbbreviationDescriptor)</returns>
        Task<ApiResponse<RalvoBexStateAbbreviationDescriptor>> GetStateAbbreviationDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Retrieves information on partitions in the change query data.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">The number of partitions to create for change queries (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change version returned only items with change versions equal to or greater will be returned. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change version returned only items with change versions equal to or less than will be returned. (optional)</param>
        /// <param name="codeValue">A unique alphanumeric code assigned to an instance of stateabbreviation. (optional)</param>
        /// <param name="description">The description of the state abbreviation descriptor. (optional)</param>
        /// <param name="effectiveBeginDate">Month, day, and year of the first effective date of a state abbreviation. (optional)</param>
        /// <param name="effectiveEndDate">Month, day, and year of the last effective date of a state abbreviation. (optional)</param>
        /// <param name="id">The identifier for the resource. (optional)</param>
        /// <param name="_namespace">Namespace of a descriptor. (optional)</param>
        /// <param name="shortDescription">The short description of the state abbreviation descriptor. (optional)</param>
        /// <param name="useSnapshot">Indicates whether the current available snapshot should be used for this request (optional)</param>
        /// <returns>Task of InlineResponse200</returns>
        Task<InlineResponse200> GetStateAbbreviationDescriptorsPartitionsAsync(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves information on partitions in the change query data.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">The number of partitions to create for change queries (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change version returned only items with change versions equal to or greater will be returned. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change version returned only items with change versions equal to or less than will be returned. (optional)</param>
        /// <param name="codeValue">A unique alphanumeric code assigned to an instance of stateabbreviation. (optional)</param>
        /// <param name="description">The description of the state abbreviation descriptor. (optional)</param>
        /// <param name="effectiveBeginDate">Month, day, and year of the first effective date of a state abbreviation. (optional)</param>
        /// <param name="effectiveEndDate">Month, day, and year of the last effective date of a state abbreviation. (optional)</param>
        /// <param name="id">The identifier for the resource. (optional)</param>
        /// <param name="_namespace">Namespace of a descriptor. (optional)</param>
        /// <param name="shortDescription">The short description of the state abbreviation descriptor. (optional)</param>
        /// <param name="useSnapshot">Indicates whether the current available snapshot should be used for this request (optional)</param>
        /// <returns>Task of ApiResponse (InlineResponse200)</returns>
        Task<ApiResponse<InlineResponse200>> GetStateAbbreviationDescriptorsPartitionsAsyncWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// Retrieves key change versions for resources.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of results returned. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change version returned only items with change versions equal to or greater will be returned. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change version returned only items with change versions equal to or less than will be returned. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned, the default is false and this should be used sparingly if at all as performance on large datasets will suffer. (optional)</param>
        /// <param name="useSnapshot">Indicates whether the current available snapshot should be used for this request (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexStateAbbreviationDescriptorKeyChange&gt;</returns>
        Task<List<TrackedChangesRalvoBexStateAbbreviationDescriptorKeyChange>> KeyChangesStateAbbreviationDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves key change versions for resources.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of results returned. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change version returned only items with change versions equal to or greater will be returned. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change version returned only items with change versions equal to or less than will be returned. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned, the default is false and this should be used sparingly if at all as performance on large datasets will suffer. (optional)</param>
        /// <param name="useSnapshot">Indicates whether the current available snapshot should be used for this request (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexStateAbbreviationDescriptorKeyChange&gt;)</returns>
        Task<ApiResponse<List<TrackedChangesRalvoBexStateAbbreviationDescriptorKeyChange>>> KeyChangesStateAbbreviationDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Creates a resource.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="stateAbbreviationDescriptor">The body of the resource to be created.</param>
        /// <returns>Task of void</returns>
        Task PostStateAbbreviationDescriptorAsync(RalvoBexStateAbbreviationDescriptor stateAbbreviationDescriptor);

        /// <summary>
        /// Creates a resource.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="stateAbbreviationDescriptor">The body of the resource to be created.</param>
        /// <returns>Task of ApiResponse</returns>
        Task<ApiResponse<Object>> PostStateAbbreviationDescriptorAsyncWithHttpInfo(RalvoBexStateAbbreviationDescriptor stateAbbreviationDescriptor);
        /// <summary>
        /// Updates or creates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the resource to be updated.</param>
        /// <param name="stateAbbreviationDescriptor">The body of the resource to be updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>Task of void</returns>
        Task PutStateAbbreviationDescriptorAsync(string id, RalvoBexStateAbbreviationDescriptor stateAbbreviationDescriptor, string ifMatch = null);

        /// <summary>
        /// Updates or creates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the resource to be updated.</param>
        /// <param name="stateAbbreviationDescriptor">The body of the resource to be updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        Task<ApiResponse<Object>> PutStateAbbreviationDescriptorAsyncWithHttpInfo(string id, RalvoBexStateAbbreviationDescriptor stateAbbreviationDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
