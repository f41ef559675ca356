using System;
using System.Collections.Generic;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Descriptors;

namespace MelbeLix.Sdk.v6.Api.Descriptors
{
    public interface IDisciplineActionLengthDifferenceReasonDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="RestClientException">Thrown when fails to make API call</exception>
        void DeleteDisciplineActionLengthDifferenceReasonDescriptorById(string id, string ifMatch = null);

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="RestClientException">Thrown when fails to make API call</exception>
        ApiResponse<Object> DeleteDisciplineActionLengthDifferenceReasonDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Retrieves deleted resources based on change version.  The Snapshot-Identifier returned in the header should be provided on all subsequent requests for paging to ensure a consistent result.
        /// </summary>
        /// <exception cref="RestClientException">Thrown when fails to make API call</exception>
        List<TrackedChangesRalvoBexDisciplineActionLengthDifferenceReasonDescriptorDelete> DeletesDisciplineActionLengthDifferenceReasonDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves deleted resources based on change version.  The Snapshot-Identifier returned in the header should be provided on all subsequent requests for paging to ensure a consistent result.
        /// </summary>
        /// <exception cref="RestClientException">Thrown when fails to make API call</exception>
        ApiResponse<List<TrackedChangesRalvoBexDisciplineActionLengthDifferenceReasonDescriptorDelete>> DeletesDisciplineActionLengthDifferenceReasonDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves specific resources using the resource's property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        /// <exception cref="RestClientException">Thrown when fails to make API call</exception>
        List<RalvoBexDisciplineActionLengthDifferenceReasonDescriptor> GetDisciplineActionLengthDifferenceReasonDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? disciplineActionLengthDifferenceReasonDescriptorId = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves specific resources using the resource's property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        /// <exception cref="RestClientException">Thrown when fails to make API call</exception>
        ApiResponse<List<RalvoBexDisciplineActionLengthDifferenceReasonDescriptor>> GetDisciplineActionLengthDifferenceReasonDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? disciplineActionLengthDifferenceReasonDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </summary>
        /// <exception cref="RestClientException">Thrown when fails to make API call</exception>
        RalvoBexDisciplineActionLengthDifferenceReasonDescriptor GetDisciplineActionLengthDifferenceReasonDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </summary>
        /// <exception cref="RestClientException">Thrown when fails to make API call</exception>
        ApiResponse<RalvoBexDisciplineActionLengthDifferenceReasonDescriptor> GetDisciplineActionLengthDifferenceReasonDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves key changes based on change version.  The Snapshot-Identifier returned in the header should be provided on all subsequent requests for paging to ensure a consistent result.
        /// </summary>
        /// <exception cref="RestClientException">Thrown when fails to make API call</exception>
        List<TrackedChangesRalvoBexDisciplineActionLengthDifferenceReasonDescriptorKeyChange> KeyChangesDisciplineActionLengthDifferenceReasonDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves key changes based on change version.  The Snapshot-Identifier returned in the header should be provided on all subsequent requests for paging to ensure a consistent result.
        /// </summary>
        /// <exception cref="RestClientException">Thrown when fails to make API call</exception>
        ApiResponse<List<TrackedChangesRalvoBexDisciplineActionLengthDifferenceReasonDescriptorKeyChange>> KeyChangesDisciplineActionLengthDifferenceReasonDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.  The resource supplied should not include a read-only resource identifier.
        /// </summary>
        /// <exception cref="RestClientException">Thrown when fails to make API call</exception>
        void PostDisciplineActionLengthDifferenceReasonDescriptor(RalvoBexDisciplineActionLengthDifferenceReasonDescriptor disciplineActionLengthDifferenceReasonDescriptor);

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.  The resource supplied should not include a read-only resource identifier.
        /// </summary>
        /// <exception cref="RestClientException">Thrown when fails to make API call</exception>
        ApiResponse<Object> PostDisciplineActionLengthDifferenceReasonDescriptorWithHttpInfo(RalvoBexDisciplineActionLengthDifferenceReasonDescriptor disciplineActionLengthDifferenceReasonDescriptor);
        /// <summary>
        /// Updates or creates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="RestClientException">Thrown when fails to make API call</exception>
        void PutDisciplineActionLengthDifferenceReasonDescriptor(string id, RalvoBexDisciplineActionLengthDifferenceReasonDescriptor disciplineActionLengthDifferenceReasonDescriptor, string ifMatch = null);

