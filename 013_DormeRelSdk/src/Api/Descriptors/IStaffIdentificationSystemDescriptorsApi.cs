using DormeRel.Sdk.Client;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using DormeRel.Sdk.Models.Descriptors;

namespace DormeRel.Sdk.Api.Descriptors
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IStaffIdentificationSystemDescriptorsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns></returns>
        void DeleteStaffIdentificationSystemDescriptorById(string id, string ifMatch = null);

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> DeleteStaffIdentificationSystemDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Retrieves deleted resources based on change version.  The ChangeVersion is a monotonically increasing integer.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on ChangeVersions of the resources returned, inclusive. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on ChangeVersions of the resources returned, inclusive. (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexStaffIdentificationSystemDescriptorDelete&gt;</returns>
        List<TrackedChangesRalvoBexStaffIdentificationSystemDescriptorDelete> DeletesStaffIdentificationSystemDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves deleted resources based on change version.  The ChangeVersion is a monotonically increasing integer.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on ChangeVersions of the resources returned, inclusive. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on ChangeVersions of the resources returned, inclusive. (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexStaffIdentificationSystemDescriptorDelete&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexStaffIdentificationSystemDescriptorDelete>> DeletesStaffIdentificationSystemDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \\\&quot;Get\\\&quot; pattern).
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="pageToken">Short-hand reference to items on previous/next data pages, when the dataset size exceeds the maximum allowed (optional)</param>
        /// <param name="pageSize">The number of items returned in a page of data, when the dataset size exceeds the maximum allowed (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on ChangeVersions of the resources returned, inclusive. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on ChangeVersions of the resources returned, inclusive. (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="codeValue"> (optional)</param>
        /// <param name="description"> (optional)</param>
        /// <param name="effectiveBeginDate"> (optional)</param>
        /// <param name="effectiveEndDate"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="_namespace"> (optional)</param>
        /// <param name="shortDescription"> (optional)</param>
        /// <param name="useSnapshot">Indicates to return items from the latest available snapshot, instead of live data. (optional)</param>
        /// <returns>List&lt;RalvoBexStaffIdentificationSystemDescriptor&gt;</returns>
        List<RalvoBexStaffIdentificationSystemDescriptor> GetStaffIdentificationSystemDescriptors(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \\\&quot;Get\\\&quot; pattern).
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="pageToken">Short-hand reference to items on previous/next data pages, when the dataset size exceeds the maximum allowed (optional)</param>
        /// <param name="pageSize">The number of items returned in a page of data, when the dataset size exceeds the maximum allowed (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on ChangeVersions of the resources returned, inclusive. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on ChangeVersions of the resources returned, inclusive. (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="codeValue"> (optional)</param>
        /// <param name="description"> (optional)</param>
        /// <param name="effectiveBeginDate"> (optional)</param>
        /// <param name="effectiveEndDate"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="_namespace"> (optional)</param>
        /// <param name="shortDescription"> (optional)</param>
        /// <param name="useSnapshot">Indicates to return items from the latest available snapshot, instead of live data. (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexStaffIdentificationSystemDescriptor&gt;</returns>
        ApiResponse<List<RalvoBexStaffIdentificationSystemDescriptor>> GetStaffIdentificationSystemDescriptorsWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \\\&quot;Get\\\&quot; pattern).
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="useSnapshot">Indicates to return items from the latest available snapshot, instead of live data. (optional)</param>
        /// <returns>RalvoBexStaffIdentificationSystemDescriptor</returns>
        RalvoBexStaffIdentificationSystemDescriptor GetStaffIdentificationSystemDescriptorsById(string id, string ifNoneMatch = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \\\&quot;Get\\\&quot; pattern).
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="useSnapshot">Indicates to return items from the latest available snapshot, instead of live data. (optional)</param>
        /// <returns>ApiResponse of RalvoBexStaffIdentificationSystemDescriptor</returns>
        ApiResponse<RalvoBexStaffIdentificationSystemDescriptor> GetStaffIdentificationSystemDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Retrieves all partitions.  Partitions are subsets of resources, useful for managing bulk data (snapshot) production.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">Indicates how many partitions should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on ChangeVersions of the resources considered to build partitions, inclusive. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on ChangeVersions of the resources considered to build partitions, inclusive. (optional)</param>
        /// <param name="codeValue"> (optional)</param>
        /// <param name="description"> (optional)</param>
        /// <param name="effectiveBeginDate"> (optional)</param>
        /// <param name="effectiveEndDate"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="_namespace"> (optional)</param>
        /// <param name="shortDescription"> (optional)</param>
        /// <param name="useSnapshot">Indicates the method of determining partitions should use a snapshot. (optional)</param>
        /// <returns>InlineResponse200</returns>
        InlineResponse200 GetStaffIdentificationSystemDescriptorsPartitions(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves all partitions.  Partitions are subsets of resources, useful for managing bulk data (snapshot) production.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">Indicates how many partitions should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on ChangeVersions of the resources considered to build partitions, inclusive. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on ChangeVersions of the resources considered to build partitions, inclusive. (optional)</param>
        /// <param name="codeValue"> (optional)</param>
        /// <param name="description"> (optional)</param>
        /// <param name="effectiveBeginDate"> (optional)</param>
        /// <param name="effectiveEndDate"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="_namespace"> (optional)</param>
        /// <param name="shortDescription"> (optional)</param>
        /// <param name="useSnapshot">Indicates the method of determining partitions should use a snapshot. (optional)</param>
        /// <returns>ApiResponse of InlineResponse200</returns>
        ApiResponse<InlineResponse200> GetStaffIdentificationSystemDescriptorsPartitionsWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// Retrieves key changes based on change version.  Keys are sequences of identity property values.  The ChangeVersion is a monotonically increasing integer.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on ChangeVersions of the resources returned, inclusive. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on ChangeVersions of the resources returned, inclusive. (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexStaffIdentificationSystemDescriptorKeyChange&gt;</returns>
        List<TrackedChangesRalvoBexStaffIdentificationSystemDescriptorKeyChange> KeyChangesStaffIdentificationSystemDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves key changes based on change version.  Keys are sequences of identity property values.  The ChangeVersion is a monotonically increasing integer.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on ChangeVersions of the resources returned, inclusive. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on ChangeVersions of the resources returned, inclusive. (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexStaffIdentificationSystemDescriptorKeyChange&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexStaffIdentificationSystemDescriptorKeyChange>> KeyChangesStaffIdentificationSystemDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="staffIdentificationSystemDescriptor">The StaffIdentificationSystemDescriptor resource to create or update.</param>
        /// <returns></returns>
        void PostStaffIdentificationSystemDescriptor(RalvoBexStaffIdentificationSystemDescriptor staffIdentificationSystemDescriptor);

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="staffIdentificationSystemDescriptor">The StaffIdentificationSystemDescriptor resource to create or update.</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PostStaffIdentificationSystemDescriptorWithHttpInfo(RalvoBexStaffIdentificationSystemDescriptor staffIdentificationSystemDescriptor);
        /// <summary>
        /// Updates or creates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="staffIdentificationSystemDescriptor">The updated StaffIdentificationSystemDescriptor resource.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns></returns>
        void PutStaffIdentificationSystemDescriptor(string id, RalvoBexStaffIdentificationSystemDescriptor staffIdentificationSystemDescriptor, string ifMatch = null);

        /// <summary>
        /// Updates or creates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="staffIdentificationSystemDescriptor">The updated StaffIdentificationSystemDescriptor resource.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PutStaffIdentificationSystemDescriptorWithHttpInfo(string id, RalvoBexStaffIdentificationSystemDescriptor staffIdentificationSystemDescriptor, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task DeleteStaffIdentificationSystemDescriptorByIdAsync(string id, string ifMatch = null);

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteStaffIdentificationSystemDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Retrieves deleted resources based on change version.  The ChangeVersion is a monotonically increasing integer.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on ChangeVersions of the resources returned, inclusive. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on ChangeVersions of the resources returned, inclusive. (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexStaffIdentificationSystemDescriptorDelete&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStaffIdentificationSystemDescriptorDelete>> DeletesStaffIdentificationSystemDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves deleted resources based on change version.  The ChangeVersion is a monotonically increasing integer.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on ChangeVersions of the resources returned, inclusive. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on ChangeVersions of the resources returned, inclusive. (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexStaffIdentificationSystemDescriptorDelete&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStaffIdentificationSystemDescriptorDelete>>> DeletesStaffIdentificationSystemDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \\\&quot;Get\\\&quot; pattern).
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="pageToken">Short-hand reference to items on previous/next data pages, when the dataset size exceeds the maximum allowed (optional)</param>
        /// <param name="pageSize">The number of items returned in a page of data, when the dataset size exceeds the maximum allowed (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on ChangeVersions of the resources returned, inclusive. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on ChangeVersions of the resources returned, inclusive. (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="codeValue"> (optional)</param>
        /// <param name="description"> (optional)</param>
        /// <param name="effectiveBeginDate"> (optional)</param>
        /// <param name="effectiveEndDate"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="_namespace"> (optional)</param>
        /// <param name="shortDescription"> (optional)</param>
        /// <param name="useSnapshot">Indicates to return items from the latest available snapshot, instead of live data. (optional)</param>
        /// <returns>Task of List&lt;RalvoBexStaffIdentificationSystemDescriptor&gt;</returns>
        System.Threading.Tasks.Task<List<RalvoBexStaffIdentificationSystemDescriptor>> GetStaffIdentificationSystemDescriptorsAsync(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \\\&quot;Get\\\&quot; pattern).
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="pageToken">Short-hand reference to items on previous/next data pages, when the dataset size exceeds the maximum allowed (optional)</param>
        /// <param name="pageSize">The number of items returned in a page of data, when the dataset size exceeds the maximum allowed (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on ChangeVersions of the resources returned, inclusive. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on ChangeVersions of the resources returned, inclusive. (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="codeValue"> (optional)</param>
        /// <param name="description"> (optional)</param>
        /// <param name="effectiveBeginDate"> (optional)</param>
        /// <param name="effectiveEndDate"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="_namespace"> (optional)</param>
        /// <param name="shortDescription"> (optional)</param>
        /// <param name="useSnapshot">Indicates to return items from the latest available snapshot, instead of live data. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexStaffIdentificationSystemDescriptor&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStaffIdentificationSystemDescriptor>>> GetStaffIdentificationSystemDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \\\&quot;Get\\\&quot; pattern).
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="useSnapshot">Indicates to return items from the latest available snapshot, instead of live data. (optional)</param>
        /// <returns>Task of RalvoBexStaffIdentificationSystemDescriptor</returns>
        System.Threading.Tasks.Task<RalvoBexStaffIdentificationSystemDescriptor> GetStaffIdentificationSystemDescriptorsByIdAsync(string id, string ifNoneMatch = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \\\&quot;Get\\\&quot; pattern).
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="useSnapshot">Indicates to return items from the latest available snapshot, instead of live data. (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexStaffIdentificationSystemDescriptor)</returns>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexStaffIdentificationSystemDescriptor>> GetStaffIdentificationSystemDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Retrieves all partitions.  Partitions are subsets of resources, useful for managing bulk data (snapshot) production.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">Indicates how many partitions should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on ChangeVersions of the resources considered to build partitions, inclusive. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on ChangeVersions of the resources considered to build partitions, inclusive. (optional)</param>
        /// <param name="codeValue"> (optional)</param>
        /// <param name="description"> (optional)</param>
        /// <param name="effectiveBeginDate"> (optional)</param>
        /// <param name="effectiveEndDate"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="_namespace"> (optional)</param>
        /// <param name="shortDescription"> (optional)</param>
        /// <param name="useSnapshot">Indicates the method of determining partitions should use a snapshot. (optional)</param>
        /// <returns>Task of InlineResponse200</returns>
        System.Threading.Tasks.Task<InlineResponse200> GetStaffIdentificationSystemDescriptorsPartitionsAsync(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves all partitions.  Partitions are subsets of resources, useful for managing bulk data (snapshot) production.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">Indicates how many partitions should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on ChangeVersions of the resources considered to build partitions, inclusive. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on ChangeVersions of the resources considered to build partitions, inclusive. (optional)</param>
        /// <param name="codeValue"> (optional)</param>
        /// <param name="description"> (optional)</param>
        /// <param name="effectiveBeginDate"> (optional)</param>
        /// <param name="effectiveEndDate"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="_namespace"> (optional)</param>
        /// <param name="shortDescription"> (optional)</param>
        /// <param name="useSnapshot">Indicates the method of determining partitions should use a snapshot. (optional)</param>
        /// <returns>Task of ApiResponse (InlineResponse200)</returns>
        System.Threading.Tasks.Task<ApiResponse<InlineResponse200>> GetStaffIdentificationSystemDescriptorsPartitionsAsyncWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// Retrieves key changes based on change version.  Keys are sequences of identity property values.  The ChangeVersion is a monotonically increasing integer.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on ChangeVersions of the resources returned, inclusive. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on ChangeVersions of the resources returned, inclusive. (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexStaffIdentificationSystemDescriptorKeyChange&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStaffIdentificationSystemDescriptorKeyChange>> KeyChangesStaffIdentificationSystemDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves key changes based on change version.  Keys are sequences of identity property values.  The ChangeVersion is a monotonically increasing integer.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on ChangeVersions of the resources returned, inclusive. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on ChangeVersions of the resources returned, inclusive. (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexStaffIdentificationSystemDescriptorKeyChange&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStaffIdentificationSystemDescriptorKeyChange>>> KeyChangesStaffIdentificationSystemDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="staffIdentificationSystemDescriptor">The StaffIdentificationSystemDescriptor resource to create or update.</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PostStaffIdentificationSystemDescriptorAsync(RalvoBexStaffIdentificationSystemDescriptor staffIdentificationSystemDescriptor);

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="staffIdentificationSystemDescriptor">The StaffIdentificationSystemDescriptor resource to create or update.</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PostStaffIdentificationSystemDescriptorAsyncWithHttpInfo(RalvoBexStaffIdentificationSystemDescriptor staffIdentificationSystemDescriptor);
        /// <summary>
        /// Updates or creates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="staffIdentificationSystemDescriptor">The updated StaffIdentificationSystemDescriptor resource.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PutStaffIdentificationSystemDescriptorAsync(string id, RalvoBexStaffIdentificationSystemDescriptor staffIdentificationSystemDescriptor, string ifMatch = null);

        /// <summary>
        /// Updates or creates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="staffIdentificationSystemDescriptor">The updated StaffIdentificationSystemDescriptor resource.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutStaffIdentificationSystemDescriptorAsyncWithHttpInfo(string id, RalvoBexStaffIdentificationSystemDescriptor staffIdentificationSystemDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
