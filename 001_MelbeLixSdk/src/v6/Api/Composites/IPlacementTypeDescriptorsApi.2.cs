using System;
using System.Collections.Generic;
using MelbeLix.Sdk.v6.Models.Composites;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IPlacementTypeDescriptorsApi : MelbeLix.Sdk.Client.IApiAccessor
    {
        #region Synchronous Operations
        /// <remarks>
        /// throws ApiException if fails to make API call
        /// </remarks>
        /// <param name="id">A value representing the resource's unique id.</param>
        /// <param name="ifMatch">The client-provided ETag for conditional updates property (optional)</param>
        void DeletePlacementTypeDescriptorById (string id, string ifMatch = null);

        /// <remarks>
        /// throws ApiException if fails to make API call
        /// </remarks>
        /// <param name="id">A value representing the resource's unique id.</param>
        /// <param name="ifMatch">The client-provided ETag for conditional updates property (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        MelbeLix.Sdk.Client.ApiResponse<Object> DeletePlacementTypeDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <remarks>
        /// throws ApiException if fails to make API call
        /// </remarks>
        /// <param name="totalCount">Indicates if result should include a total result count.</param>
        List<TrackedChangesNePlacementTypeDescriptorDelete> DeletesPlacementTypeDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <remarks>
        /// throws ApiException if fails to make API call
        /// </remarks>
        /// <param name="totalCount">Indicates if result should include a total result count.</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesNePlacementTypeDescriptorDelete&gt;</returns>
        MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesNePlacementTypeDescriptorDelete>> DeletesPlacementTypeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <remarks>
        /// throws ApiException if fails to make API call
        /// </remarks>
        /// <param name="totalCount">Indicates if result should include a total result count.</param>
        List<NePlacementTypeDescriptor> GetPlacementTypeDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? placementTypeDescriptorId = null, string snapshotIdentifier = null);

        /// <remarks>
        /// throws ApiException if fails to make API call
        /// </remarks>
        /// <param name="totalCount">Indicates if result should include a total result count.</param>
        /// <returns>ApiResponse of List&lt;NePlacementTypeDescriptor&gt;</returns>
        MelbeLix.Sdk.Client.ApiResponse<List<NePlacementTypeDescriptor>> GetPlacementTypeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? placementTypeDescriptorId = null, string snapshotIdentifier = null);
        /// <remarks>
        /// throws ApiException if fails to make API call
        /// </remarks>
        /// <param name="id">A value representing the resource's unique id.</param>
        /// <param name="ifNoneMatch">If-None-Match header (optional)</param>
        NePlacementTypeDescriptor GetPlacementTypeDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <remarks>
        /// throws ApiException if fails to make API call
        /// </remarks>
        /// <param name="id">A value representing the resource's unique id.</param>
        /// <param name="ifNoneMatch">If-None-Match header (optional)</param>
        /// <returns>ApiResponse of NePlacementTypeDescriptor</returns>
        MelbeLix.Sdk.Client.ApiResponse<NePlacementTypeDescriptor> GetPlacementTypeDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <remarks>
        /// throws ApiException if fails to make API call
        /// </remarks>
        /// <param name="totalCount">Indicates if result should include a total result count.</param>
        List<TrackedChangesNePlacementTypeDescriptorKeyChange> KeyChangesPlacementTypeDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <remarks>
        /// throws ApiException if fails to make API call
        /// </remarks>
        /// <param name="totalCount">Indicates if result should include a total result count.</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesNePlacementTypeDescriptorKeyChange&gt;</returns>
        MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesNePlacementTypeDescriptorKeyChange>> KeyChangesPlacementTypeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <remarks>
        /// throws ApiException if fails to make API call
        /// </remarks>
        /// <param name="placementTypeDescriptor">The new NePlacementTypeDescriptor resource. (optional)</param>
        void PostPlacementTypeDescriptor (NePlacementTypeDescriptor placementTypeDescriptor);

        /// <remarks>
        /// throws ApiException if fails to make API call
        /// </remarks>
        /// <param name="placementTypeDescriptor">The new NePlacementTypeDescriptor resource. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        MelbeLix.Sdk.Client.ApiResponse<Object> PostPlacementTypeDescriptorWithHttpInfo (NePlacementTypeDescriptor placementTypeDescriptor);
        /// <remarks>
        /// throws ApiException if fails to make API call
        /// </remarks>
        /// <param name="id">A value representing the resource's unique id.</param>
        /// <param name="placementTypeDescriptor">The updated NePlacementTypeDescriptor resource. (optional)</param>
        /// <param name="ifMatch">The client-provided ETag for conditional updates property (optional)</param>
        void PutPlacementTypeDescriptor (string id, NePlacementTypeDescriptor placementTypeDescriptor, string ifMatch = null);

        /// <remarks>
        /// throws ApiException if fails to make API call
        /// </remarks>
        /// <param name="id">A value representing the resource's unique id.</param>
        /// <param name="placementTypeDescriptor">The updated NePlacementTypeDescriptor resource. (optional)</param>
        /// <param name="ifMatch">The client-provided ETag for conditional updates property (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        MelbeLix.Sdk.Client.ApiResponse<Object> PutPlacementTypeDescriptorWithHttpInfo (string id, NePlacementTypeDescriptor placementTypeDescriptor, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <remarks>
        /// throws ApiException if fails to make API call
        /// </remarks>
        /// <param name="id">A value representing the resource's unique id.</param>
        /// <param name="ifMatch">The client-provided ETag for conditional updates property (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task DeletePlacementTypeDescriptorByIdAsync (string id, string ifMatch = null);

        /// <remarks>
        /// throws ApiException if fails to make API call
        /// </remarks>
        /// <param name="id">A value representing the resource's unique id.</param>
        /// <param name="ifMatch">The client-provided ETag for conditional updates property (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> DeletePlacementTypeDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        /// <remarks>
        /// throws ApiException if fails to make API call
        /// </remarks>
        /// <param name="totalCount">Indicates if result should include a total result count.</param>
        /// <returns>Task of List&lt;TrackedChangesNePlacementTypeDescriptorDelete&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesNePlacementTypeDescriptorDelete>> DeletesPlacementTypeDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <remarks>
        /// throws ApiException if fails to make API call
        /// </remarks>
        /// <param name="totalCount">Indicates if result should include a total result count.</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesNePlacementTypeDescriptorDelete&gt;)</returns>
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesNePlacementTypeDescriptorDelete>>> DeletesPlacementTypeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <remarks>
        /// throws ApiException if fails to make API call
        /// </remarks>
        /// <param name="totalCount">Indicates if result should include a total result count.</param>
        /// <returns>Task of List&lt;NePlacementTypeDescriptor&gt;</returns>
        System.Threading.Tasks.Task<List<NePlacementTypeDescriptor>> GetPlacementTypeDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? placementTypeDescriptorId = null, string snapshotIdentifier = null);

        /// <remarks>
        /// throws ApiException if fails to make API call
        /// </remarks>
        /// <param name="totalCount">Indicates if result should include a total result count.</param>
        /// <returns>Task of ApiResponse (List&lt;NePlacementTypeDescriptor&gt;)</returns>
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<NePlacementTypeDescriptor>>> GetPlacementTypeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? placementTypeDescriptorId = null, string snapshotIdentifier = null);
        /// <remarks>
        /// throws ApiException if fails to make API call
        /// </remarks>
        /// <param name="id">A value representing the resource's unique id.</param>
        /// <param name="ifNoneMatch">If-None-Match header (optional)</param>
        /// <returns>Task of NePlacementTypeDescriptor</returns>
        System.Threading.Tasks.Task<NePlacementTypeDescriptor> GetPlacementTypeDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <remarks>
        /// throws ApiException if fails to make API call
        /// </remarks>
        /// <param name="id">A value representing the resource's unique id.</param>
        /// <param name="ifNoneMatch">If-None-Match header (optional)</param>
        /// <returns>Task of ApiResponse (NePlacementTypeDescriptor)</returns>
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<NePlacementTypeDescriptor>> GetPlacementTypeDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <remarks>
        /// throws ApiException if fails to make API call
        /// </remarks>
        /// <param name="totalCount">Indicates if result should include a total result count.</param>
        /// <returns>Task of List&lt;TrackedChangesNePlacementTypeDescriptorKeyChange&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesNePlacementTypeDescriptorKeyChange>> KeyChangesPlacementTypeDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <remarks>
        /// throws ApiException if fails to make API call
        /// </remarks>
        /// <param name="totalCount">Indicates if result should include a total result count.</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesNePlacementTypeDescriptorKeyChange&gt;)</returns>
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesNePlacementTypeDescriptorKeyChange>>> KeyChangesPlacementTypeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <remarks>
        /// throws ApiException if fails to make API call
        /// </remarks>
        /// <param name="placementTypeDescriptor">The new NePlacementTypeDescriptor resource. (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PostPlacementTypeDescriptorAsync (NePlacementTypeDescriptor placementTypeDescriptor);

        /// <remarks>
        /// throws ApiException if fails to make API call
        /// </remarks>
        /// <param name="placementTypeDescriptor">The new NePlacementTypeDescriptor resource. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> PostPlacementTypeDescriptorAsyncWithHttpInfo (NePlacementTypeDescriptor placementTypeDescriptor);
        /// <remarks>
        /// throws ApiException if fails to make API call
        /// </remarks>
        /// <param name="id">A value representing the resource's unique id.</param>
        /// <param name="placementTypeDescriptor">The updated NePlacementTypeDescriptor resource. (optional)</param>
        /// <param name="ifMatch">The client-provided ETag for conditional updates property (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PutPlacementTypeDescriptorAsync (string id, NePlacementTypeDescriptor placementTypeDescriptor, string ifMatch = null);

        /// <remarks>
        /// throws ApiException if fails to make API call
        /// </remarks>
        /// <param name="id">A value representing the resource's unique id.</param>
        /// <param name="placementTypeDescriptor">The updated NePlacementTypeDescriptor resource. (optional)</param>
        /// <param name="ifMatch">The client-provided ETag for conditional updates property (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> PutPlacementTypeDescriptorAsyncWithHttpInfo (string id, NePlacementTypeDescriptor placementTypeDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
