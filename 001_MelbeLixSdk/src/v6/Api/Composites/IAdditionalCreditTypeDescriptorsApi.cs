using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RestSharp;
using MelbeLix.Sdk.Client;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    public interface IAdditionalCreditTypeDescriptorsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        void DeleteAdditionalCreditTypeDescriptorById(string id, string ifMatch = null);

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> DeleteAdditionalCreditTypeDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Retrieves deleted resources based on change version.  The ChangeVersion is a monotonically increasing integer.  The。
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>List&lt;TrackedChangesedFiAdditionalCreditTypeDescriptorDelete&gt;</returns>
        List<Models.Composites.TrackedChangesRalvoBexAdditionalCreditTypeDescriptorDelete> DeletesAdditionalCreditTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves deleted resources based on change version.  The ChangeVersion is a monotonically increasing integer.  The。
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of List&lt;TrackedChangesedFiAdditionalCreditTypeDescriptorDelete&gt;</returns>
        ApiResponse<List<Models.Composites.TrackedChangesRalvoBexAdditionalCreditTypeDescriptorDelete>> DeletesAdditionalCreditTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).  This GET operation retrieves a resource。
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>List&lt;RalvoBexAdditionalCreditTypeDescriptor&gt;</returns>
        List<Models.Composites.RalvoBexAdditionalCreditTypeDescriptor> GetAdditionalCreditTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? additionalCreditTypeDescriptorId = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).  This GET operation retrieves a resource。
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of List&lt;RalvoBexAdditionalCreditTypeDescriptor&gt;</returns>
        ApiResponse<List<Models.Composites.RalvoBexAdditionalCreditTypeDescriptor>> GetAdditionalCreditTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? additionalCreditTypeDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the &quot;Get By Id&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <returns>RalvoBexAdditionalCreditTypeDescriptor</returns>
        Models.Composites.RalvoBexAdditionalCreditTypeDescriptor GetAdditionalCreditTypeDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the &quot;Get By Id&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <returns>ApiResponse of RalvoBexAdditionalCreditTypeDescriptor</returns>
        ApiResponse<Models.Composites.RalvoBexAdditionalCreditTypeDescriptor> GetAdditionalCreditTypeDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves key value change version for the resource.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>List&lt;TrackedChangesedFiAdditionalCreditTypeDescriptorKeyChange&gt;</returns>
        List<Models.Composites.TrackedChangesRalvoBexAdditionalCreditTypeDescriptorKeyChange> KeyChangesAdditionalCreditTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves key value change version for the resource.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of List&lt;TrackedChangesedFiAdditionalCreditTypeDescriptorKeyChange&gt;</returns>
        ApiResponse<List<Models.Composites.TrackedChangesRalvoBexAdditionalCreditTypeDescriptorKeyChange>> KeyChangesAdditionalCreditTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.  The natural key&#39;s are the 。
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="additionalCreditTypeDescriptor"></param>
        void PostAdditionalCreditTypeDescriptor(Models.Composites.RalvoBexAdditionalCreditTypeDescriptor additionalCreditTypeDescriptor);

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.  The natural key&#39;s are the 。
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="additionalCreditTypeDescriptor"></param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PostAdditionalCreditTypeDescriptorWithHttpInfo(Models.Composites.RalvoBexAdditionalCreditTypeDescriptor additionalCreditTypeDescriptor);
        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="additionalCreditTypeDescriptor"></param>
        void PutAdditionalCreditTypeDescriptor(string id, Models.Composites.RalvoBexAdditionalCreditTypeDescriptor additionalCreditTypeDescriptor, string ifMatch = null);

        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="additionalCreditTypeDescriptor"></param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PutAdditionalCreditTypeDescriptorWithHttpInfo(string id, Models.Composites.RalvoBexAdditionalCreditTypeDescriptor additionalCreditTypeDescriptor, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task DeleteAdditionalCreditTypeDescriptorByIdAsync(string id, string ifMatch = null);

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteAdditionalCreditTypeDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Retrieves deleted resources based on change version.  The ChangeVersion is a monotonically increasing integer.  The。
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of List&lt;TrackedChangesedFiAdditionalCreditTypeDescriptorDelete&gt;</returns>
        System.Threading.Tasks.Task<List<Models.Composites.TrackedChangesRalvoBexAdditionalCreditTypeDescriptorDelete>> DeletesAdditionalCreditTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves deleted resources based on change version.  The ChangeVersion is a monotonically increasing integer.  The。
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesedFiAdditionalCreditTypeDescriptorDelete&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<Models.Composites.TrackedChangesRalvoBexAdditionalCreditTypeDescriptorDelete>>> DeletesAdditionalCreditTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).  This GET operation retrieves a resource。
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of List&lt;RalvoBexAdditionalCreditTypeDescriptor&gt;</returns>
        System.Threading.Tasks.Task<List<Models.Composites.RalvoBexAdditionalCreditTypeDescriptor>> GetAdditionalCreditTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? additionalCreditTypeDescriptorId = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).  This GET operation retrieves a resource。
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexAdditionalCreditTypeDescriptor&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<Models.Composites.RalvoBexAdditionalCreditTypeDescriptor>>> GetAdditionalCreditTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? additionalCreditTypeDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the &quot;Get By Id&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <returns>Task of RalvoBexAdditionalCreditTypeDescriptor</returns>
        System.Threading.Tasks.Task<Models.Composites.RalvoBexAdditionalCreditTypeDescriptor> GetAdditionalCreditTypeDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the &quot;Get By Id&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <returns>Task of ApiResponse (RalvoBexAdditionalCreditTypeDescriptor)</returns>
        System.Threading.Tasks.Task<ApiResponse<Models.Composites.RalvoBexAdditionalCreditTypeDescriptor>> GetAdditionalCreditTypeDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves key value change version for the resource.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of List&lt;TrackedChangesedFiAdditionalCreditTypeDescriptorKeyChange&gt;</returns>
        System.Threading.Tasks.Task<List<Models.Composites.TrackedChangesRalvoBexAdditionalCreditTypeDescriptorKeyChange>> KeyChangesAdditionalCreditTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves key value change version for the resource.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesedFiAdditionalCreditTypeDescriptorKeyChange&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<Models.Composites.TrackedChangesRalvoBexAdditionalCreditTypeDescriptorKeyChange>>> KeyChangesAdditionalCreditTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.  The natural key&#39;s are the 。
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="additionalCreditTypeDescriptor"></param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PostAdditionalCreditTypeDescriptorAsync(Models.Composites.RalvoBexAdditionalCreditTypeDescriptor additionalCreditTypeDescriptor);

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.  The natural key&#39;s are the 。
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="additionalCreditTypeDescriptor"></param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PostAdditionalCreditTypeDescriptorAsyncWithHttpInfo(Models.Composites.RalvoBexAdditionalCreditTypeDescriptor additionalCreditTypeDescriptor);
        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="additionalCreditTypeDescriptor"></param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PutAdditionalCreditTypeDescriptorAsync(string id, Models.Composites.RalvoBexAdditionalCreditTypeDescriptor additionalCreditTypeDescriptor, string ifMatch = null);

        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="additionalCreditTypeDescriptor"></param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutAdditionalCreditTypeDescriptorAsyncWithHttpInfo(string id, Models.Composites.RalvoBexAdditionalCreditTypeDescriptor additionalCreditTypeDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
