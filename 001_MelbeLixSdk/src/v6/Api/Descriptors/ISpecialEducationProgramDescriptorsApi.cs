using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Descriptors;
using Not = MelbeLix.Sdk.v6.Models.Descriptors;

namespace MelbeLix.Sdk.v6.Api.Descriptors {
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface ISpecialEducationProgramDescriptorsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch"> (optional)</param>
        void DeleteSpecialEducationProgramDescriptorById (string id, string ifMatch = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> DeleteSpecialEducationProgramDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>List<TrackedChangesNeSpecialEducationProgramDescriptorDelete></returns>
        List<Not.TrackedChangesNeSpecialEducationProgramDescriptorDelete> DeletesSpecialEducationProgramDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesNeSpecialEducationProgramDescriptorDelete&gt;</returns>
        ApiResponse<List<Not.TrackedChangesNeSpecialEducationProgramDescriptorDelete>> DeletesSpecialEducationProgramDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <remarks>
        /// This GET operation provides access to resources using the &quot;Get&quot; search pattern. The values of any properties of the resource that are specified will be used to return all matching results (with paging).    The search values for properties that are strings are &quot;starts with&quot; searches. The search values for all other datatypes are exact searches.    See the RalvoBex ODS API Technical Documentation for more detailed information about the &quot;Get&quot; search capability.
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="specialEducationProgramDescriptorId"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>List<NeSpecialEducationProgramDescriptor></returns>
        List<Not.NeSpecialEducationProgramDescriptor> GetSpecialEducationProgramDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? specialEducationProgramDescriptorId = null, string snapshotIdentifier = null);

        /// <remarks>
        /// This GET operation provides access to resources using the &quot;Get&quot; search pattern. The values of any properties of the resource that are specified will be used to return all matching results (with paging).    The search values for properties that are strings are &quot;starts with&quot; searches. The search values for all other datatypes are exact searches.    See the RalvoBex ODS API Technical Documentation for more detailed information about the &quot;Get&quot; search capability.
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="specialEducationProgramDescriptorId"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>ApiResponse of List&lt;NeSpecialEducationProgramDescriptor&gt;</returns>
        ApiResponse<List<Not.NeSpecialEducationProgramDescriptor>> GetSpecialEducationProgramDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? specialEducationProgramDescriptorId = null, string snapshotIdentifier = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>NeSpecialEducationProgramDescriptor</returns>
        Not.NeSpecialEducationProgramDescriptor GetSpecialEducationProgramDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>ApiResponse of NeSpecialEducationProgramDescriptor</returns>
        ApiResponse<Not.NeSpecialEducationProgramDescriptor> GetSpecialEducationProgramDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>List<TrackedChangesNeSpecialEducationProgramDescriptorKeyChange></returns>
        List<Not.TrackedChangesNeSpecialEducationProgramDescriptorKeyChange> KeyChangesSpecialEducationProgramDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesNeSpecialEducationProgramDescriptorKeyChange&gt;</returns>
        ApiResponse<List<Not.TrackedChangesNeSpecialEducationProgramDescriptorKeyChange>> KeyChangesSpecialEducationProgramDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        void PostSpecialEducationProgramDescriptor (Not.NeSpecialEducationProgramDescriptor specialEducationProgramDescriptor);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PostSpecialEducationProgramDescriptorWithHttpInfo (Not.NeSpecialEducationProgramDescriptor specialEducationProgramDescriptor);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch"> (optional)</param>
        void PutSpecialEducationProgramDescriptor (string id, Not.NeSpecialEducationProgramDescriptor specialEducationProgramDescriptor, string ifMatch = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PutSpecialEducationProgramDescriptorWithHttpInfo (string id, Not.NeSpecialEducationProgramDescriptor specialEducationProgramDescriptor, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task DeleteSpecialEducationProgramDescriptorByIdAsync (string id, string ifMatch = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteSpecialEducationProgramDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of List<TrackedChangesNeSpecialEducationProgramDescriptorDelete></returns>
        System.Threading.Tasks.Task<List<Not.TrackedChangesNeSpecialEducationProgramDescriptorDelete>> DeletesSpecialEducationProgramDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesNeSpecialEducationProgramDescriptorDelete&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<Not.TrackedChangesNeSpecialEducationProgramDescriptorDelete>>> DeletesSpecialEducationProgramDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <remarks>
        /// This GET operation provides access to resources using the &quot;Get&quot; search pattern. The values of any properties of the resource that are specified will be used to return all matching results (with paging).    The search values for properties that are strings are &quot;starts with&quot; searches. The search values for all other datatypes are exact searches.    See the RalvoBex ODS API Technical Documentation for more detailed information about the &quot;Get&quot; search capability.
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="specialEducationProgramDescriptorId"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of List<NeSpecialEducationProgramDescriptor></returns>
        System.Threading.Tasks.Task<List<Not.NeSpecialEducationProgramDescriptor>> GetSpecialEducationProgramDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? specialEducationProgramDescriptorId = null, string snapshotIdentifier = null);

        /// <remarks>
        /// This GET operation provides access to resources using the &quot;Get&quot; search pattern. The values of any properties of the resource that are specified will be used to return all matching results (with paging).    The search values for properties that are strings are &quot;starts with&quot; searches. The search values for all other datatypes are exact searches.    See the RalvoBex ODS API Technical Documentation for more detailed information about the &quot;Get&quot; search capability.
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="specialEducationProgramDescriptorId"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;NeSpecialEducationProgramDescriptor&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<Not.NeSpecialEducationProgramDescriptor>>> GetSpecialEducationProgramDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? specialEducationProgramDescriptorId = null, string snapshotIdentifier = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of NeSpecialEducationProgramDescriptor</returns>
        System.Threading.Tasks.Task<Not.NeSpecialEducationProgramDescriptor> GetSpecialEducationProgramDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of ApiResponse (NeSpecialEducationProgramDescriptor)</returns>
        System.Threading.Tasks.Task<ApiResponse<Not.NeSpecialEducationProgramDescriptor>> GetSpecialEducationProgramDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of List<TrackedChangesNeSpecialEducationProgramDescriptorKeyChange></returns>
        System.Threading.Tasks.Task<List<Not.TrackedChangesNeSpecialEducationProgramDescriptorKeyChange>> KeyChangesSpecialEducationProgramDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesNeSpecialEducationProgramDescriptorKeyChange&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<Not.TrackedChangesNeSpecialEducationProgramDescriptorKeyChange>>> KeyChangesSpecialEducationProgramDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PostSpecialEducationProgramDescriptorAsync (Not.NeSpecialEducationProgramDescriptor specialEducationProgramDescriptor);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PostSpecialEducationProgramDescriptorAsyncWithHttpInfo (Not.NeSpecialEducationProgramDescriptor specialEducationProgramDescriptor);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PutSpecialEducationProgramDescriptorAsync (string id, Not.NeSpecialEducationProgramDescriptor specialEducationProgramDescriptor, string ifMatch = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutSpecialEducationProgramDescriptorAsyncWithHttpInfo (string id, Not.NeSpecialEducationProgramDescriptor specialEducationProgramDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
