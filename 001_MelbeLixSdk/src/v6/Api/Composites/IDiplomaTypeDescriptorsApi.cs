using System.Collections.Generic;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IDiplomaTypeDescriptorsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        void DeleteDiplomaTypeDescriptorById(string id, string ifMatch = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        ApiResponse<object> DeleteDiplomaTypeDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>List&lt;TrackedChangesRalvoBexDiplomaTypeDescriptorDelete&gt;</returns>
        List<TrackedChangesRalvoBexDiplomaTypeDescriptorDelete> DeletesDiplomaTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexDiplomaTypeDescriptorDelete&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexDiplomaTypeDescriptorDelete>> DeletesDiplomaTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>List&lt;RalvoBexDiplomaTypeDescriptor&gt;</returns>
        List<RalvoBexDiplomaTypeDescriptor> GetDiplomaTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? diplomaTypeDescriptorId = null, string snapshotIdentifier = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of List&lt;RalvoBexDiplomaTypeDescriptor&gt;</returns>
        ApiResponse<List<RalvoBexDiplomaTypeDescriptor>> GetDiplomaTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? diplomaTypeDescriptorId = null, string snapshotIdentifier = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>RalvoBexDiplomaTypeDescriptor</returns>
        RalvoBexDiplomaTypeDescriptor GetDiplomaTypeDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of RalvoBexDiplomaTypeDescriptor</returns>
        ApiResponse<RalvoBexDiplomaTypeDescriptor> GetDiplomaTypeDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>List&lt;TrackedChangesRalvoBexDiplomaTypeDescriptorKeyChange&gt;</returns>
        List<TrackedChangesRalvoBexDiplomaTypeDescriptorKeyChange> KeyChangesDiplomaTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexDiplomaTypeDescriptorKeyChange&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexDiplomaTypeDescriptorKeyChange>> KeyChangesDiplomaTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        void PostDiplomaTypeDescriptor(RalvoBexDiplomaTypeDescriptor diplomaTypeDescriptor);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        ApiResponse<object> PostDiplomaTypeDescriptorWithHttpInfo(RalvoBexDiplomaTypeDescriptor diplomaTypeDescriptor);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        void PutDiplomaTypeDescriptor(string id, RalvoBexDiplomaTypeDescriptor diplomaTypeDescriptor, string ifMatch = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        ApiResponse<object> PutDiplomaTypeDescriptorWithHttpInfo(string id, RalvoBexDiplomaTypeDescriptor diplomaTypeDescriptor, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task</returns>
        System.Threading.Tasks.Task DeleteDiplomaTypeDescriptorByIdAsync(string id, string ifMatch = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteDiplomaTypeDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexDiplomaTypeDescriptorDelete&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexDiplomaTypeDescriptorDelete>> DeletesDiplomaTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexDiplomaTypeDescriptorDelete&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexDiplomaTypeDescriptorDelete>>> DeletesDiplomaTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of List&lt;RalvoBexDiplomaTypeDescriptor&gt;</returns>
        System.Threading.Tasks.Task<List<RalvoBexDiplomaTypeDescriptor>> GetDiplomaTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? diplomaTypeDescriptorId = null, string snapshotIdentifier = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexDiplomaTypeDescriptor&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexDiplomaTypeDescriptor>>> GetDiplomaTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? diplomaTypeDescriptorId = null, string snapshotIdentifier = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of RalvoBexDiplomaTypeDescriptor</returns>
        System.Threading.Tasks.Task<RalvoBexDiplomaTypeDescriptor> GetDiplomaTypeDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of ApiResponse (RalvoBexDiplomaTypeDescriptor)</returns>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexDiplomaTypeDescriptor>> GetDiplomaTypeDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexDiplomaTypeDescriptorKeyChange&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexDiplomaTypeDescriptorKeyChange>> KeyChangesDiplomaTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexDiplomaTypeDescriptorKeyChange&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexDiplomaTypeDescriptorKeyChange>>> KeyChangesDiplomaTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task</returns>
        System.Threading.Tasks.Task PostDiplomaTypeDescriptorAsync(RalvoBexDiplomaTypeDescriptor diplomaTypeDescriptor);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<object>> PostDiplomaTypeDescriptorAsyncWithHttpInfo(RalvoBexDiplomaTypeDescriptor diplomaTypeDescriptor);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task</returns>
        System.Threading.Tasks.Task PutDiplomaTypeDescriptorAsync(string id, RalvoBexDiplomaTypeDescriptor diplomaTypeDescriptor, string ifMatch = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<object>> PutDiplomaTypeDescriptorAsyncWithHttpInfo(string id, RalvoBexDiplomaTypeDescriptor diplomaTypeDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
