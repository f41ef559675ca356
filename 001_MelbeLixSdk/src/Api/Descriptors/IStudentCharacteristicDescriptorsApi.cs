using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Descriptors;

namespace MelbeLix.Sdk.Api.Descriptors
{
    public interface IStudentCharacteristicDescriptorsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the resource to be deleted.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns></returns>
        void DeleteStudentCharacteristicDescriptorById(string id, string ifMatch = null);

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the resource to be deleted.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> DeleteStudentCharacteristicDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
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
        /// <returns>List&lt;TrackedChangesRalvoBexStudentCharacteristicDescriptorDelete&gt;</returns>
        List<TrackedChangesRalvoBexStudentCharacteristicDescriptorDelete> DeletesStudentCharacteristicDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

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
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexStudentCharacteristicDescriptorDelete&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexStudentCharacteristicDescriptorDelete>> DeletesStudentCharacteristicDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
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
        /// <param name="codeValue">A unique alphanumeric code assigned to a student characteristic. (optional)</param>
        /// <param name="description">A description of the student characteristic. (optional)</param>
        /// <param name="effectiveBeginDate">Month, day, and year of the first effective date of a student characteristic. (optional)</param>
        /// <param name="effectiveEndDate">Month, day, and year of the last effective date of a student characteristic. (optional)</param>
        /// <param name="id">The identifier for the resource. (optional)</param>
        /// <param name="_namespace">Namespace of a descriptor. (optional)</param>
        /// <param name="shortDescription">The short description of the student characteristic. (optional)</param>
        /// <param name="useSnapshot">Indicates whether the current available snapshot should be used for this request (optional)</param>
        /// <returns>List&lt;RalvoBexStudentCharacteristicDescriptor&gt;</returns>
        List<RalvoBexStudentCharacteristicDescriptor> GetStudentCharacteristicDescriptors(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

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
        /// <param name="codeValue">A unique alphanumeric code assigned to a student characteristic. (optional)</param>
        /// <param name="description">A description of the student characteristic. (optional)</param>
        /// <param name="effectiveBeginDate">Month, day, and year of the first effective date of a student characteristic. (optional)</param>
        /// <param name="effectiveEndDate">Month, day, and year of the last effective date of a student characteristic. (optional)</param>
        /// <param name="id">The identifier for the resource. (optional)</param>
        /// <param name="_namespace">Namespace of a descriptor. (optional)</param>
        /// <param name="shortDescription">The short description of the student characteristic. (optional)</param>
        /// <param name="useSnapshot">Indicates whether the current available snapshot should be used for this request (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexStudentCharacteristicDescriptor&gt;</returns>
        ApiResponse<List<RalvoBexStudentCharacteristicDescriptor>> GetStudentCharacteristicDescriptorsWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the “Get” pattern) and run against the default resource snapshot.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="useSnapshot">Indicates whether the current available snapshot should be used for this request (optional)</param>
        /// <returns>RalvoBexStudentCharacteristicDescriptor</returns>
        RalvoBexStudentCharacteristicDescriptor GetStudentCharacteristicDescriptorsById(string id, string ifNoneMatch = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the “Get” pattern) and run against the default resource snapshot.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="useSnapshot">Indicates whether the current available snapshot should be used for this request (optional)</param>
        /// <returns>ApiResponse of RalvoBexStudentCharacteristicDescriptor</returns>
        ApiResponse<RalvoBexStudentCharacteristicDescriptor> GetStudentCharacteristicDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Retrieves information on partitions in the change query data.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">The number of partitions to create for change queries (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change version returned only items with change versions equal to or greater will be returned. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change version returned only items with change versions equal to or less than will be returned. (optional)</param>
        /// <param name="codeValue">A unique alphanumeric code assigned to a student characteristic. (optional)</param>
        /// <param name="description">A description of the student characteristic. (optional)</param>
        /// <param name="effectiveBeginDate">Month, day, and year of the first effective date of a student characteristic. (optional)</param>
        /// <param name="effectiveEndDate">Month, day, and year of the last effective date of a student characteristic. (optional)</param>
        /// <param name="id">The identifier for the resource. (optional)</param>
        /// <param name="_namespace">Namespace of a descriptor. (optional)</param>
        /// <param name="shortDescription">The short description of the student characteristic. (optional)</param>
        /// <param name="useSnapshot">Indicates whether the current available snapshot should be used for this request (optional)</param>
        /// <returns>InlineResponse200</returns>
        InlineResponse200 GetStudentCharacteristicDescriptorsPartitions(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves information on partitions in the change query data.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">The number of partitions to create for change queries (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change version returned only items with change versions equal to or greater will be returned. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change version returned only items with change versions equal to or less than will be returned. (optional)</param>
        /// <param name="codeValue">A unique alphanumeric code assigned to a student characteristic. (optional)</param>
        /// <param name="description">A description of the student characteristic. (optional)</param>
        /// <param name="effectiveBeginDate">Month, day, and year of the first effective date of a student characteristic. (optional)</param>
        /// <param name="effectiveEndDate">Month, day, and year of the last effective date of a student characteristic. (optional)</param>
        /// <param name="id">The identifier for the resource. (optional)</param>
        /// <param name="_namespace">Namespace of a descriptor. (optional)</param>
        /// <param name="shortDescription">The short description of the student characteristic. (optional)</param>
        /// <param name="useSnapshot">Indicates whether the current available snapshot should be used for this request (optional)</param>
        /// <returns>ApiResponse of InlineResponse200</returns>
        ApiResponse<InlineResponse200> GetStudentCharacteristicDescriptorsPartitionsWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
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
        /// <returns>List&lt;TrackedChangesRalvoBexStudentCharacteristicDescriptorKeyChange&gt;</returns>
        List<TrackedChangesRalvoBexStudentCharacteristicDescriptorKeyChange> KeyChangesStudentCharacteristicDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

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
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexStudentCharacteristicDescriptorKeyChange&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexStudentCharacteristicDescriptorKeyChange>> KeyChangesStudentCharacteristicDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Creates a resource.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="studentCharacteristicDescriptor">The body of the resource to be created.</param>
        /// <returns></returns>
        void PostStudentCharacteristicDescriptor(RalvoBexStudentCharacteristicDescriptor studentCharacteristicDescriptor);

        /// <summary>
        /// Creates a resource.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="studentCharacteristicDescriptor">The body of the resource to be created.</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PostStudentCharacteristicDescriptorWithHttpInfo(RalvoBexStudentCharacteristicDescriptor studentCharacteristicDescriptor);
        /// <summary>
        /// Updates or creates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the resource to be updated.</param>
        /// <param name="studentCharacteristicDescriptor">The body of the resource to be updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns></returns>
        void PutStudentCharacteristicDescriptor(string id, RalvoBexStudentCharacteristicDescriptor studentCharacteristicDescriptor, string ifMatch = null);

        /// <summary>
        /// Updates or creates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the resource to be updated.</param>
        /// <param name="studentCharacteristicDescriptor">The body of the resource to be updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PutStudentCharacteristicDescriptorWithHttpInfo(string id, RalvoBexStudentCharacteristicDescriptor studentCharacteristicDescriptor, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the resource to be deleted.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>Task of void</returns>
        Task DeleteStudentCharacteristicDescriptorByIdAsync(string id, string ifMatch = null);

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the resource to be deleted.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        Task<ApiResponse<Object>> DeleteStudentCharacteristicDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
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
        /// <returns>Task of List&lt;TrackedChangesRalvoBexStudentCharacteristicDescriptorDelete&gt;</returns>
        Task<List<TrackedChangesRalvoBexStudentCharacteristicDescriptorDelete>> DeletesStudentCharacteristicDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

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
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexStudentCharacteristicDescriptorDelete&gt;)</returns>
        Task<ApiResponse<List<TrackedChangesRalvoBexStudentCharacteristicDescriptorDelete>>> DeletesStudentCharacteristicDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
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
        /// <param name="codeValue">A unique alphanumeric code assigned to a student characteristic. (optional)</param>
        /// <param name="description">A description of the student characteristic. (optional)</param>
        /// <param name="effectiveBeginDate">Month, day, and year of the first effective date of a student characteristic. (optional)</param>
        /// <param name="effectiveEndDate">Month, day, and year of the last effective date of a student characteristic. (optional)</param>
        /// <param name="id">The identifier for the resource. (optional)</param>
        /// <param name="_namespace">Namespace of a descriptor. (optional)</param>
        /// <param name="shortDescription">The short description of the student characteristic. (optional)</param>
        /// <param name="useSnapshot">Indicates whether the current available snapshot should be used for this request (optional)</param>
        /// <returns>Task of List&lt;RalvoBexStudentCharacteristicDescriptor&gt;</returns>
        Task<List<RalvoBexStudentCharacteristicDescriptor>> GetStudentCharacteristicDescriptorsAsync(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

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
        /// <param name="codeValue">A unique alphanumeric code assigned to a student characteristic. (optional)</param>
        /// <param name="description">A description of the student characteristic. (optional)</param>
        /// <param name="effectiveBeginDate">Month, day, and year of the first effective date of a student characteristic. (optional)</param>
        /// <param name="effectiveEndDate">Month, day, and year of the last effective date of a student characteristic. (optional)</param>
        /// <param name="id">The identifier for the resource. (optional)</param>
        /// <param name="_namespace">Namespace of a descriptor. (optional)</param>
        /// <param name="shortDescription">The short description of the student characteristic. (optional)</param>
        /// <param name="useSnapshot">Indicates whether the current available snapshot should be used for this request (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexStudentCharacteristicDescriptor&gt;)</returns>
        Task<ApiResponse<List<RalvoBexStudentCharacteristicDescriptor>>> GetStudentCharacteristicDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the “Get” pattern) and run against the default resource snapshot.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="useSnapshot">Indicates whether the current available snapshot should be used for this request (optional)</param>
        /// <returns>Task of RalvoBexStudentCharacteristicDescriptor</returns>
        Task<RalvoBexStudentCharacteristicDescriptor> GetStudentCharacteristicDescriptorsByIdAsync(string id, string ifNoneMatch = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the “Get” pattern) and run against the default resource snapshot.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="useSnapshot">Indicates whether the current available snapshot should be used for this request (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexStudentCharacteristicDescriptor)</returns>
        Task<ApiResponse<RalvoBexStudentCharacteristicDescriptor>> GetStudentCharacteristicDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Retrieves information on partitions in the change query data.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">The number of partitions to create for change queries (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change version returned only items with change versions equal to or greater will be returned. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change version returned only items with change versions equal to or less than will be returned. (optional)</param>
        /// <param name="codeValue">A unique alphanumeric code assigned to a student characteristic. (optional)</param>
        /// <param name="description">A description of the student characteristic. (optional)</param>
        /// <param name="effectiveBeginDate">Month, day, and year of the first effective date of a student characteristic. (optional)</param>
        /// <param name="effectiveEndDate">Month, day, and year of the last effective date of a student characteristic. (optional)</param>
        /// <param name="id">The identifier for the resource. (optional)</param>
        /// <param name="_namespace">Namespace of a descriptor. (optional)</param>
        /// <param name="shortDescription">The short description of the student characteristic. (optional)</param>
        /// <param name="useSnapshot">Indicates whether the current available snapshot should be used for this request (optional)</param>
        /// <returns>Task of InlineResponse200</returns>
        Task<InlineResponse200> GetStudentCharacteristicDescriptorsPartitionsAsync(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves information on partitions in the change query data.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">The number of partitions to create for change queries (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change version returned only items with change versions equal to or greater will be returned. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change version returned only items with change versions equal to or less than will be returned. (optional)</param>
        /// <param name="codeValue">A unique alphanumeric code assigned to a student characteristic. (optional)</param>
        /// <param name="description">A description of the student characteristic. (optional)</param>
        /// <param name="effectiveBeginDate">Month, day, and year of the first effective date of a student characteristic. (optional)</param>
        /// <param name="effectiveEndDate">Month, day, and year of the last effective date of a student characteristic. (optional)</param>
        /// <param name="id">The identifier for the resource. (optional)</param>
        /// <param name="_namespace">Namespace of a descriptor. (optional)</param>
        /// <param name="shortDescription">The short description of the student characteristic. (optional)</param>
        /// <param name="useSnapshot">Indicates whether the current available snapshot should be used for this request (optional)</param>
        /// <returns>Task of ApiResponse (InlineResponse200)</returns>
        Task<ApiResponse<InlineResponse200>> GetStudentCharacteristicDescriptorsPartitionsAsyncWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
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
        /// <returns>Task of List&lt;TrackedChangesRalvoBexStudentCharacteristicDescriptorKeyChange&gt;</returns>
        Task<List<TrackedChangesRalvoBexStudentCharacteristicDescriptorKeyChange>> KeyChangesStudentCharacteristicDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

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
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexStudentCharacteristicDescriptorKeyChange&gt;)</returns>
        Task<ApiResponse<List<TrackedChangesRalvoBexStudentCharacteristicDescriptorKeyChange>>> KeyChangesStudentCharacteristicDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Creates a resource.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="studentCharacteristicDescriptor">The body of the resource to be created.</param>
        /// <returns>Task of void</returns>
        Task PostStudentCharacteristicDescriptorAsync(RalvoBexStudentCharacteristicDescriptor studentCharacteristicDescriptor);

        /// <summary>
        /// Creates a resource.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="studentCharacteristicDescriptor">The body of the resource to be created.</param>
        /// <returns>Task of ApiResponse</returns>
        Task<ApiResponse<Object>> PostStudentCharacteristicDescriptorAsyncWithHttpInfo(RalvoBexStudentCharacteristicDescriptor studentCharacteristicDescriptor);
        /// <summary>
        /// Updates or creates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the resource to be updated.</param>
        /// <param name="studentCharacteristicDescriptor">The body of the resource to be updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>Task of void</returns>
        Task PutStudentCharacteristicDescriptorAsync(string id, RalvoBexStudentCharacteristicDescriptor studentCharacteristicDescriptor, string ifMatch = null);

        /// <summary>
        /// Updates or creates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the resource to be updated.</param>
        /// <param name="studentCharacteristicDescriptor">The body of the resource to be updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        Task<ApiResponse<Object>> PutStudentCharacteristicDescriptorAsyncWithHttpInfo(string id, RalvoBexStudentCharacteristicDescriptor studentCharacteristicDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
