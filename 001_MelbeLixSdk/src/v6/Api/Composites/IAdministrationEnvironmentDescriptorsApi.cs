using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RestSharp;
using MelbeLix.Sdk.Client;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    public interface IAdministrationEnvironmentDescriptorsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        void DeleteAdministrationEnvironmentDescriptorById(string id, string ifMatch = null);

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> DeleteAdministrationEnvironmentDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Retrieves deleted resources based on change version.  The ChangeVersion is a monotonically increasing integer.  The。
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>List&lt;TrackedChangesedFiAdministrationEnvironmentDescriptorDelete&gt;</returns>
        List<Models.Composites.TrackedChangesRalvoBexAdministrationEnvironmentDescriptorDelete> DeletesAdministrationEnvironmentDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves deleted resources based on change version.  The ChangeVersion is a monotonically increasing integer.  The。
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of List&lt;TrackedChangesedFiAdministrationEnvironmentDescriptorDelete&gt;</returns>
        ApiResponse<List<Models.Composites.TrackedChangesRalvoBexAdministrationEnvironmentDescriptorDelete>> DeletesAdministrationEnvironmentDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).  This GET operation retrieves a resource。
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>List&lt;RalvoBexAdministrationEnvironmentDescriptor&gt;</returns>
        List<Models.Composites.RalvoBexAdministrationEnvironmentDescriptor> GetAdministrationEnvironmentDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? administrationEnvironmentDescriptorId = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).  This GET operation retrieves a resource。
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of List&lt;RalvoBexAdministrationEnvironmentDescriptor&gt;</returns>
        ApiResponse<List<Models.Composites.RalvoBexAdministrationEnvironmentDescriptor>> GetAdministrationEnvironmentDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? administrationEnvironmentDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the &quot;Get By Id&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <returns>RalvoBexAdministrationEnvironmentDescriptor</returns>
        Models.Composites.RalvoBexAdministrationEnvironmentDescriptor GetAdministrationEnvironmentDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the &quot;Get By Id&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <returns>ApiResponse of RalvoBexAdministrationEnvironmentDescriptor</returns>
        ApiResponse<Models.Composites.RalvoBexAdministrationEnvironmentDescriptor> GetAdministrationEnvironmentDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves key value change version for the resource.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>List&lt;TrackedChangesedFiAdministrationEnvironmentDescriptorKeyChange&gt;</returns>
        List<Models.Composites.TrackedChangesRalvoBexAdministrationEnvironmentDescriptorKeyChange> KeyChangesAdministrationEnvironmentDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves key value change version for the resource.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of List&lt;TrackedChangesedFiAdministrationEnvironmentDescriptorKeyChange&gt;</returns>
        ApiResponse<List<Models.Composites.TrackedChangesRalvoBexAdministrationEnvironmentDescriptorKeyChange>> KeyChangesAdministrationEnvironmentDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.  The natural key&#39;s are the 。
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="administrationEnvironmentDescriptor"></param>
        void PostAdministrationEnvironmentDescriptor(Models.Composites.RalvoBexAdministrationEnvironmentDescriptor administrationEnvironmentDescriptor);

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.  The natural key&#39;s are the 。
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="administrationEnvironmentDescriptor"></param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PostAdministrationEnvironmentDescriptorWithHttpInfo(Models.Composites.RalvoBexAdministrationEnvironmentDescriptor administrationEnvironmentDescriptor);
        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="administrationEnvironmentDescriptor"></param>
        void PutAdministrationEnvironmentDescriptor(string id, Models.Composites.RalvoBexAdministrationEnvironmentDescriptor administrationEnvironmentDescriptor, string ifMatch = null);

        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="administrationEnvironmentDescriptor"></param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PutAdministrationEnvironmentDescriptorWithHttpInfo(string id, Models.Composites.RalvoBexAdministrationEnvironmentDescriptor administrationEnvironmentDescriptor, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task DeleteAdministrationEnvironmentDescriptorByIdAsync(string id, string ifMatch = null);

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteAdministrationEnvironmentDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Retrieves deleted resources based on change version.  The ChangeVersion is a monotonically increasing integer.  The。
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of List&lt;TrackedChangesedFiAdministrationEnvironmentDescriptorDelete&gt;</returns>
        System.Threading.Tasks.Task<List<Models.Composites.TrackedChangesRalvoBexAdministrationEnvironmentDescriptorDelete>> DeletesAdministrationEnvironmentDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves deleted resources based on change version.  The ChangeVersion is a monotonically increasing integer.  The。
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesedFiAdministrationEnvironmentDescriptorDelete&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<Models.Composites.TrackedChangesRalvoBexAdministrationEnvironmentDescriptorDelete>>> DeletesAdministrationEnvironmentDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).  This GET operation retrieves a resource。
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of List&lt;RalvoBexAdministrationEnvironmentDescriptor&gt;</returns>
        System.Threading.Tasks.Task<List<Models.Composites.RalvoBexAdministrationEnvironmentDescriptor>> GetAdministrationEnvironmentDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? administrationEnvironmentDescriptorId = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).  This GET operation retrieves a resource。
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexAdministrationEnvironmentDescriptor&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<Models.Composites.RalvoBexAdministrationEnvironmentDescriptor>>> GetAdministrationEnvironmentDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? administrationEnvironmentDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the &quot;Get By Id&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <returns>Task of RalvoBexAdministrationEnvironmentDescriptor</returns>
        System.Threading.Tasks.Task<Models.Composites.RalvoBexAdministrationEnvironmentDescriptor> GetAdministrationEnvironmentDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the &quot;Get By Id&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <returns>Task of ApiResponse (RalvoBexAdministrationEnvironmentDescriptor)</returns>
        System.Threading.Tasks.Task<ApiResponse<Models.Composites.RalvoBexAdministrationEnvironmentDescriptor>> GetAdministrationEnvironmentDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves key value change version for the resource.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of List&lt;TrackedChangesedFiAdministrationEnvironmentDescriptorKeyChange&gt;</returns>
        System.Threading.Tasks.Task<List<Models.Composites.TrackedChangesRalvoBexAdministrationEnvironmentDescriptorKeyChange>> KeyChangesAdministrationEnvironmentDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves key value change version for the resource.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesedFiAdministrationEnvironmentDescriptorKeyChange&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<Models.Composites.TrackedChangesRalvoBexAdministrationEnvironmentDescriptorKeyChange>>> KeyChangesAdministrationEnvironmentDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.  The natural key&#39;s are the 。
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="administrationEnvironmentDescriptor"></param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PostAdministrationEnvironmentDescriptorAsync(Models.Composites.RalvoBexAdministrationEnvironmentDescriptor administrationEnvironmentDescriptor);

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.  The natural key&#39;s are the 。
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="administrationEnvironmentDescriptor"></param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PostAdministrationEnvironmentDescriptorAsyncWithHttpInfo(Models.Composites.RalvoBexAdministrationEnvironmentDescriptor administrationEnvironmentDescriptor);
        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="administrationEnvironmentDescriptor"></param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PutAdministrationEnvironmentDescriptorAsync(string id, Models.Composites.RalvoBexAdministrationEnvironmentDescriptor administrationEnvironmentDescriptor, string ifMatch = null);

        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="administrationEnvironmentDescriptor"></param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutAdministrationEnvironmentDescriptorAsyncWithHttpInfo(string id, Models.Composites.RalvoBexAdministrationEnvironmentDescriptor administrationEnvironmentDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
