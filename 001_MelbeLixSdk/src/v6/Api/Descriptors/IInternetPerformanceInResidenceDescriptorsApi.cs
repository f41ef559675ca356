using System;
using System.Collections.Generic;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Descriptors;

namespace MelbeLix.Sdk.v6.Api.Descriptors
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IInternetPerformanceInResidenceDescriptorsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <remarks>
        /// A unique alphanumeric code assigned to a internetPerformanceInResidenceDescriptor.
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch"> (optional)</param>
        void DeleteInternetPerformanceInResidenceDescriptorById (string id, string ifMatch = null);

        /// <remarks>
        /// A unique alphanumeric code assigned to a internetPerformanceInResidenceDescriptor.
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> DeleteInternetPerformanceInResidenceDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <remarks>
        /// Indicates deleted resources for the resource.
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexInternetPerformanceInResidenceDescriptorDelete&gt;</returns>
        List<TrackedChangesRalvoBexInternetPerformanceInResidenceDescriptorDelete> DeletesInternetPerformanceInResidenceDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <remarks>
        /// Indicates deleted resources for the resource.
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexInternetPerformanceInResidenceDescriptorDelete&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexInternetPerformanceInResidenceDescriptorDelete>> DeletesInternetPerformanceInResidenceDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="internetPerformanceInResidenceDescriptorId"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>List&lt;RalvoBexInternetPerformanceInResidenceDescriptor&gt;</returns>
        List<RalvoBexInternetPerformanceInResidenceDescriptor> GetInternetPerformanceInResidenceDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? internetPerformanceInResidenceDescriptorId = null, string snapshotIdentifier = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="internetPerformanceInResidenceDescriptorId"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexInternetPerformanceInResidenceDescriptor&gt;</returns>
        ApiResponse<List<RalvoBexInternetPerformanceInResidenceDescriptor>> GetInternetPerformanceInResidenceDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? internetPerformanceInResidenceDescriptorId = null, string snapshotIdentifier = null);
        /// <remarks>
        /// A unique alphanumeric code assigned to a internetPerformanceInResidenceDescriptor.
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>RalvoBexInternetPerformanceInResidenceDescriptor</returns>
        RalvoBexInternetPerformanceInResidenceDescriptor GetInternetPerformanceInResidenceDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <remarks>
        /// A unique alphanumeric code assigned to a internetPerformanceInResidenceDescriptor.
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>ApiResponse of RalvoBexInternetPerformanceInResidenceDescriptor</returns>
        ApiResponse<RalvoBexInternetPerformanceInResidenceDescriptor> GetInternetPerformanceInResidenceDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <remarks>
        /// Indicates identifying values that have been changed as a result of a modification to a resource in the Requested changes endpoint.
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexInternetPerformanceInResidenceDescriptorKeyChange&gt;</returns>
        List<TrackedChangesRalvoBexInternetPerformanceInResidenceDescriptorKeyChange> KeyChangesInternetPerformanceInResidenceDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <remarks>
        /// Indicates identifying values that have been changed as a result of a modification to a resource in the Requested changes endpoint.
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexInternetPerformanceInResidenceDescriptorKeyChange&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexInternetPerformanceInResidenceDescriptorKeyChange>> KeyChangesInternetPerformanceInResidenceDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        void PostInternetPerformanceInResidenceDescriptor (RalvoBexInternetPerformanceInResidenceDescriptor internetPerformanceInResidenceDescriptor);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PostInternetPerformanceInResidenceDescriptorWithHttpInfo (RalvoBexInternetPerformanceInResidenceDescriptor internetPerformanceInResidenceDescriptor);
        /// <remarks>
        /// A unique alphanumeric code assigned to a internetPerformanceInResidenceDescriptor.
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch"> (optional)</param>
        void PutInternetPerformanceInResidenceDescriptor (string id, RalvoBexInternetPerformanceInResidenceDescriptor internetPerformanceInResidenceDescriptor, string ifMatch = null);

        /// <remarks>
        /// A unique alphanumeric code assigned to a internetPerformanceInResidenceDescriptor.
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PutInternetPerformanceInResidenceDescriptorWithHttpInfo (string id, RalvoBexInternetPerformanceInResidenceDescriptor internetPerformanceInResidenceDescriptor, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <remarks>
        /// A unique alphanumeric code assigned to a internetPerformanceInResidenceDescriptor.
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task DeleteInternetPerformanceInResidenceDescriptorByIdAsync (string id, string ifMatch = null);

        /// <remarks>
        /// A unique alphanumeric code assigned to a internetPerformanceInResidenceDescriptor.
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteInternetPerformanceInResidenceDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        /// <remarks>
        /// Indicates deleted resources for the resource.
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexInternetPerformanceInResidenceDescriptorDelete&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexInternetPerformanceInResidenceDescriptorDelete>> DeletesInternetPerformanceInResidenceDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <remarks>
        /// Indicates deleted resources for the resource.
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexInternetPerformanceInResidenceDescriptorDelete&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexInternetPerformanceInResidenceDescriptorDelete>>> DeletesInternetPerformanceInResidenceDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="internetPerformanceInResidenceDescriptorId"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of List&lt;RalvoBexInternetPerformanceInResidenceDescriptor&gt;</returns>
        System.Threading.Tasks.Task<List<RalvoBexInternetPerformanceInResidenceDescriptor>> GetInternetPerformanceInResidenceDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? internetPerformanceInResidenceDescriptorId = null, string snapshotIdentifier = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="internetPerformanceInResidenceDescriptorId"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexInternetPerformanceInResidenceDescriptor&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexInternetPerformanceInResidenceDescriptor>>> GetInternetPerformanceInResidenceDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? internetPerformanceInResidenceDescriptorId = null, string snapshotIdentifier = null);
        /// <remarks>
        /// A unique alphanumeric code assigned to a internetPerformanceInResidenceDescriptor.
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of RalvoBexInternetPerformanceInResidenceDescriptor</returns>
        System.Threading.Tasks.Task<RalvoBexInternetPerformanceInResidenceDescriptor> GetInternetPerformanceInResidenceDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <remarks>
        /// A unique alphanumeric code assigned to a internetPerformanceInResidenceDescriptor.
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexInternetPerformanceInResidenceDescriptor)</returns>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexInternetPerformanceInResidenceDescriptor>> GetInternetPerformanceInResidenceDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <remarks>
        /// Indicates identifying values that have been changed as a result of a modification to a resource in the Requested changes endpoint.
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexInternetPerformanceInResidenceDescriptorKeyChange&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexInternetPerformanceInResidenceDescriptorKeyChange>> KeyChangesInternetPerformanceInResidenceDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <remarks>
        /// Indicates identifying values that have been changed as a result of a modification to a resource in the Requested changes endpoint.
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexInternetPerformanceInResidenceDescriptorKeyChange&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexInternetPerformanceInResidenceDescriptorKeyChange>>> KeyChangesInternetPerformanceInResidenceDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PostInternetPerformanceInResidenceDescriptorAsync (RalvoBexInternetPerformanceInResidenceDescriptor internetPerformanceInResidenceDescriptor);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PostInternetPerformanceInResidenceDescriptorAsyncWithHttpInfo (RalvoBexInternetPerformanceInResidenceDescriptor internetPerformanceInResidenceDescriptor);
        /// <remarks>
        /// A unique alphanumeric code assigned to a internetPerformanceInResidenceDescriptor.
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PutInternetPerformanceInResidenceDescriptorAsync (string id, RalvoBexInternetPerformanceInResidenceDescriptor internetPerformanceInResidenceDescriptor, string ifMatch = null);

        /// <remarks>
        /// A unique alphanumeric code assigned to a internetPerformanceInResidenceDescriptor.
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutInternetPerformanceInResidenceDescriptorAsyncWithHttpInfo (string id, RalvoBexInternetPerformanceInResidenceDescriptor internetPerformanceInResidenceDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
