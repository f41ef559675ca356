using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RestSharp;
using Polly;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Descriptors;


namespace MelbeLix.Sdk.v6.Api.Descriptors
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IPostSecondaryInstitutionLevelDescriptorsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        void DeletePostSecondaryInstitutionLevelDescriptorById (string id, string ifMatch = null);

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> DeletePostSecondaryInstitutionLevelDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>List&lt;TrackedChangesRalvoBexPostSecondaryInstitutionLevelDescriptorDelete&gt;</returns>
        List<TrackedChangesRalvoBexPostSecondaryInstitutionLevelDescriptorDelete> DeletesPostSecondaryInstitutionLevelDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexPostSecondaryInstitutionLevelDescriptorDelete&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexPostSecondaryInstitutionLevelDescriptorDelete>> DeletesPostSecondaryInstitutionLevelDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>List&lt;RalvoBexPostSecondaryInstitutionLevelDescriptor&gt;</returns>
        List<RalvoBexPostSecondaryInstitutionLevelDescriptor> GetPostSecondaryInstitutionLevelDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? postSecondaryInstitutionLevelDescriptorId = null, string snapshotIdentifier = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of List&lt;RalvoBexPostSecondaryInstitutionLevelDescriptor&gt;</returns>
        ApiResponse<List<RalvoBexPostSecondaryInstitutionLevelDescriptor>> GetPostSecondaryInstitutionLevelDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? postSecondaryInstitutionLevelDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves a specific resource using the resource's identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        RalvoBexPostSecondaryInstitutionLevelDescriptor GetPostSecondaryInstitutionLevelDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of RalvoBexPostSecondaryInstitutionLevelDescriptor</returns>
        ApiResponse<RalvoBexPostSecondaryInstitutionLevelDescriptor> GetPostSecondaryInstitutionLevelDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>List&lt;TrackedChangesRalvoBexPostSecondaryInstitutionLevelDescriptorKeyChange&gt;</returns>
        List<TrackedChangesRalvoBexPostSecondaryInstitutionLevelDescriptorKeyChange> KeyChangesPostSecondaryInstitutionLevelDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexPostSecondaryInstitutionLevelDescriptorKeyChange&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexPostSecondaryInstitutionLevelDescriptorKeyChange>> KeyChangesPostSecondaryInstitutionLevelDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        void PostPostSecondaryInstitutionLevelDescriptor (RalvoBexPostSecondaryInstitutionLevelDescriptor postSecondaryInstitutionLevelDescriptor);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PostPostSecondaryInstitutionLevelDescriptorWithHttpInfo (RalvoBexPostSecondaryInstitutionLevelDescriptor postSecondaryInstitutionLevelDescriptor);
        /// <summary>
        /// Updates or creates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        void PutPostSecondaryInstitutionLevelDescriptor (string id, RalvoBexPostSecondaryInstitutionLevelDescriptor postSecondaryInstitutionLevelDescriptor, string ifMatch = null);

        /// <summary>
        /// Updates or creates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PutPostSecondaryInstitutionLevelDescriptorWithHttpInfo (string id, RalvoBexPostSecondaryInstitutionLevelDescriptor postSecondaryInstitutionLevelDescriptor, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task DeletePostSecondaryInstitutionLevelDescriptorByIdAsync (string id, string ifMatch = null);

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> DeletePostSecondaryInstitutionLevelDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexPostSecondaryInstitutionLevelDescriptorDelete&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexPostSecondaryInstitutionLevelDescriptorDelete>> DeletesPostSecondaryInstitutionLevelDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexPostSecondaryInstitutionLevelDescriptorDelete&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexPostSecondaryInstitutionLevelDescriptorDelete>>> DeletesPostSecondaryInstitutionLevelDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of List&lt;RalvoBexPostSecondaryInstitutionLevelDescriptor&gt;</returns>
        System.Threading.Tasks.Task<List<RalvoBexPostSecondaryInstitutionLevelDescriptor>> GetPostSecondaryInstitutionLevelDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? postSecondaryInstitutionLevelDescriptorId = null, string snapshotIdentifier = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexPostSecondaryInstitutionLevelDescriptor&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexPostSecondaryInstitutionLevelDescriptor>>> GetPostSecondaryInstitutionLevelDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? postSecondaryInstitutionLevelDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of RalvoBexPostSecondaryInstitutionLevelDescriptor</returns>
        System.Threading.Tasks.Task<RalvoBexPostSecondaryInstitutionLevelDescriptor> GetPostSecondaryInstitutionLevelDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of ApiResponse (RalvoBexPostSecondaryInstitutionLevelDescriptor)</returns>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexPostSecondaryInstitutionLevelDescriptor>> GetPostSecondaryInstitutionLevelDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexPostSecondaryInstitutionLevelDescriptorKeyChange&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexPostSecondaryInstitutionLevelDescriptorKeyChange>> KeyChangesPostSecondaryInstitutionLevelDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexPostSecondaryInstitutionLevelDescriptorKeyChange&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexPostSecondaryInstitutionLevelDescriptorKeyChange>>> KeyChangesPostSecondaryInstitutionLevelDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PostPostSecondaryInstitutionLevelDescriptorAsync (RalvoBexPostSecondaryInstitutionLevelDescriptor postSecondaryInstitutionLevelDescriptor);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PostPostSecondaryInstitutionLevelDescriptorAsyncWithHttpInfo (RalvoBexPostSecondaryInstitutionLevelDescriptor postSecondaryInstitutionLevelDescriptor);
        /// <summary>
        /// Updates or creates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PutPostSecondaryInstitutionLevelDescriptorAsync (string id, RalvoBexPostSecondaryInstitutionLevelDescriptor postSecondaryInstitutionLevelDescriptor, string ifMatch = null);

        /// <summary>
        /// Updates or creates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutPostSecondaryInstitutionLevelDescriptorAsyncWithHttpInfo (string id, RalvoBexPostSecondaryInstitutionLevelDescriptor postSecondaryInstitutionLevelDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
