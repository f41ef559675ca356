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
    public interface IPostSecondaryInstitutionsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch"> (optional)</param>
        void DeletePostSecondaryInstitutionById(string id, string ifMatch = null);

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> DeletePostSecondaryInstitutionByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Retrieves deleted resources based on change version.  The Deletes collection indicates the deleted resource and the key values.  The snapshot-identifier header  can be used to request that the query be based on unchanging data for  the consistency of paged results.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>List&lt;TrackedChangesRalvoBexPostSecondaryInstitutionDelete&gt;</returns>
        List<TrackedChangesRalvoBexPostSecondaryInstitutionDelete> DeletesPostSecondaryInstitutions(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves deleted resources based on change version.  The Deletes collection indicates the deleted resource and the key values.  The snapshot-identifier header  can be used to request that the query be based on unchanging data for  the consistency of paged results.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexPostSecondaryInstitutionDelete&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexPostSecondaryInstitutionDelete>> DeletesPostSecondaryInstitutionsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern). 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>List&lt;RalvoBexPostSecondaryInstitution&gt;</returns>
        List<RalvoBexPostSecondaryInstitution> GetPostSecondaryInstitutions(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? postSecondaryInstitutionId = null, string administrativeFundingControlDescriptor = null, string postSecondaryInstitutionLevelDescriptor = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern). 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of List&lt;RalvoBexPostSecondaryInstitution&gt;</returns>
        ApiResponse<List<RalvoBexPostSecondaryInstitution>> GetPostSecondaryInstitutionsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? postSecondaryInstitutionId = null, string administrativeFundingControlDescriptor = null, string postSecondaryInstitutionLevelDescriptor = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern). 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <returns>RalvoBexPostSecondaryInstitution</returns>
        RalvoBexPostSecondaryInstitution GetPostSecondaryInstitutionsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern). 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <returns>ApiResponse of RalvoBexPostSecondaryInstitution</returns>
        ApiResponse<RalvoBexPostSecondaryInstitution> GetPostSecondaryInstitutionsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves changed resources based on change version. The first GET should specify only the minChangeVersion parameter using the value returned from the GET availability-change version. If there are more records available than the specified or default limit specifies, then there will be an indicator in the response header to inform the client of this fact. Subsequent requests can either page through records using the min and max change version parameters, or simply request all changes since the last request. A request response may return 0 records if there are no records available with the change version specified. The snapshot-identifier header can be used to request that the query be based on unchanging data for the consistency of paged results. 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>List&lt;TrackedChangesRalvoBexPostSecondaryInstitutionKeyChange&gt;</returns>
        List<TrackedChangesRalvoBexPostSecondaryInstitutionKeyChange> KeyChangesPostSecondaryInstitutions(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves changed resources based on change version. The first GET should specify only the minChangeVersion parameter using the value returned from the GET availability-change version. If there are more records available than the specified or default limit specifies, then there will be an indicator in the response header to inform the client of this fact. Subsequent requests can either page through records using the min and max change version parameters, or simply request all changes since the last request. A request response may return 0 records if there are no records available with the change version specified. The snapshot-identifier header can be used to request that the query be based on unchanging data for the consistency of paged results. 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexPostSecondaryInstitutionKeyChange&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexPostSecondaryInstitutionKeyChange>> KeyChangesPostSecondaryInstitutionsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.  The values of any properties in the resource body that are not part of the resource&#39;s natural key, are used to update the resource if it exists, or create a new resource if it does not exist.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="postSecondaryInstitution">The JSON representation of the \&quot;postSecondaryInstitution\&quot; resource to be created or updated.</param>
        void PostPostSecondaryInstitution(RalvoBexPostSecondaryInstitution postSecondaryInstitution);

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.  The values of any properties in the resource body that are not part of the resource&#39;s natural key, are used to update the resource if it exists, or create a new resource if it does not exist.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="postSecondaryInstitution">The JSON representation of the \&quot;postSecondaryInstitution\&quot; resource to be created or updated.</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PostPostSecondaryInstitutionWithHttpInfo(RalvoBexPostSecondaryInstitution postSecondaryInstitution);
        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="postSecondaryInstitution">The JSON representation of the \&quot;postSecondaryInstitution\&quot; resource to be created or updated.</param>
        /// <param name="ifMatch"> (optional)</param>
        void PutPostSecondaryInstitution(string id, RalvoBexPostSecondaryInstitution postSecondaryInstitution, string ifMatch = null);

        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="postSecondaryInstitution">The JSON representation of the \&quot;postSecondaryInstitution\&quot; resource to be created or updated.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PutPostSecondaryInstitutionWithHttpInfo(string id, RalvoBexPostSecondaryInstitution postSecondaryInstitution, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task DeletePostSecondaryInstitutionByIdAsync(string id, string ifMatch = null);

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> DeletePostSecondaryInstitutionByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Retrieves deleted resources based on change version.  The Deletes collection indicates the deleted resource and the key values.  The snapshot-identifier header  can be used to request that the query be based on unchanging data for  the consistency of paged results.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexPostSecondaryInstitutionDelete&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexPostSecondaryInstitutionDelete>> DeletesPostSecondaryInstitutionsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves deleted resources based on change version.  The Deletes collection indicates the deleted resource and the key values.  The snapshot-identifier header  can be used to request that the query be based on unchanging data for  the consistency of paged results.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexPostSecondaryInstitutionDelete&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexPostSecondaryInstitutionDelete>>> DeletesPostSecondaryInstitutionsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern). 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of List&lt;RalvoBexPostSecondaryInstitution&gt;</returns>
        System.Threading.Tasks.Task<List<RalvoBexPostSecondaryInstitution>> GetPostSecondaryInstitutionsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? postSecondaryInstitutionId = null, string administrativeFundingControlDescriptor = null, string postSecondaryInstitutionLevelDescriptor = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern). 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexPostSecondaryInstitution&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexPostSecondaryInstitution>>> GetPostSecondaryInstitutionsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? postSecondaryInstitutionId = null, string administrativeFundingControlDescriptor = null, string postSecondaryInstitutionLevelDescriptor = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern). 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <returns>Task of RalvoBexPostSecondaryInstitution</returns>
        System.Threading.Tasks.Task<RalvoBexPostSecondaryInstitution> GetPostSecondaryInstitutionsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern). 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexPostSecondaryInstitution)</returns>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexPostSecondaryInstitution>> GetPostSecondaryInstitutionsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves changed resources based on change version. The first GET should specify only the minChangeVersion parameter using the value returned from the GET availability-change version. If there are more records available than the specified or default limit specifies, then there will be an indicator in the response header to inform the client of this fact. Subsequent requests can either page through records using the min and max change version parameters, or simply request all changes since the last request. A request response may return 0 records if there are no records available with the change version specified. The snapshot-identifier header can be used to request that the query be based on unchanging data for the consistency of paged results. 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexPostSecondaryInstitutionKeyChange&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexPostSecondaryInstitutionKeyChange>> KeyChangesPostSecondaryInstitutionsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves changed resources based on change version. The first GET should specify only the minChangeVersion parameter using the value returned from the GET availability-change version. If there are more records available than the specified or default limit specifies, then there will be an indicator in the response header to inform the client of this fact. Subsequent requests can either page through records using the min and max change version parameters, or simply request all changes since the last request. A request response may return 0 records if there are no records available with the change version specified. The snapshot-identifier header can be used to request that the query be based on unchanging data for the consistency of paged results. 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexPostSecondaryInstitutionKeyChange&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexPostSecondaryInstitutionKeyChange>>> KeyChangesPostSecondaryInstitutionsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.  The values of any properties in the resource body that are not part of the resource&#39;s natural key, are used to update the resource if it exists, or create a new resource if it does not exist.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="postSecondaryInstitution">The JSON representation of the \&quot;postSecondaryInstitution\&quot; resource to be created or updated.</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PostPostSecondaryInstitutionAsync(RalvoBexPostSecondaryInstitution postSecondaryInstitution);

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.  The values of any properties in the resource body that are not part of the resource&#39;s natural key, are used to update the resource if it exists, or create a new resource if it does not exist.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="postSecondaryInstitution">The JSON representation of the \&quot;postSecondaryInstitution\&quot; resource to be created or updated.</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PostPostSecondaryInstitutionAsyncWithHttpInfo(RalvoBexPostSecondaryInstitution postSecondaryInstitution);
        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="postSecondaryInstitution">The JSON representation of the \&quot;postSecondaryInstitution\&quot; resource to be created or updated.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PutPostSecondaryInstitutionAsync(string id, RalvoBexPostSecondaryInstitution postSecondaryInstitution, string ifMatch = null);

        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="postSecondaryInstitution">The JSON representation of the \&quot;postSecondaryInstitution\&quot; resource to be created or updated.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutPostSecondaryInstitutionAsyncWithHttpInfo(string id, RalvoBexPostSecondaryInstitution postSecondaryInstitution, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
