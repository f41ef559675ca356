using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Resources;
using Polly;

namespace MelbeLix.Sdk.v3.Api.Resources
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface ILearningStandardsApi : Client.IApiAccessor
    {
        #region Synchronous Operations
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch"> (optional)</param>
        void DeleteLearningStandardById (string id, string ifMatch = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> DeleteLearningStandardByIdWithHttpInfo (string id, string ifMatch = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <returns>List&lt;RalvoBexLearningStandard&gt;</returns>
        List<RalvoBexLearningStandard> DeletesLearningStandards (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexLearningStandard&gt;</returns>
        ApiResponse<List<RalvoBexLearningStandard>> DeletesLearningStandardsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="learningStandardId"> (optional)</param>
        /// <param name="parentLearningStandardId"> (optional)</param>
        /// <param name="learningStandardCategoryDescriptor"> (optional)</param>
        /// <param name="learningStandardScopeDescriptor"> (optional)</param>
        /// <param name="courseTitle"> (optional)</param>
        /// <param name="description"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="learningStandardItemCode"> (optional)</param>
        /// <param name="_namespace"> (optional)</param>
        /// <param name="successCriteria"> (optional)</param>
        /// <param name="uri"> (optional)</param>
        /// <returns>List&lt;RalvoBexLearningStandard&gt;</returns>
        List<RalvoBexLearningStandard> GetLearningStandards (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string learningStandardId = null, string parentLearningStandardId = null, string learningStandardCategoryDescriptor = null, string learningStandardScopeDescriptor = null, string courseTitle = null, string description = null, string id = null, string learningStandardItemCode = null, string _namespace = null, string successCriteria = null, string uri = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="learningStandardId"> (optional)</param>
        /// <param name="parentLearningStandardId"> (optional)</param>
        /// <param name="learningStandardCategoryDescriptor"> (optional)</param>
        /// <param name="learningStandardScopeDescriptor"> (optional)</param>
        /// <param name="courseTitle"> (optional)</param>
        /// <param name="description"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="learningStandardItemCode"> (optional)</param>
        /// <param name="_namespace"> (optional)</param>
        /// <param name="successCriteria"> (optional)</param>
        /// <param name="uri"> (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexLearningStandard&gt;</returns>
        ApiResponse<List<RalvoBexLearningStandard>> GetLearningStandardsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string learningStandardId = null, string parentLearningStandardId = null, string learningStandardCategoryDescriptor = null, string learningStandardScopeDescriptor = null, string courseTitle = null, string description = null, string id = null, string learningStandardItemCode = null, string _namespace = null, string successCriteria = null, string uri = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <returns>RalvoBexLearningStandard</returns>
        RalvoBexLearningStandard GetLearningStandardsById (string id, string ifNoneMatch = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <returns>ApiResponse of RalvoBexLearningStandard</returns>
        ApiResponse<RalvoBexLearningStandard> GetLearningStandardsByIdWithHttpInfo (string id, string ifNoneMatch = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        void PostLearningStandard (RalvoBexLearningStandard learningStandard);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PostLearningStandardWithHttpInfo (RalvoBexLearningStandard learningStandard);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch"> (optional)</param>
        void PutLearningStandard (string id, RalvoBexLearningStandard learningStandard, string ifMatch = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PutLearningStandardWithHttpInfo (string id, RalvoBexLearningStandard learningStandard, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task DeleteLearningStandardByIdAsync (string id, string ifMatch = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteLearningStandardByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <returns>Task of List&lt;RalvoBexLearningStandard&gt;</returns>
        System.Threading.Tasks.Task<List<RalvoBexLearningStandard>> DeletesLearningStandardsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexLearningStandard&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexLearningStandard>>> DeletesLearningStandardsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="learningStandardId"> (optional)</param>
        /// <param name="parentLearningStandardId"> (optional)</param>
        /// <param name="learningStandardCategoryDescriptor"> (optional)</param>
        /// <param name="learningStandardScopeDescriptor"> (optional)</param>
        /// <param name="courseTitle"> (optional)</param>
        /// <param name="description"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="learningStandardItemCode"> (optional)</param>
        /// <param name="_namespace"> (optional)</param>
        /// <param name="successCriteria"> (optional)</param>
        /// <param name="uri"> (optional)</param>
        /// <returns>Task of List&lt;RalvoBexLearningStandard&gt;</returns>
        System.Threading.Tasks.Task<List<RalvoBexLearningStandard>> GetLearningStandardsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string learningStandardId = null, string parentLearningStandardId = null, string learningStandardCategoryDescriptor = null, string learningStandardScopeDescriptor = null, string courseTitle = null, string description = null, string id = null, string learningStandardItemCode = null, string _namespace = null, string successCriteria = null, string uri = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="learningStandardId"> (optional)</param>
        /// <param name="parentLearningStandardId"> (optional)</param>
        /// <param name="learningStandardCategoryDescriptor"> (optional)</param>
        /// <param name="learningStandardScopeDescriptor"> (optional)</param>
        /// <param name="courseTitle"> (optional)</param>
        /// <param name="description"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="learningStandardItemCode"> (optional)</param>
        /// <param name="_namespace"> (optional)</param>
        /// <param name="successCriteria"> (optional)</param>
        /// <param name="uri"> (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexLearningStandard&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexLearningStandard>>> GetLearningStandardsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string learningStandardId = null, string parentLearningStandardId = null, string learningStandardCategoryDescriptor = null, string learningStandardScopeDescriptor = null, string courseTitle = null, string description = null, string id = null, string learningStandardItemCode = null, string _namespace = null, string successCriteria = null, string uri = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <returns>Task of RalvoBexLearningStandard</returns>
        System.Threading.Tasks.Task<RalvoBexLearningStandard> GetLearningStandardsByIdAsync (string id, string ifNoneMatch = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexLearningStandard)</returns>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexLearningStandard>> GetLearningStandardsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PostLearningStandardAsync (RalvoBexLearningStandard learningStandard);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PostLearningStandardAsyncWithHttpInfo (RalvoBexLearningStandard learningStandard);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PutLearningStandardAsync (string id, RalvoBexLearningStandard learningStandard, string ifMatch = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutLearningStandardAsyncWithHttpInfo (string id, RalvoBexLearningStandard learningStandard, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
