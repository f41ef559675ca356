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
    public interface ISchoolYearTypesApi : IApiAccessor
    {
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch"> (optional)</param>
        void DeleteSchoolYearTypeById(string id, string ifMatch = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> DeleteSchoolYearTypeByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="pageToken">Continuation Token (optional)</param>
        /// <param name="pageSize"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="schoolYear"> (optional)</param>
        /// <param name="currentSchoolYear"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="schoolYearDescription"> (optional)</param>
        /// <param name="useSnapshot">Continuation of Rolling Snapshots. Use &#x27;true&#x27; to maintain a consistent dataset with the original request (optional)</param>
        /// <returns>List&lt;RalvoBexSchoolYearType&gt;</returns>
        List<RalvoBexSchoolYearType> GetSchoolYearTypes(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? schoolYear = null, bool? currentSchoolYear = null, string id = null, string schoolYearDescription = null, bool? useSnapshot = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="pageToken">Continuation Token (optional)</param>
        /// <param name="pageSize"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="schoolYear"> (optional)</param>
        /// <param name="currentSchoolYear"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="schoolYearDescription"> (optional)</param>
        /// <param name="useSnapshot">Continuation of Rolling Snapshots. Use &#x27;true&#x27; to maintain a consistent dataset with the original request (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexSchoolYearType&gt;</returns>
        ApiResponse<List<RalvoBexSchoolYearType>> GetSchoolYearTypesWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? schoolYear = null, bool? currentSchoolYear = null, string id = null, string schoolYearDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>RalvoBexSchoolYearType</returns>
        RalvoBexSchoolYearType GetSchoolYearTypesById(string id, string ifNoneMatch = null, bool? useSnapshot = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>ApiResponse of RalvoBexSchoolYearType</returns>
        ApiResponse<RalvoBexSchoolYearType> GetSchoolYearTypesByIdWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="schoolYear"> (optional)</param>
        /// <param name="currentSchoolYear"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="schoolYearDescription"> (optional)</param>
        /// <param name="useSnapshot">Continuation of Rolling Snapshots. Use &#x27;true&#x27; to maintain a consistent dataset with the original request (optional)</param>
        /// <returns>InlineResponse200</returns>
        InlineResponse200 GetSchoolYearTypesPartitions(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, int? schoolYear = null, bool? currentSchoolYear = null, string id = null, string schoolYearDescription = null, bool? useSnapshot = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="schoolYear"> (optional)</param>
        /// <param name="currentSchoolYear"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="schoolYearDescription"> (optional)</param>
        /// <param name="useSnapshot">Continuation of Rolling Snapshots. Use &#x27;true&#x27; to maintain a consistent dataset with the original request (optional)</param>
        /// <returns>ApiResponse of InlineResponse200</returns>
        ApiResponse<InlineResponse200> GetSchoolYearTypesPartitionsWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, int? schoolYear = null, bool? currentSchoolYear = null, string id = null, string schoolYearDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="schoolYearType"></param>
        void PostSchoolYearType(RalvoBexSchoolYearType schoolYearType);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="schoolYearType"></param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> PostSchoolYearTypeWithHttpInfo(RalvoBexSchoolYearType schoolYearType);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="schoolYearType"></param>
        /// <param name="ifMatch"> (optional)</param>
        void PutSchoolYearType(string id, RalvoBexSchoolYearType schoolYearType, string ifMatch = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="schoolYearType"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> PutSchoolYearTypeWithHttpInfo(string id, RalvoBexSchoolYearType schoolYearType, string ifMatch = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task</returns>
        Task DeleteSchoolYearTypeByIdAsync(string id, string ifMatch = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteSchoolYearTypeByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="pageToken">Continuation Token (optional)</param>
        /// <param name="pageSize"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="schoolYear"> (optional)</param>
        /// <param name="currentSchoolYear"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="schoolYearDescription"> (optional)</param>
        /// <param name="useSnapshot">Continuation of Rolling Snapshots. Use &#x27;true&#x27; to maintain a consistent dataset with the original request (optional)</param>
        /// <returns>Task of List&lt;RalvoBexSchoolYearType&gt;</returns>
        System.Threading.Tasks.Task<List<RalvoBexSchoolYearType>> GetSchoolYearTypesAsync(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? schoolYear = null, bool? currentSchoolYear = null, string id = null, string schoolYearDescription = null, bool? useSnapshot = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="pageToken">Continuation Token (optional)</param>
        /// <param name="pageSize"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="schoolYear"> (optional)</param>
        /// <param name="currentSchoolYear"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="schoolYearDescription"> (optional)</param>
        /// <param name="useSnapshot">Continuation of Rolling Snapshots. Use &#x27;true&#x27; to maintain a consistent dataset with the original request (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexSchoolYearType&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexSchoolYearType>>> GetSchoolYearTypesAsyncWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? schoolYear = null, bool? currentSchoolYear = null, string id = null, string schoolYearDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>Task of RalvoBexSchoolYearType</returns>
        System.Threading.Tasks.Task<RalvoBexSchoolYearType> GetSchoolYearTypesByIdAsync(string id, string ifNoneMatch = null, bool? useSnapshot = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexSchoolYearType)</returns>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexSchoolYearType>> GetSchoolYearTypesByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="schoolYear"> (optional)</param>
        /// <param name="currentSchoolYear"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="schoolYearDescription"> (optional)</param>
        /// <param name="useSnapshot">Continuation of Rolling Snapshots. Use &#x27;true&#x27; to maintain a consistent dataset with the original request (optional)</param>
        /// <returns>Task of InlineResponse200</returns>
        System.Threading.Tasks.Task<InlineResponse200> GetSchoolYearTypesPartitionsAsync(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, int? schoolYear = null, bool? currentSchoolYear = null, string id = null, string schoolYearDescription = null, bool? useSnapshot = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="schoolYear"> (optional)</param>
        /// <param name="currentSchoolYear"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="schoolYearDescription"> (optional)</param>
        /// <param name="useSnapshot">Continuation of Rolling Snapshots. Use &#x27;true&#x27; to maintain a consistent dataset with the original request (optional)</param>
        /// <returns>Task of ApiResponse (InlineResponse200)</returns>
        System.Threading.Tasks.Task<ApiResponse<InlineResponse200>> GetSchoolYearTypesPartitionsAsyncWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, int? schoolYear = null, bool? currentSchoolYear = null, string id = null, string schoolYearDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="schoolYearType"></param>
        /// <returns>Task</returns>
        Task PostSchoolYearTypeAsync(RalvoBexSchoolYearType schoolYearType);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="schoolYearType"></param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<object>> PostSchoolYearTypeAsyncWithHttpInfo(RalvoBexSchoolYearType schoolYearType);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="schoolYearType"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task</returns>
        Task PutSchoolYearTypeAsync(string id, RalvoBexSchoolYearType schoolYearType, string ifMatch = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="schoolYearType"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<object>> PutSchoolYearTypeAsyncWithHttpInfo(string id, RalvoBexSchoolYearType schoolYearType, string ifMatch = null);
    }
}
