using System;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Descriptors;

namespace MelbeLix.Sdk.v6.Api.Descriptors
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IExitWithdrawTypeDescriptorsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch">Performs conditional updates with optimistic locking using ETags. (optional)</param>
        void DeleteExitWithdrawTypeDescriptorById(string id, string ifMatch = null);

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch">Performs conditional updates with optimistic locking using ETags. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> DeleteExitWithdrawTypeDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Retrieves deleted resources based on change version.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier"></param>
        /// <returns>List&lt;TrackedChangesRalvoBexExitWithdrawTypeDescriptorDelete&gt;</returns>
        System.Collections.Generic.List<TrackedChangesRalvoBexExitWithdrawTypeDescriptorDelete> DeletesExitWithdrawTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves deleted resources based on change version.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier"></param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexExitWithdrawTypeDescriptorDelete&gt;</returns>
        ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexExitWithdrawTypeDescriptorDelete>> DeletesExitWithdrawTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="exitWithdrawTypeDescriptorId"> (optional)</param>
        /// <param name="snapshotIdentifier"></param>
        /// <returns>List&lt;RalvoBexExitWithdrawTypeDescriptor&gt;</returns>
        System.Collections.Generic.List<RalvoBexExitWithdrawTypeDescriptor> GetExitWithdrawTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? exitWithdrawTypeDescriptorId = null, string snapshotIdentifier = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="exitWithdrawTypeDescriptorId"> (optional)</param>
        /// <param name="snapshotIdentifier"></param>
        /// <returns>ApiResponse of List&lt;RalvoBexExitWithdrawTypeDescriptor&gt;</returns>
        ApiResponse<System.Collections.Generic.List<RalvoBexExitWithdrawTypeDescriptor>> GetExitWithdrawTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? exitWithdrawTypeDescriptorId = null, string snapshotIdentifier = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier"></param>
        /// <returns>RalvoBexExitWithdrawTypeDescriptor</returns>
        RalvoBexExitWithdrawTypeDescriptor GetExitWithdrawTypeDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier"></param>
        /// <returns>ApiResponse of RalvoBexExitWithdrawTypeDescriptor</returns>
        ApiResponse<RalvoBexExitWithdrawTypeDescriptor> GetExitWithdrawTypeDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves key changed resources based on change version.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier"></param>
        /// <returns>List&lt;TrackedChangesRalvoBexExitWithdrawTypeDescriptorKeyChange&gt;</returns>
        System.Collections.Generic.List<TrackedChangesRalvoBexExitWithdrawTypeDescriptorKeyChange> KeyChangesExitWithdrawTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves key changed resources based on change version.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier"></param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexExitWithdrawTypeDescriptorKeyChange&gt;</returns>
        ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexExitWithdrawTypeDescriptorKeyChange>> KeyChangesExitWithdrawTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="exitWithdrawTypeDescriptor"></param>
        void PostExitWithdrawTypeDescriptor(RalvoBexExitWithdrawTypeDescriptor exitWithdrawTypeDescriptor);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="exitWithdrawTypeDescriptor"></param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> PostExitWithdrawTypeDescriptorWithHttpInfo(RalvoBexExitWithdrawTypeDescriptor exitWithdrawTypeDescriptor);
        /// <summary>
        /// Updates an existing resource using the resource id and representation supplied.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="exitWithdrawTypeDescriptor"></param>
        /// <param name="ifMatch">Performs conditional updates with optimistic locking using ETags. (optional)</param>
        void PutExitWithdrawTypeDescriptor(string id, RalvoBexExitWithdrawTypeDescriptor exitWithdrawTypeDescriptor, string ifMatch = null);

        /// <summary>
        /// Updates an existing resource using the resource id and representation supplied.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="exitWithdrawTypeDescriptor"></param>
        /// <param name="ifMatch">Performs conditional updates with optimistic locking using ETags. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> PutExitWithdrawTypeDescriptorWithHttpInfo(string id, RalvoBexExitWithdrawTypeDescriptor exitWithdrawTypeDescriptor, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch">Performs conditional updates with optimistic locking using ETags. (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task DeleteExitWithdrawTypeDescriptorByIdAsync(string id, string ifMatch = null);

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch">Performs conditional updates with optimistic locking using ETags. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteExitWithdrawTypeDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Retrieves deleted resources based on change version.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier"></param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexExitWithdrawTypeDescriptorDelete&gt;</returns>
        System.Threading.Tasks.Task<System.Collections.Generic.List<TrackedChangesRalvoBexExitWithdrawTypeDescriptorDelete>> DeletesExitWithdrawTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves deleted resources based on change version.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier"></param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexExitWithdrawTypeDescriptorDelete&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexExitWithdrawTypeDescriptorDelete>>> DeletesExitWithdrawTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="exitWithdrawTypeDescriptorId"> (optional)</param>
        /// <param name="snapshotIdentifier"></param>
        /// <returns>Task of List&lt;RalvoBexExitWithdrawTypeDescriptor&gt;</returns>
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBexExitWithdrawTypeDescriptor>> GetExitWithdrawTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? exitWithdrawTypeDescriptorId = null, string snapshotIdentifier = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="exitWithdrawTypeDescriptorId"> (optional)</param>
        /// <param name="snapshotIdentifier"></param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexExitWithdrawTypeDescriptor&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<RalvoBexExitWithdrawTypeDescriptor>>> GetExitWithdrawTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? exitWithdrawTypeDescriptorId = null, string snapshotIdentifier = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier"></param>
        /// <returns>Task of RalvoBexExitWithdrawTypeDescriptor</returns>
        System.Threading.Tasks.Task<RalvoBexExitWithdrawTypeDescriptor> GetExitWithdrawTypeDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier"></param>
        /// <returns>Task of ApiResponse (RalvoBexExitWithdrawTypeDescriptor)</returns>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexExitWithdrawTypeDescriptor>> GetExitWithdrawTypeDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves key changed resources based on change version.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier"></param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexExitWithdrawTypeDescriptorKeyChange&gt;</returns>
        System.Threading.Tasks.Task<System.Collections.Generic.List<TrackedChangesRalvoBexExitWithdrawTypeDescriptorKeyChange>> KeyChangesExitWithdrawTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves key changed resources based on change version.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier"></param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexExitWithdrawTypeDescriptorKeyChange&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexExitWithdrawTypeDescriptorKeyChange>>> KeyChangesExitWithdrawTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="exitWithdrawTypeDescriptor"></param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PostExitWithdrawTypeDescriptorAsync(RalvoBexExitWithdrawTypeDescriptor exitWithdrawTypeDescriptor);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="exitWithdrawTypeDescriptor"></param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PostExitWithdrawTypeDescriptorAsyncWithHttpInfo(RalvoBexExitWithdrawTypeDescriptor exitWithdrawTypeDescriptor);
        /// <summary>
        /// Updates an existing resource using the resource id and representation supplied.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="exitWithdrawTypeDescriptor"></param>
        /// <param name="ifMatch">Performs conditional updates with optimistic locking using ETags. (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PutExitWithdrawTypeDescriptorAsync(string id, RalvoBexExitWithdrawTypeDescriptor exitWithdrawTypeDescriptor, string ifMatch = null);

        /// <summary>
        /// Updates an existing resource using the resource id and representation supplied.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="exitWithdrawTypeDescriptor"></param>
        /// <param name="ifMatch">Performs conditional updates with optimistic locking using ETags. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutExitWithdrawTypeDescriptorAsyncWithHttpInfo(string id, RalvoBexExitWithdrawTypeDescriptor exitWithdrawTypeDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