        /// <summary>
        /// Updates or creates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="RestClientException">Thrown when fails to make API call</exception>
        ApiResponse<Object> PutDisciplineActionLengthDifferenceReasonDescriptorWithHttpInfo(string id, RalvoBexDisciplineActionLengthDifferenceReasonDescriptor disciplineActionLengthDifferenceReasonDescriptor, string ifMatch = null);
        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="RestClientException">Thrown when fails to make API call</exception>
        System.Threading.Tasks.Task DeleteDisciplineActionLengthDifferenceReasonDescriptorByIdAsync(string id, string ifMatch = null);

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="RestClientException">Thrown when fails to make API call</exception>
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteDisciplineActionLengthDifferenceReasonDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Retrieves deleted resources based on change version.  The Snapshot-Identifier returned in the header should be provided on all subsequent requests for paging to ensure a consistent result.
        /// </summary>
        /// <exception cref="RestClientException">Thrown when fails to make API call</exception>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexDisciplineActionLengthDifferenceReasonDescriptorDelete>> DeletesDisciplineActionLengthDifferenceReasonDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves deleted resources based on change version.  The Snapshot-Identifier returned in the header should be provided on all subsequent requests for paging to ensure a consistent result.
        /// </summary>
        /// <exception cref="RestClientException">Thrown when fails to make API call</exception>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexDisciplineActionLengthDifferenceReasonDescriptorDelete>>> DeletesDisciplineActionLengthDifferenceReasonDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves specific resources using the resource's property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        /// <exception cref="RestClientException">Thrown when fails to make API call</exception>
        System.Threading.Tasks.Task<List<RalvoBexDisciplineActionLengthDifferenceReasonDescriptor>> GetDisciplineActionLengthDifferenceReasonDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? disciplineActionLengthDifferenceReasonDescriptorId = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves specific resources using the resource's property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        /// <exception cref="RestClientException">Thrown when fails to make API call</exception>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexDisciplineActionLengthDifferenceReasonDescriptor>>> GetDisciplineActionLengthDifferenceReasonDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? disciplineActionLengthDifferenceReasonDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </summary>
        /// <exception cref="RestClientException">Thrown when fails to make API call</exception>
        System.Threading.Tasks.Task<RalvoBexDisciplineActionLengthDifferenceReasonDescriptor> GetDisciplineActionLengthDifferenceReasonDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </summary>
        /// <exception cref="RestClientException">Thrown when fails to make API call</exception>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexDisciplineActionLengthDifferenceReasonDescriptor>> GetDisciplineActionLengthDifferenceReasonDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves key changes based on change version.  The Snapshot-Identifier returned in the header should be provided on all subsequent requests for paging to ensure a consistent result.
        /// </summary>
        /// <exception cref="RestClientException">Thrown when fails to make API call</exception>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexDisciplineActionLengthDifferenceReasonDescriptorKeyChange>> KeyChangesDisciplineActionLengthDifferenceReasonDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves key changes based on change version.  The Snapshot-Identifier returned in the header should be provided on all subsequent requests for paging to ensure a consistent result.
        /// </summary>
        /// <exception cref="RestClientException">Thrown when fails to make API call</exception>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexDisciplineActionLengthDifferenceReasonDescriptorKeyChange>>> KeyChangesDisciplineActionLengthDifferenceReasonDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.  The resource supplied should not include a read-only resource identifier.
        /// </summary>
        /// <exception cref="RestClientException">Thrown when fails to make API call</exception>
        System.Threading.Tasks.Task PostDisciplineActionLengthDifferenceReasonDescriptorAsync(RalvoBexDisciplineActionLengthDifferenceReasonDescriptor disciplineActionLengthDifferenceReasonDescriptor);

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.  The resource supplied should not include a read-only resource identifier.
        /// </summary>
        /// <exception cref="RestClientException">Thrown when fails to make API call</exception>
        System.Threading.Tasks.Task<ApiResponse<Object>> PostDisciplineActionLengthDifferenceReasonDescriptorAsyncWithHttpInfo(RalvoBexDisciplineActionLengthDifferenceReasonDescriptor disciplineActionLengthDifferenceReasonDescriptor);
        /// <summary>
        /// Updates or creates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="RestClientException">Thrown when fails to make API call</exception>
        System.Threading.Tasks.Task PutDisciplineActionLengthDifferenceReasonDescriptorAsync(string id, RalvoBexDisciplineActionLengthDifferenceReasonDescriptor disciplineActionLengthDifferenceReasonDescriptor, string ifMatch = null);

        /// <summary>
        /// Updates or creates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="RestClientException">Thrown when fails to make API call</exception>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutDisciplineActionLengthDifferenceReasonDescriptorAsyncWithHttpInfo(string id, RalvoBexDisciplineActionLengthDifferenceReasonDescriptor disciplineActionLengthDifferenceReasonDescriptor, string ifMatch = null);
    }
}
