using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Resources;

namespace MelbeLix.Sdk.Api.Resources
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IProjectDimensionsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns></returns>
        void DeleteProjectDimensionById (string id, string ifMatch = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> DeleteProjectDimensionByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional, default to false)</param>
        /// <param name="useSnapshot"> (optional, default to false)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexProjectDimensionDelete&gt;</returns>
        List<TrackedChangesRalvoBexProjectDimensionDelete> DeletesProjectDimensions (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional, default to false)</param>
        /// <param name="useSnapshot"> (optional, default to false)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexProjectDimensionDelete&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexProjectDimensionDelete>> DeletesProjectDimensionsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="pageToken"> (optional)</param>
        /// <param name="pageSize"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional, default to false)</param>
        /// <param name="code"> (optional)</param>
        /// <param name="fiscalYear"> (optional)</param>
        /// <param name="codeName"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="useSnapshot"> (optional, default to false)</param>
        /// <returns>List&lt;RalvoBexProjectDimension&gt;</returns>
        List<RalvoBexProjectDimension> GetProjectDimensions (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string code = null, int? fiscalYear = null, string codeName = null, string id = null, bool? useSnapshot = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="pageToken"> (optional)</param>
        /// <param name="pageSize"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional, default to false)</param>
        /// <param name="code"> (optional)</param>
        /// <param name="fiscalYear"> (optional)</param>
        /// <param name="codeName"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="useSnapshot"> (optional, default to false)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexProjectDimension&gt;</returns>
        ApiResponse<List<RalvoBexProjectDimension>> GetProjectDimensionsWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string code = null, int? fiscalYear = null, string codeName = null, string id = null, bool? useSnapshot = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="useSnapshot"> (optional, default to false)</param>
        /// <returns>RalvoBexProjectDimension</returns>
        RalvoBexProjectDimension GetProjectDimensionsById (string id, string ifNoneMatch = null, bool? useSnapshot = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="useSnapshot"> (optional, default to false)</param>
        /// <returns>ApiResponse of RalvoBexProjectDimension</returns>
        ApiResponse<RalvoBexProjectDimension> GetProjectDimensionsByIdWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="number"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="code"> (optional)</param>
        /// <param name="fiscalYear"> (optional)</param>
        /// <param name="codeName"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="useSnapshot"> (optional, default to false)</param>
        /// <returns>InlineResponse200</returns>
        InlineResponse200 GetProjectDimensionsPartitions (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string code = null, int? fiscalYear = null, string codeName = null, string id = null, bool? useSnapshot = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="number"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="code"> (optional)</param>
        /// <param name="fiscalYear"> (optional)</param>
        /// <param name="codeName"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="useSnapshot"> (optional, default to false)</param>
        /// <returns>ApiResponse of InlineResponse200</returns>
        ApiResponse<InlineResponse200> GetProjectDimensionsPartitionsWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string code = null, int? fiscalYear = null, string codeName = null, string id = null, bool? useSnapshot = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional, default to false)</param>
        /// <param name="useSnapshot"> (optional, default to false)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexProjectDimensionKeyChange&gt;</returns>
        List<TrackedChangesRalvoBexProjectDimensionKeyChange> KeyChangesProjectDimensions (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional, default to false)</param>
        /// <param name="useSnapshot"> (optional, default to false)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexProjectDimensionKeyChange&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexProjectDimensionKeyChange>> KeyChangesProjectDimensionsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectDimension"></param>
        /// <returns></returns>
        void PostProjectDimension (RalvoBexProjectDimension projectDimension);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectDimension"></param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PostProjectDimensionWithHttpInfo (RalvoBexProjectDimension projectDimension);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="projectDimension"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns></returns>
        void PutProjectDimension (string id, RalvoBexProjectDimension projectDimension, string ifMatch = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="projectDimension"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PutProjectDimensionWithHttpInfo (string id, RalvoBexProjectDimension projectDimension, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task</returns>
        System.Threading.Tasks.Task DeleteProjectDimensionByIdAsync (string id, string ifMatch = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteProjectDimensionByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional, default to false)</param>
        /// <param name="useSnapshot"> (optional, default to false)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexProjectDimensionDelete&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexProjectDimensionDelete>> DeletesProjectDimensionsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional, default to false)</param>
        /// <param name="useSnapshot"> (optional, default to false)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexProjectDimensionDelete&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexProjectDimensionDelete>>> DeletesProjectDimensionsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="pageToken"> (optional)</param>
        /// <param name="pageSize"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional, default to false)</param>
        /// <param name="code"> (optional)</param>
        /// <param name="fiscalYear"> (optional)</param>
        /// <param name="codeName"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="useSnapshot"> (optional, default to false)</param>
        /// <returns>Task of List&lt;RalvoBexProjectDimension&gt;</returns>
        System.Threading.Tasks.Task<List<RalvoBexProjectDimension>> GetProjectDimensionsAsync (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string code = null, int? fiscalYear = null, string codeName = null, string id = null, bool? useSnapshot = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="pageToken"> (optional)</param>
        /// <param name="pageSize"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional, default to false)</param>
        /// <param name="code"> (optional)</param>
        /// <param name="fiscalYear"> (optional)</param>
        /// <param name="codeName"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="useSnapshot"> (optional, default to false)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexProjectDimension&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexProjectDimension>>> GetProjectDimensionsAsyncWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string code = null, int? fiscalYear = null, string codeName = null, string id = null, bool? useSnapshot = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="useSnapshot"> (optional, default to false)</param>
        /// <returns>Task of RalvoBexProjectDimension</returns>
        System.Threading.Tasks.Task<RalvoBexProjectDimension> GetProjectDimensionsByIdAsync (string id, string ifNoneMatch = null, bool? useSnapshot = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="useSnapshot"> (optional, default to false)</param>
        /// <returns>Task of ApiResponse (RalvoBexProjectDimension)</returns>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexProjectDimension>> GetProjectDimensionsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="number"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="code"> (optional)</param>
        /// <param name="fiscalYear"> (optional)</param>
        /// <param name="codeName"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="useSnapshot"> (optional, default to false)</param>
        /// <returns>Task of InlineResponse200</returns>
        System.Threading.Tasks.Task<InlineResponse200> GetProjectDimensionsPartitionsAsync (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string code = null, int? fiscalYear = null, string codeName = null, string id = null, bool? useSnapshot = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="number"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="code"> (optional)</param>
        /// <param name="fiscalYear"> (optional)</param>
        /// <param name="codeName"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="useSnapshot"> (optional, default to false)</param>
        /// <returns>Task of ApiResponse (InlineResponse200)</returns>
        System.Threading.Tasks.Task<ApiResponse<InlineResponse200>> GetProjectDimensionsPartitionsAsyncWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string code = null, int? fiscalYear = null, string codeName = null, string id = null, bool? useSnapshot = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional, default to false)</param>
        /// <param name="useSnapshot"> (optional, default to false)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexProjectDimensionKeyChange&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexProjectDimensionKeyChange>> KeyChangesProjectDimensionsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional, default to false)</param>
        /// <param name="useSnapshot"> (optional, default to false)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexProjectDimensionKeyChange&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexProjectDimensionKeyChange>>> KeyChangesProjectDimensionsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectDimension"></param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PostProjectDimensionAsync (RalvoBexProjectDimension projectDimension);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectDimension"></param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PostProjectDimensionAsyncWithHttpInfo (RalvoBexProjectDimension projectDimension);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="projectDimension"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PutProjectDimensionAsync (string id, RalvoBexProjectDimension projectDimension, string ifMatch = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="projectDimension"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutProjectDimensionAsyncWithHttpInfo (string id, RalvoBexProjectDimension projectDimension, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
