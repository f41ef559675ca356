using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Resources;

namespace RalvoBex.MN.Sdk.Apis.Resources
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IProgramDimensionsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch"> (optional)</param>
        void DeleteProgramDimensionById(string id, string ifMatch = null);

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> DeleteProgramDimensionByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Retrieves deleted resources based on change version.  The Deletes collection indicates the deleted resource and the key values.  The snapshot-identifier header  can be used to request that the query be based on unchanging data for  the consistency of paged results.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>List&lt;TrackedChangesRalvoBexProgramDimensionDelete&gt;</returns>
        List<TrackedChangesRalvoBexProgramDimensionDelete> DeletesProgramDimensions(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves deleted resources based on change version.  The Deletes collection indicates the deleted resource and the key values.  The snapshot-identifier header  can be used to request that the query be based on unchanging data for  the consistency of paged results.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexProgramDimensionDelete&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexProgramDimensionDelete>> DeletesProgramDimensionsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern). 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>List&lt;RalvoBexProgramDimension&gt;</returns>
        List<RalvoBexProgramDimension> GetProgramDimensions(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string code = null, int? fiscalYear = null, string codeName = null, string id = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern). 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of List&lt;RalvoBexProgramDimension&gt;</returns>
        ApiResponse<List<RalvoBexProgramDimension>> GetProgramDimensionsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string code = null, int? fiscalYear = null, string codeName = null, string id = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern). 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <returns>RalvoBexProgramDimension</returns>
        RalvoBexProgramDimension GetProgramDimensionsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern). 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <returns>ApiResponse of RalvoBexProgramDimension</returns>
        ApiResponse<RalvoBexProgramDimension> GetProgramDimensionsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves changed resources based on change version. The first GET should specify only the minChangeVersion parameter using the value returned from the GET availability-change version. If there are more records available than the specified or default limit specifies, then there will be an indicator in the response header to inform the client of this fact. Subsequent requests can either page through records using the min and max change version parameters, or simply request all changes since the last request. A request response may return 0 records if there are no records available with the change version specified. The snapshot-identifier header can be used to request that the query be based on unchanging data for the consistency of paged results. 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>List&lt;TrackedChangesRalvoBexProgramDimensionKeyChange&gt;</returns>
        List<TrackedChangesRalvoBexProgramDimensionKeyChange> KeyChangesProgramDimensions(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves changed resources based on change version. The first GET should specify only the minChangeVersion parameter using the value returned from the GET availability-change version. If there are more records available than the specified or default limit specifies, then there will be an indicator in the response header to inform the client of this fact. Subsequent requests can either page through records using the min and max change version parameters, or simply request all changes since the last request. A request response may return 0 records if there are no records available with the change version specified. The snapshot-identifier header can be used to request that the query be based on unchanging data for the consistency of paged results. 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexProgramDimensionKeyChange&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexProgramDimensionKeyChange>> KeyChangesProgramDimensionsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.  The values of any properties in the resource body that are not part of the resource&#39;s natural key, are used to update the resource if it exists, or create a new resource if it does not exist.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="programDimension">The JSON representation of the \&quot;programDimension\&quot; resource to be created or updated.</param>
        void PostProgramDimension(RalvoBexProgramDimension programDimension);

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.  The values of any properties in the resource body that are not part of the resource&#39;s natural key, are used to update the resource if it exists, or create a new resource if it does not exist.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="programDimension">The JSON representation of the \&quot;programDimension\&quot; resource to be created or updated.</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PostProgramDimensionWithHttpInfo(RalvoBexProgramDimension programDimension);
        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="programDimension">The JSON representation of the \&quot;programDimension\&quot; resource to be created or updated.</param>
        /// <param name="ifMatch"> (optional)</param>
        void PutProgramDimension(string id, RalvoBexProgramDimension programDimension, string ifMatch = null);

        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="programDimension">The JSON representation of the \&quot;programDimension\&quot; resource to be created or updated.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PutProgramDimensionWithHttpInfo(string id, RalvoBexProgramDimension programDimension, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task DeleteProgramDimensionByIdAsync(string id, string ifMatch = null);

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteProgramDimensionByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Retrieves deleted resources based on change version.  The Deletes collection indicates the deleted resource and the key values.  The snapshot-identifier header  can be used to request that the query be based on unchanging data for  the consistency of paged results.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexProgramDimensionDelete&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexProgramDimensionDelete>> DeletesProgramDimensionsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves deleted resources based on change version.  The Deletes collection indicates the deleted resource and the key values.  The snapshot-identifier header  can be used to request that the query be based on unchanging data for  the consistency of paged results.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexProgramDimensionDelete&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexProgramDimensionDelete>>> DeletesProgramDimensionsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern). 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of List&lt;RalvoBexProgramDimension&gt;</returns>
        System.Threading.Tasks.Task<List<RalvoBexProgramDimension>> GetProgramDimensionsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string code = null, int? fiscalYear = null, string codeName = null, string id = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern). 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexProgramDimension&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexProgramDimension>>> GetProgramDimensionsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string code = null, int? fiscalYear = null, string codeName = null, string id = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern). 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <returns>Task of RalvoBexProgramDimension</returns>
        System.Threading.Tasks.Task<RalvoBexProgramDimension> GetProgramDimensionsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern). 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexProgramDimension)</returns>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexProgramDimension>> GetProgramDimensionsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves changed resources based on change version. The first GET should specify only the minChangeVersion parameter using the value returned from the GET availability-change version. If there are more records available than the specified or default limit specifies, then there will be an indicator in the response header to inform the client of this fact. Subsequent requests can either page through records using the min and max change version parameters, or simply request all changes since the last request. A request response may return 0 records if there are no records available with the change version specified. The snapshot-identifier header can be used to request that the query be based on unchanging data for the consistency of paged results. 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexProgramDimensionKeyChange&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexProgramDimensionKeyChange>> KeyChangesProgramDimensionsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves changed resources based on change version. The first GET should specify only the minChangeVersion parameter using the value returned from the GET availability-change version. If there are more records available than the specified or default limit specifies, then there will be an indicator in the response header to inform the client of this fact. Subsequent requests can either page through records using the min and max change version parameters, or simply request all changes since the last request. A request response may return 0 records if there are no records available with the change version specified. The snapshot-identifier header can be used to request that the query be based on unchanging data for the consistency of paged results. 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexProgramDimensionKeyChange&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexProgramDimensionKeyChange>>> KeyChangesProgramDimensionsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.  The values of any properties in the resource body that are not part of the resource&#39;s natural key, are used to update the resource if it exists, or create a new resource if it does not exist.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="programDimension">The JSON representation of the \&quot;programDimension\&quot; resource to be created or updated.</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PostProgramDimensionAsync(RalvoBexProgramDimension programDimension);

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.  The values of any properties in the resource body that are not part of the resource&#39;s natural key, are used to update the resource if it exists, or create a new resource if it does not exist.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="programDimension">The JSON representation of the \&quot;programDimension\&quot; resource to be created or updated.</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PostProgramDimensionAsyncWithHttpInfo(RalvoBexProgramDimension programDimension);
        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="programDimension">The JSON representation of the \&quot;programDimension\&quot; resource to be created or updated.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PutProgramDimensionAsync(string id, RalvoBexProgramDimension programDimension, string ifMatch = null);

        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="programDimension">The JSON representation of the \&quot;programDimension\&quot; resource to be created or updated.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutProgramDimensionAsyncWithHttpInfo(string id, RalvoBexProgramDimension programDimension, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
