using System;
using System.Collections.Generic;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Descriptors;

namespace MelbeLix.Sdk.v6.Api.Descriptors
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IInternetAccessTypeInResidenceDescriptorsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <remarks>
        /// A unique alphanumeric code assigned to a internetAccessTypeInResidenceDescriptor.
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch"> (optional)</param>
        void DeleteInternetAccessTypeInResidenceDescriptorById (string id, string ifMatch = null);

        /// <remarks>
        /// A unique alphanumeric code assigned to a internetAccessTypeInResidenceDescriptor.
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> DeleteInternetAccessTypeInResidenceDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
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
        /// <returns>List&lt;TrackedChangesRalvoBexInternetAccessTypeInResidenceDescriptorDelete&gt;</returns>
        List<TrackedChangesRalvoBexInternetAccessTypeInResidenceDescriptorDelete> DeletesInternetAccessTypeInResidenceDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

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
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexInternetAccessTypeInResidenceDescriptorDelete&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexInternetAccessTypeInResidenceDescriptorDelete>> DeletesInternetAccessTypeInResidenceDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="internetAccessTypeInResidenceDescriptorId"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>List&lt;RalvoBexInternetAccessTypeInResidenceDescriptor&gt;</returns>
        List<RalvoBexInternetAccessTypeInResidenceDescriptor> GetInternetAccessTypeInResidenceDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? internetAccessTypeInResidenceDescriptorId = null, string snapshotIdentifier = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="internetAccessTypeInResidenceDescriptorId"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexInternetAccessTypeInResidenceDescriptor&gt;</returns>
        ApiResponse<List<RalvoBexInternetAccessTypeInResidenceDescriptor>> GetInternetAccessTypeInResidenceDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? internetAccessTypeInResidenceDescriptorId = null, string snapshotIdentifier = null);
        /// <remarks>
        /// A unique alphanumeric code assigned to a internetAccessTypeInResidenceDescriptor.
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>RalvoBexInternetAccessTypeInResidenceDescriptor</returns>
        RalvoBexInternetAccessTypeInResidenceDescriptor GetInternetAccessTypeInResidenceDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <remarks>
        /// A unique alphanumeric code assigned to a internetAccessTypeInResidenceDescriptor.
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>ApiResponse of RalvoBexInternetAccessTypeInResidenceDescriptor</returns>
        ApiResponse<RalvoBexInternetAccessTypeInResidenceDescriptor> GetInternetAccessTypeInResidenceDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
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
        /// <returns>List&lt;TrackedChangesRalvoBexInternetAccessTypeInResidenceDescriptorKeyChange&gt;</returns>
        List<TrackedChangesRalvoBexInternetAccessTypeInResidenceDescriptorKeyChange> KeyChangesInternetAccessTypeInResidenceDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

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
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexInternetAccessTypeInResidenceDescriptorKeyChange&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexInternetAccessTypeInResidenceDescriptorKeyChange>> KeyChangesInternetAccessTypeInResidenceDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        void PostInternetAccessTypeInResidenceDescriptor (RalvoBexInternetAccessTypeInResidenceDescriptor internetAccessTypeInResidenceDescriptor);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PostInternetAccessTypeInResidenceDescriptorWithHttpInfo (RalvoBexInternetAccessTypeInResidenceDescriptor internetAccessTypeInResidenceDescriptor);
        /// <remarks>
        /// A unique alphanumeric code assigned to a internetAccessTypeInResidenceDescriptor.
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch"> (optional)</param>
        void PutInternetAccessTypeInResidenceDescriptor (string id, RalvoBexInternetAccessTypeInResidenceDescriptor internetAccessTypeInResidenceDescriptor, string ifMatch = null);

        /// <remarks>
        /// A unique alphanumeric code assigned to a internetAccessTypeInResidenceDescriptor.
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PutInternetAccessTypeInResidenceDescriptorWithHttpInfo (string id, RalvoBexInternetAccessTypeInResidenceDescriptor internetAccessTypeInResidenceDescriptor, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <remarks>
        /// A unique alphanumeric code assigned to a internetAccessTypeInResidenceDescriptor.
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task DeleteInternetAccessTypeInResidenceDescriptorByIdAsync (string id, string ifMatch = null);

        /// <remarks>
        /// A unique alphanumeric code assigned to a internetAccessTypeInResidenceDescriptor.
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteInternetAccessTypeInResidenceDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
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
        /// <returns>Task of List&lt;TrackedChangesRalvoBexInternetAccessTypeInResidenceDescriptorDelete&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexInternetAccessTypeInResidenceDescriptorDelete>> DeletesInternetAccessTypeInResidenceDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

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
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexInternetAccessTypeInResidenceDescriptorDelete&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexInternetAccessTypeInResidenceDescriptorDelete>>> DeletesInternetAccessTypeInResidenceDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="internetAccessTypeInResidenceDescriptorId"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of List&lt;RalvoBexInternetAccessTypeInResidenceDescriptor&gt;</returns>
        System.Threading.Tasks.Task<List<RalvoBexInternetAccessTypeInResidenceDescriptor>> GetInternetAccessTypeInResidenceDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? internetAccessTypeInResidenceDescriptorId = null, string snapshotIdentifier = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="internetAccessTypeInResidenceDescriptorId"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexInternetAccessTypeInResidenceDescriptor&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexInternetAccessTypeInResidenceDescriptor>>> GetInternetAccessTypeInResidenceDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? internetAccessTypeInResidenceDescriptorId = null, string snapshotIdentifier = null);
        /// <remarks>
        /// A unique alphanumeric code assigned to a internetAccessTypeInResidenceDescriptor.
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of RalvoBexInternetAccessTypeInResidenceDescriptor</returns>
        System.Threading.Tasks.Task<RalvoBexInternetAccessTypeInResidenceDescriptor> GetInternetAccessTypeInResidenceDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <remarks>
        /// A unique alphanumeric code assigned to a internetAccessTypeInResidenceDescriptor.
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexInternetAccessTypeInResidenceDescriptor)</returns>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexInternetAccessTypeInResidenceDescriptor>> GetInternetAccessTypeInResidenceDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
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
        /// <returns>Task of List&lt;TrackedChangesRalvoBexInternetAccessTypeInResidenceDescriptorKeyChange&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexInternetAccessTypeInResidenceDescriptorKeyChange>> KeyChangesInternetAccessTypeInResidenceDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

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
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexInternetAccessTypeInResidenceDescriptorKeyChange&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexInternetAccessTypeInResidenceDescriptorKeyChange>>> KeyChangesInternetAccessTypeInResidenceDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PostInternetAccessTypeInResidenceDescriptorAsync (RalvoBexInternetAccessTypeInResidenceDescriptor internetAccessTypeInResidenceDescriptor);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PostInternetAccessTypeInResidenceDescriptorAsyncWithHttpInfo (RalvoBexInternetAccessTypeInResidenceDescriptor internetAccessTypeInResidenceDescriptor);
        /// <remarks>
        /// A unique alphanumeric code assigned to a internetAccessTypeInResidenceDescriptor.
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PutInternetAccessTypeInResidenceDescriptorAsync (string id, RalvoBexInternetAccessTypeInResidenceDescriptor internetAccessTypeInResidenceDescriptor, string ifMatch = null);

        /// <remarks>
        /// A unique alphanumeric code assigned to a internetAccessTypeInResidenceDescriptor.
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutInternetAccessTypeInResidenceDescriptorAsyncWithHttpInfo (string id, RalvoBexInternetAccessTypeInResidenceDescriptor internetAccessTypeInResidenceDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
