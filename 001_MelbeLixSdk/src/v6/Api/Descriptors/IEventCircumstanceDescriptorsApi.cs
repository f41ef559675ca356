using System;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Descriptors;

namespace MelbeLix.Sdk.v6.Api.Descriptors
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IEventCircumstanceDescriptorsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch">Performs conditional updates with optimistic locking using ETags. (optional)</param>
        void DeleteEventCircumstanceDescriptorById(string id, string ifMatch = null);

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch">Performs conditional updates with optimistic locking using ETags. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> DeleteEventCircumstanceDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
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
        /// <returns>List&lt;TrackedChangesRalvoBexEventCircumstanceDescriptorDelete&gt;</returns>
        System.Collections.Generic.List<TrackedChangesRalvoBexEventCircumstanceDescriptorDelete> DeletesEventCircumstanceDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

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
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexEventCircumstanceDescriptorDelete&gt;</returns>
        ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexEventCircumstanceDescriptorDelete>> DeletesEventCircumstanceDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="eventCircumstanceDescriptorId"> (optional)</param>
        /// <param name="snapshotIdentifier"></param>
        /// <returns>List&lt;RalvoBexEventCircumstanceDescriptor&gt;</returns>
        System.Collections.Generic.List<RalvoBexEventCircumstanceDescriptor> GetEventCircumstanceDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? eventCircumstanceDescriptorId = null, string snapshotIdentifier = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="eventCircumstanceDescriptorId"> (optional)</param>
        /// <param name="snapshotIdentifier"></param>
        /// <returns>ApiResponse of List&lt;RalvoBexEventCircumstanceDescriptor&gt;</returns>
        ApiResponse<System.Collections.Generic.List<RalvoBexEventCircumstanceDescriptor>> GetEventCircumstanceDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? eventCircumstanceDescriptorId = null, string snapshotIdentifier = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier"></param>
        /// <returns>RalvoBexEventCircumstanceDescriptor</returns>
        RalvoBexEventCircumstanceDescriptor GetEventCircumstanceDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier"></param>
        /// <returns>ApiResponse of RalvoBexEventCircumstanceDescriptor</returns>
        ApiResponse<RalvoBexEventCircumstanceDescriptor> GetEventCircumstanceDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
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
        /// <returns>List&lt;TrackedChangesRalvoBexEventCircumstanceDescriptorKeyChange&gt;</returns>
        System.Collections.Generic.List<TrackedChangesRalvoBexEventCircumstanceDescriptorKeyChange> KeyChangesEventCircumstanceDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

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
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexEventCircumstanceDescriptorKeyChange&gt;</returns>
        ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexEventCircumstanceDescriptorKeyChange>> KeyChangesEventCircumstanceDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="eventCircumstanceDescriptor"></param>
        void PostEventCircumstanceDescriptor(RalvoBexEventCircumstanceDescriptor eventCircumstanceDescriptor);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="eventCircumstanceDescriptor"></param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> PostEventCircumstanceDescriptorWithHttpInfo(RalvoBexEventCircumstanceDescriptor eventCircumstanceDescriptor);
        /// <summary>
        /// Updates an existing resource using the resource id and representation supplied.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="eventCircumstanceDescriptor"></param>
        /// <param name="ifMatch">Performs conditional updates with optimistic locking using ETags. (optional)</param>
        void PutEventCircumstanceDescriptor(string id, RalvoBexEventCircumstanceDescriptor eventCircumstanceDescriptor, string ifMatch = null);

        /// <summary>
        /// Updates an existing resource using the resource id and representation supplied.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="eventCircumstanceDescriptor"></param>
        /// <param name="ifMatch">Performs conditional updates with optimistic locking using ETags. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> PutEventCircumstanceDescriptorWithHttpInfo(string id, RalvoBexEventCircumstanceDescriptor eventCircumstanceDescriptor, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch">Performs conditional updates with optimistic locking using ETags. (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task DeleteEventCircumstanceDescriptorByIdAsync(string id, string ifMatch = null);

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch">Performs conditional updates with optimistic locking using ETags. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteEventCircumstanceDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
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
        /// <returns>Task of List&lt;TrackedChangesRalvoBexEventCircumstanceDescriptorDelete&gt;</returns>
        System.Threading.Tasks.Task<System.Collections.Generic.List<TrackedChangesRalvoBexEventCircumstanceDescriptorDelete>> DeletesEventCircumstanceDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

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
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexEventCircumstanceDescriptorDelete&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexEventCircumstanceDescriptorDelete>>> DeletesEventCircumstanceDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="eventCircumstanceDescriptorId"> (optional)</param>
        /// <param name="snapshotIdentifier"></param>
        /// <returns>Task of List&lt;RalvoBexEventCircumstanceDescriptor&gt;</returns>
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBexEventCircumstanceDescriptor>> GetEventCircumstanceDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? eventCircumstanceDescriptorId = null, string snapshotIdentifier = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="eventCircumstanceDescriptorId"> (optional)</param>
        /// <param name="snapshotIdentifier"></param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexEventCircumstanceDescriptor&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<RalvoBexEventCircumstanceDescriptor>>> GetEventCircumstanceDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? eventCircumstanceDescriptorId = null, string snapshotIdentifier = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier"></param>
        /// <returns>Task of RalvoBexEventCircumstanceDescriptor</returns>
        System.Threading.Tasks.Task<RalvoBexEventCircumstanceDescriptor> GetEventCircumstanceDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier"></param>
        /// <returns>Task of ApiResponse (RalvoBexEventCircumstanceDescriptor)</returns>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexEventCircumstanceDescriptor>> GetEventCircumstanceDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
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
        /// <returns>Task of List&lt;TrackedChangesRalvoBexEventCircumstanceDescriptorKeyChange&gt;</returns>
        System.Threading.Tasks.Task<System.Collections.Generic.List<TrackedChangesRalvoBexEventCircumstanceDescriptorKeyChange>> KeyChangesEventCircumstanceDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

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
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexEventCircumstanceDescriptorKeyChange&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexEventCircumstanceDescriptorKeyChange>>> KeyChangesEventCircumstanceDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="eventCircumstanceDescriptor"></param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PostEventCircumstanceDescriptorAsync(RalvoBexEventCircumstanceDescriptor eventCircumstanceDescriptor);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="eventCircumstanceDescriptor"></param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PostEventCircumstanceDescriptorAsyncWithHttpInfo(RalvoBexEventCircumstanceDescriptor eventCircumstanceDescriptor);
        /// <summary>
        /// Updates an existing resource using the resource id and representation supplied.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="eventCircumstanceDescriptor"></param>
        /// <param name="ifMatch">Performs conditional updates with optimistic locking using ETags. (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PutEventCircumstanceDescriptorAsync(string id, RalvoBexEventCircumstanceDescriptor eventCircumstanceDescriptor, string ifMatch = null);

        /// <summary>
        /// Updates an existing resource using the resource id and representation supplied.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="eventCircumstanceDescriptor"></param>
        /// <param name="ifMatch">Performs conditional updates with optimistic locking using ETags. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutEventCircumstanceDescriptorAsyncWithHttpInfo(string id, RalvoBexEventCircumstanceDescriptor eventCircumstanceDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
