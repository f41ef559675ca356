using System;
using System.Collections.Generic;
using MelbeLix.Sdk.v6.Models.Composites;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IPopulationServedDescriptorsApi : MelbeLix.Sdk.Client.IApiAccessor
    {
        #region Synchronous Operations
        /// <remarks>
        /// throws ApiException if fails to make API call
        /// </remarks>
        /// <param name="id">A value representing the resource's unique id.</param>
        /// <param name="ifMatch">The client-provided ETag for conditional updates property (optional)</param>
        void DeletePopulationServedDescriptorById (string id, string ifMatch = null);

        /// <remarks>
        /// throws ApiException if fails to make API call
        /// </remarks>
        /// <param name="id">A value representing the resource's unique id.</param>
        /// <param name="ifMatch">The client-provided ETag for conditional updates property (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        MelbeLix.Sdk.Client.ApiResponse<Object> DeletePopulationServedDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <remarks>
        /// throws ApiException if fails to make API call
        /// </remarks>
        /// <param name="totalCount">Indicates if result should include a total result count.</param>
        List<TrackedChangesRalvoBexPopulationServedDescriptorDelete> DeletesPopulationServedDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <remarks>
        /// throws ApiException if fails to make API call
        /// </remarks>
        /// <param name="totalCount">Indicates if result should include a total result count.</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexPopulationServedDescriptorDelete&gt;</returns>
        MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexPopulationServedDescriptorDelete>> DeletesPopulationServedDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <remarks>
        /// throws ApiException if fails to make API call
        /// </remarks>
        /// <param name="totalCount">Indicates if result should include a total result count.</param>
        List<RalvoBexPopulationServedDescriptor> GetPopulationServedDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? populationServedDescriptorId = null, string snapshotIdentifier = null);

        /// <remarks>
        /// throws ApiException if fails to make API call
        /// </remarks>
        /// <param name="totalCount">Indicates if result should include a total result count.</param>
        /// <returns>ApiResponse of List&lt;RalvoBexPopulationServedDescriptor&gt;</returns>
        MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexPopulationServedDescriptor>> GetPopulationServedDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? populationServedDescriptorId = null, string snapshotIdentifier = null);
        /// <remarks>
        /// throws ApiException if fails to make API call
        /// </remarks>
        /// <param name="id">A value representing the resource's unique id.</param>
        /// <param name="ifNoneMatch">If-None-Match header (optional)</param>
        RalvoBexPopulationServedDescriptor GetPopulationServedDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <remarks>
        /// throws ApiException if fails to make API call
        /// </remarks>
        /// <param name="id">A value representing the resource's unique id.</param>
        /// <param name="ifNoneMatch">If-None-Match header (optional)</param>
        /// <returns>ApiResponse of RalvoBexPopulationServedDescriptor</returns>
        MelbeLix.Sdk.Client.ApiResponse<RalvoBexPopulationServedDescriptor> GetPopulationServedDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <remarks>
        /// throws ApiException if fails to make API call
        /// </remarks>
        /// <param name="totalCount">Indicates if result should include a total result count.</param>
        List<TrackedChangesRalvoBexPopulationServedDescriptorKeyChange> KeyChangesPopulationServedDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <remarks>
        /// throws ApiException if fails to make API call
        /// </remarks>
        /// <param name="totalCount">Indicates if result should include a total result count.</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexPopulationServedDescriptorKeyChange&gt;</returns>
        MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexPopulationServedDescriptorKeyChange>> KeyChangesPopulationServedDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <remarks>
        /// throws ApiException if fails to make API call
        /// </remarks>
        /// <param name="populationServedDescriptor">The new RalvoBexPopulationServedDescriptor resource. (optional)</param>
        void PostPopulationServedDescriptor (RalvoBexPopulationServedDescriptor populationServedDescriptor);

        /// <remarks>
        /// throws ApiException if fails to make API call
        /// </remarks>
        /// <param name="populationServedDescriptor">The new RalvoBexPopulationServedDescriptor resource. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        MelbeLix.Sdk.Client.ApiResponse<Object> PostPopulationServedDescriptorWithHttpInfo (RalvoBexPopulationServedDescriptor populationServedDescriptor);
        /// <remarks>
        /// throws ApiException if fails to make API call
        /// </remarks>
        /// <param name="id">A value representing the resource's unique id.</param>
        /// <param name="populationServedDescriptor">The updated RalvoBexPopulationServedDescriptor resource. (optional)</param>
        /// <param name="ifMatch">The client-provided ETag for conditional updates property (optional)</param>
        void PutPopulationServedDescriptor (string id, RalvoBexPopulationServedDescriptor populationServedDescriptor, string ifMatch = null);

        /// <remarks>
        /// throws ApiException if fails to make API call
        /// </remarks>
        /// <param name="id">A value representing the resource's unique id.</param>
        /// <param name="populationServedDescriptor">The updated RalvoBexPopulationServedDescriptor resource. (optional)</param>
        /// <param name="ifMatch">The client-provided ETag for conditional updates property (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        MelbeLix.Sdk.Client.ApiResponse<Object> PutPopulationServedDescriptorWithHttpInfo (string id, RalvoBexPopulationServedDescriptor populationServedDescriptor, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <remarks>
        /// throws ApiException if fails to make API call
        /// </remarks>
        /// <param name="id">A value representing the resource's unique id.</param>
        /// <param name="ifMatch">The client-provided ETag for conditional updates property (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task DeletePopulationServedDescriptorByIdAsync (string id, string ifMatch = null);

        /// <remarks>
        /// throws ApiException if fails to make API call
        /// </remarks>
        /// <param name="id">A value representing the resource's unique id.</param>
        /// <param name="ifMatch">The client-provided ETag for conditional updates property (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> DeletePopulationServedDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        /// <remarks>
        /// throws ApiException if fails to make API call
        /// </remarks>
        /// <param name="totalCount">Indicates if result should include a total result count.</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexPopulationServedDescriptorDelete&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexPopulationServedDescriptorDelete>> DeletesPopulationServedDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <remarks>
        /// throws ApiException if fails to make API call
        /// </remarks>
        /// <param name="totalCount">Indicates if result should include a total result count.</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexPopulationServedDescriptorDelete&gt;)</returns>
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexPopulationServedDescriptorDelete>>> DeletesPopulationServedDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <remarks>
        /// throws ApiException if fails to make API call
        /// </remarks>
        /// <param name="totalCount">Indicates if result should include a total result count.</param>
        /// <returns>Task of List&lt;RalvoBexPopulationServedDescriptor&gt;</returns>
        System.Threading.Tasks.Task<List<RalvoBexPopulationServedDescriptor>> GetPopulationServedDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? populationServedDescriptorId = null, string snapshotIdentifier = null);

        /// <remarks>
        /// throws ApiException if fails to make API call
        /// </remarks>
        /// <param name="totalCount">Indicates if result should include a total result count.</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexPopulationServedDescriptor&gt;)</returns>
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexPopulationServedDescriptor>>> GetPopulationServedDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? populationServedDescriptorId = null, string snapshotIdentifier = null);
        /// <remarks>
        /// throws ApiException if fails to make API call
        /// </remarks>
        /// <param name="id">A value representing the resource's unique id.</param>
        /// <param name="ifNoneMatch">If-None-Match header (optional)</param>
        /// <returns>Task of RalvoBexPopulationServedDescriptor</returns>
        System.Threading.Tasks.Task<RalvoBexPopulationServedDescriptor> GetPopulationServedDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <remarks>
        /// throws ApiException if fails to make API call
        /// </remarks>
        /// <param name="id">A value representing the resource's unique id.</param>
        /// <param name="ifNoneMatch">If-None-Match header (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexPopulationServedDescriptor)</returns>
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<RalvoBexPopulationServedDescriptor>> GetPopulationServedDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <remarks>
        /// throws ApiException if fails to make API call
        /// </remarks>
        /// <param name="totalCount">Indicates if result should include a total result count.</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexPopulationServedDescriptorKeyChange&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexPopulationServedDescriptorKeyChange>> KeyChangesPopulationServedDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <remarks>
        /// throws ApiException if fails to make API call
        /// </remarks>
        /// <param name="totalCount">Indicates if result should include a total result count.</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexPopulationServedDescriptorKeyChange&gt;)</returns>
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexPopulationServedDescriptorKeyChange>>> KeyChangesPopulationServedDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <remarks>
        /// throws ApiException if fails to make API call
        /// </remarks>
        /// <param name="populationServedDescriptor">The new RalvoBexPopulationServedDescriptor resource. (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PostPopulationServedDescriptorAsync (RalvoBexPopulationServedDescriptor populationServedDescriptor);

        /// <remarks>
        /// throws ApiException if fails to make API call
        /// </remarks>
        /// <param name="populationServedDescriptor">The new RalvoBexPopulationServedDescriptor resource. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> PostPopulationServedDescriptorAsyncWithHttpInfo (RalvoBexPopulationServedDescriptor populationServedDescriptor);
        /// <remarks>
        /// throws ApiException if fails to make API call
        /// </remarks>
        /// <param name="id">A value representing the resource's unique id.</param>
        /// <param name="populationServedDescriptor">The updated RalvoBexPopulationServedDescriptor resource. (optional)</param>
        /// <param name="ifMatch">The client-provided ETag for conditional updates property (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PutPopulationServedDescriptorAsync (string id, RalvoBexPopulationServedDescriptor populationServedDescriptor, string ifMatch = null);

        /// <remarks>
        /// throws ApiException if fails to make API call
        /// </remarks>
        /// <param name="id">A value representing the resource's unique id.</param>
        /// <param name="populationServedDescriptor">The updated RalvoBexPopulationServedDescriptor resource. (optional)</param>
        /// <param name="ifMatch">The client-provided ETag for conditional updates property (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> PutPopulationServedDescriptorAsyncWithHttpInfo (string id, RalvoBexPopulationServedDescriptor populationServedDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
