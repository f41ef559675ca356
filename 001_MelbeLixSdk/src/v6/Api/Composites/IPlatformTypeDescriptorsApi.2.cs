using System;
using System.Collections.Generic;
using MelbeLix.Sdk.v6.Models.Composites;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IPlatformTypeDescriptorsApi : MelbeLix.Sdk.Client.IApiAccessor
    {
        #region Synchronous Operations
        /// <remarks>
        /// throws ApiException if fails to make API call
        /// </remarks>
        /// <param name="id">A value representing the resource's unique id.</param>
        /// <param name="ifMatch">The client-provided ETag for conditional updates property (optional)</param>
        void DeletePlatformTypeDescriptorById (string id, string ifMatch = null);

        /// <remarks>
        /// throws ApiException if fails to make API call
        /// </remarks>
        /// <param name="id">A value representing the resource's unique id.</param>
        /// <param name="ifMatch">The client-provided ETag for conditional updates property (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        MelbeLix.Sdk.Client.ApiResponse<Object> DeletePlatformTypeDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <remarks>
        /// throws ApiException if fails to make API call
        /// </remarks>
        /// <param name="totalCount">Indicates if result should include a total result count.</param>
        List<TrackedChangesRalvoBexPlatformTypeDescriptorDelete> DeletesPlatformTypeDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <remarks>
        /// throws ApiException if fails to make API call
        /// </remarks>
        /// <param name="totalCount">Indicates if result should include a total result count.</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexPlatformTypeDescriptorDelete&gt;</returns>
        MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexPlatformTypeDescriptorDelete>> DeletesPlatformTypeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <remarks>
        /// throws ApiException if fails to make API call
        /// </remarks>
        /// <param name="totalCount">Indicates if result should include a total result count.</param>
        List<RalvoBexPlatformTypeDescriptor> GetPlatformTypeDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? platformTypeDescriptorId = null, string snapshotIdentifier = null);

        /// <remarks>
        /// throws ApiException if fails to make API call
        /// </remarks>
        /// <param name="totalCount">Indicates if result should include a total result count.</param>
        /// <returns>ApiResponse of List&lt;RalvoBexPlatformTypeDescriptor&gt;</returns>
        MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexPlatformTypeDescriptor>> GetPlatformTypeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? platformTypeDescriptorId = null, string snapshotIdentifier = null);
        /// <remarks>
        /// throws ApiException if fails to make API call
        /// </remarks>
        /// <param name="id">A value representing the resource's unique id.</param>
        /// <param name="ifNoneMatch">If-None-Match header (optional)</param>
        RalvoBexPlatformTypeDescriptor GetPlatformTypeDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <remarks>
        /// throws ApiException if fails to make API call
        /// </remarks>
        /// <param name="id">A value representing the resource's unique id.</param>
        /// <param name="ifNoneMatch">If-None-Match header (optional)</param>
        /// <returns>ApiResponse of RalvoBexPlatformTypeDescriptor</returns>
        MelbeLix.Sdk.Client.ApiResponse<RalvoBexPlatformTypeDescriptor> GetPlatformTypeDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <remarks>
        /// throws ApiException if fails to make API call
        /// </remarks>
        /// <param name="totalCount">Indicates if result should include a total result count.</param>
        List<TrackedChangesRalvoBexPlatformTypeDescriptorKeyChange> KeyChangesPlatformTypeDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <remarks>
        /// throws ApiException if fails to make API call
        /// </remarks>
        /// <param name="totalCount">Indicates if result should include a total result count.</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexPlatformTypeDescriptorKeyChange&gt;</returns>
        MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexPlatformTypeDescriptorKeyChange>> KeyChangesPlatformTypeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <remarks>
        /// throws ApiException if fails to make API call
        /// </remarks>
        /// <param name="platformTypeDescriptor">The new RalvoBexPlatformTypeDescriptor resource. (optional)</param>
        void PostPlatformTypeDescriptor (RalvoBexPlatformTypeDescriptor platformTypeDescriptor);

        /// <remarks>
        /// throws ApiException if fails to make API call
        /// </remarks>
        /// <param name="platformTypeDescriptor">The new RalvoBexPlatformTypeDescriptor resource. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        MelbeLix.Sdk.Client.ApiResponse<Object> PostPlatformTypeDescriptorWithHttpInfo (RalvoBexPlatformTypeDescriptor platformTypeDescriptor);
        /// <remarks>
        /// throws ApiException if fails to make API call
        /// </remarks>
        /// <param name="id">A value representing the resource's unique id.</param>
        /// <param name="platformTypeDescriptor">The updated RalvoBexPlatformTypeDescriptor resource. (optional)</param>
        /// <param name="ifMatch">The client-provided ETag for conditional updates property (optional)</param>
        void PutPlatformTypeDescriptor (string id, RalvoBexPlatformTypeDescriptor platformTypeDescriptor, string ifMatch = null);

        /// <remarks>
        /// throws ApiException if fails to make API call
        /// </remarks>
        /// <param name="id">A value representing the resource's unique id.</param>
        /// <param name="platformTypeDescriptor">The updated RalvoBexPlatformTypeDescriptor resource. (optional)</param>
        /// <param name="ifMatch">The client-provided ETag for conditional updates property (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        MelbeLix.Sdk.Client.ApiResponse<Object> PutPlatformTypeDescriptorWithHttpInfo (string id, RalvoBexPlatformTypeDescriptor platformTypeDescriptor, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <remarks>
        /// throws ApiException if fails to make API call
        /// </remarks>
        /// <param name="id">A value representing the resource's unique id.</param>
        /// <param name="ifMatch">The client-provided ETag for conditional updates property (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task DeletePlatformTypeDescriptorByIdAsync (string id, string ifMatch = null);

        /// <remarks>
        /// throws ApiException if fails to make API call
        /// </remarks>
        /// <param name="id">A value representing the resource's unique id.</param>
        /// <param name="ifMatch">The client-provided ETag for conditional updates property (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> DeletePlatformTypeDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        /// <remarks>
        /// throws ApiException if fails to make API call
        /// </remarks>
        /// <param name="totalCount">Indicates if result should include a total result count.</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexPlatformTypeDescriptorDelete&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexPlatformTypeDescriptorDelete>> DeletesPlatformTypeDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <remarks>
        /// throws ApiException if fails to make API call
        /// </remarks>
        /// <param name="totalCount">Indicates if result should include a total result count.</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexPlatformTypeDescriptorDelete&gt;)</returns>
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexPlatformTypeDescriptorDelete>>> DeletesPlatformTypeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <remarks>
        /// throws ApiException if fails to make API call
        /// </remarks>
        /// <param name="totalCount">Indicates if result should include a total result count.</param>
        /// <returns>Task of List&lt;RalvoBexPlatformTypeDescriptor&gt;</returns>
        System.Threading.Tasks.Task<List<RalvoBexPlatformTypeDescriptor>> GetPlatformTypeDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? platformTypeDescriptorId = null, string snapshotIdentifier = null);

        /// <remarks>
        /// throws ApiException if fails to make API call
        /// </remarks>
        /// <param name="totalCount">Indicates if result should include a total result count.</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexPlatformTypeDescriptor&gt;)</returns>
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexPlatformTypeDescriptor>>> GetPlatformTypeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? platformTypeDescriptorId = null, string snapshotIdentifier = null);
        /// <remarks>
        /// throws ApiException if fails to make API call
        /// </remarks>
        /// <param name="id">A value representing the resource's unique id.</param>
        /// <param name="ifNoneMatch">If-None-Match header (optional)</param>
        /// <returns>Task of RalvoBexPlatformTypeDescriptor</returns>
        System.Threading.Tasks.Task<RalvoBexPlatformTypeDescriptor> GetPlatformTypeDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <remarks>
        /// throws ApiException if fails to make API call
        /// </remarks>
        /// <param name="id">A value representing the resource's unique id.</param>
        /// <param name="ifNoneMatch">If-None-Match header (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexPlatformTypeDescriptor)</returns>
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<RalvoBexPlatformTypeDescriptor>> GetPlatformTypeDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <remarks>
        /// throws ApiException if fails to make API call
        /// </remarks>
        /// <param name="totalCount">Indicates if result should include a total result count.</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexPlatformTypeDescriptorKeyChange&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexPlatformTypeDescriptorKeyChange>> KeyChangesPlatformTypeDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <remarks>
        /// throws ApiException if fails to make API call
        /// </remarks>
        /// <param name="totalCount">Indicates if result should include a total result count.</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexPlatformTypeDescriptorKeyChange&gt;)</returns>
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexPlatformTypeDescriptorKeyChange>>> KeyChangesPlatformTypeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <remarks>
        /// throws ApiException if fails to make API call
        /// </remarks>
        /// <param name="platformTypeDescriptor">The new RalvoBexPlatformTypeDescriptor resource. (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PostPlatformTypeDescriptorAsync (RalvoBexPlatformTypeDescriptor platformTypeDescriptor);

        /// <remarks>
        /// throws ApiException if fails to make API call
        /// </remarks>
        /// <param name="platformTypeDescriptor">The new RalvoBexPlatformTypeDescriptor resource. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> PostPlatformTypeDescriptorAsyncWithHttpInfo (RalvoBexPlatformTypeDescriptor platformTypeDescriptor);
        /// <remarks>
        /// throws ApiException if fails to make API call
        /// </remarks>
        /// <param name="id">A value representing the resource's unique id.</param>
        /// <param name="platformTypeDescriptor">The updated RalvoBexPlatformTypeDescriptor resource. (optional)</param>
        /// <param name="ifMatch">The client-provided ETag for conditional updates property (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PutPlatformTypeDescriptorAsync (string id, RalvoBexPlatformTypeDescriptor platformTypeDescriptor, string ifMatch = null);

        /// <remarks>
        /// throws ApiException if fails to make API call
        /// </remarks>
        /// <param name="id">A value representing the resource's unique id.</param>
        /// <param name="platformTypeDescriptor">The updated RalvoBexPlatformTypeDescriptor resource. (optional)</param>
        /// <param name="ifMatch">The client-provided ETag for conditional updates property (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> PutPlatformTypeDescriptorAsyncWithHttpInfo (string id, RalvoBexPlatformTypeDescriptor platformTypeDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
