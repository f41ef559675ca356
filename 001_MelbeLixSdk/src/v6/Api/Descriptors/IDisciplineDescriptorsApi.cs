using System;
using System.Collections.Generic;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Descriptors;

namespace MelbeLix.Sdk.v6.Api.Descriptors
{
    public interface IDisciplineDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="RestClientException">Thrown when fails to make API call</exception>
        void DeleteDisciplineDescriptorById(string id, string ifMatch = null);

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="RestClientException">Thrown when fails to make API call</exception>
        ApiResponse<Object> DeleteDisciplineDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Retrieves deleted resources based on change version.  The Snapshot-Identifier returned in the header should be provided on all subsequent requests for paging to ensure a consistent result.
        /// </summary>
        /// <exception cref="RestClientException">Thrown when fails to make API call</exception>
        List<TrackedChangesRalvoBexDisciplineDescriptorDelete> DeletesDisciplineDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves deleted resources based on change version.  The Snapshot-Identifier returned in the header should be provided on all subsequent requests for paging to ensure a consistent result.
        /// </summary>
        /// <exception cref="RestClientException">Thrown when fails to make API call</exception>
        ApiResponse<List<TrackedChangesRalvoBexDisciplineDescriptorDelete>> DeletesDisciplineDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves specific resources using the resource's property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        /// <exception cref="RestClientException">Thrown when fails to make API call</exception>
        List<RalvoBexDisciplineDescriptor> GetDisciplineDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? disciplineDescriptorId = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves specific resources using the resource's property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        /// <exception cref="RestClientException">Thrown when fails to make API call</exception>
        ApiResponse<List<RalvoBexDisciplineDescriptor>> GetDisciplineDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? disciplineDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </summary>
        /// <exception cref="RestClientException">Thrown when fails to make API call</exception>
        RalvoBexDisciplineDescriptor GetDisciplineDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </summary>
        /// <exception cref="RestClientException">Thrown when fails to make API call</exception>
        ApiResponse<RalvoBexDisciplineDescriptor> GetDisciplineDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves key changes based on change version.  The Snapshot-Identifier returned in the header should be provided on all subsequent requests for paging to ensure a consistent result.
        /// </summary>
        /// <exception cref="RestClientException">Thrown when fails to make API call</exception>
        List<TrackedChangesRalvoBexDisciplineDescriptorKeyChange> KeyChangesDisciplineDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves key changes based on change version.  The Snapshot-Identifier returned in the header should be provided on all subsequent requests for paging to ensure a consistent result.
        /// </summary>
        /// <exception cref="RestClientException">Thrown when fails to make API call</exception>
        ApiResponse<List<TrackedChangesRalvoBexDisciplineDescriptorKeyChange>> KeyChangesDisciplineDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.  The resource supplied should not include a read-only resource identifier.
        /// </summary>
        /// <exception cref="RestClientException">Thrown when fails to make API call</exception>
        void PostDisciplineDescriptor(RalvoBexDisciplineDescriptor disciplineDescriptor);

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.  The resource supplied should not include a read-only resource identifier.
        /// </summary>
        /// <exception cref="RestClientException">Thrown when fails to make API call</exception>
        ApiResponse<Object> PostDisciplineDescriptorWithHttpInfo(RalvoBexDisciplineDescriptor disciplineDescriptor);
        /// <summary>
        /// Updates or creates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="RestClientException">Thrown when fails to make API call</exception>
        void PutDisciplineDescriptor(string id, RalvoBexDisciplineDescriptor disciplineDescriptor, string ifMatch = null);

        /// <summary>
        /// Updates or creates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="RestClientException">Thrown when fails to make API call</exception>
        ApiResponse<Object> PutDisciplineDescriptorWithHttpInfo(string id, RalvoBexDisciplineDescriptor disciplineDescriptor, string ifMatch = null);
        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="RestClientException">Thrown when fails to make API call</exception>
        System.Threading.Tasks.Task DeleteDisciplineDescriptorByIdAsync(string id, string ifMatch = null);

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="RestClientException">Thrown when fails to make API call</exception>
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteDisciplineDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Retrieves deleted resources based on change version.  The Snapshot-Identifier returned in the header should be provided on all subsequent requests for paging to ensure a consistent result.
        /// </summary>
        /// <exception cref="RestClientException">Thrown when fails to make API call</exception>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexDisciplineDescriptorDelete>> DeletesDisciplineDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves deleted resources based on change version.  The Snapshot-Identifier returned in the header should be provided on all subsequent requests for paging to ensure a consistent result.
        /// </summary>
        /// <exception cref="RestClientException">Thrown when fails to make API call</exception>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexDisciplineDescriptorDelete>>> DeletesDisciplineDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves specific resources using the resource's property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        /// <exception cref="RestClientException">Thrown when fails to make API call</exception>
        System.Threading.Tasks.Task<List<RalvoBexDisciplineDescriptor>> GetDisciplineDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? disciplineDescriptorId = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves specific resources using the resource's property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        /// <exception cref="RestClientException">Thrown when fails to make API call</exception>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexDisciplineDescriptor>>> GetDisciplineDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? disciplineDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </summary>
        /// <exception cref="RestClientException">Thrown when fails to make API call</exception>
        System.Threading.Tasks.Task<RalvoBexDisciplineDescriptor> GetDisciplineDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </summary>
        /// <exception cref="RestClientException">Thrown when fails to make API call</exception>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexDisciplineDescriptor>> GetDisciplineDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves key changes based on change version.  The Snapshot-Identifier returned in the header should be provided on all subsequent requests for paging to ensure a consistent result.
        /// </summary>
        /// <exception cref="RestClientException">Thrown when fails to make API call</exception>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexDisciplineDescriptorKeyChange>> KeyChangesDisciplineDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves key changes based on change version.  The Snapshot-Identifier returned in the header should be provided on all subsequent requests for paging to ensure a consistent result.
        /// </summary>
        /// <exception cref="RestClientException">Thrown when fails to make API call</exception>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexDisciplineDescriptorKeyChange>>> KeyChangesDisciplineDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.  The resource supplied should not include a read-only resource identifier.
        /// </summary>
        /// <exception cref="RestClientException">Thrown when fails to make API call</exception>
        System.Threading.Tasks.Task PostDisciplineDescriptorAsync(RalvoBexDisciplineDescriptor disciplineDescriptor);

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.  The resource supplied should not include a read-only resource identifier.
        /// </summary>
        /// <exception cref="RestClientException">Thrown when fails to make API call</exception>
        System.Threading.Tasks.Task<ApiResponse<Object>> PostDisciplineDescriptorAsyncWithHttpInfo(RalvoBexDisciplineDescriptor disciplineDescriptor);
        /// <summary>
        /// Updates or creates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="RestClientException">Thrown when fails to make API call</exception>
        System.Threading.Tasks.Task PutDisciplineDescriptorAsync(string id, RalvoBexDisciplineDescriptor disciplineDescriptor, string ifMatch = null);

        /// <summary>
        /// Updates or creates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="RestClientException">Thrown when fails to make API call</exception>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutDisciplineDescriptorAsyncWithHttpInfo(string id, RalvoBexDisciplineDescriptor disciplineDescriptor, string ifMatch = null);
    }
}
