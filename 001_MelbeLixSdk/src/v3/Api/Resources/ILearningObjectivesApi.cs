using System;
using System.Collections.Generic;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Resources;

namespace MelbeLix.Sdk.v3.Api.Resources
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface ILearningObjectivesApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        void DeleteLearningObjectiveById (string id, string ifMatch = null);

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> DeleteLearningObjectiveByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Retrieves change versions id and additional non-key values for deleted resources.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional, default to 0)</param>
        /// <param name="limit"> (optional, default to 25)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <returns>List&lt;RalvoBexLearningObjective&gt;</returns>
        List<RalvoBexLearningObjective> DeletesLearningObjectives (Nullable<int> offset = default, Nullable<int> limit = default, Nullable<int> minChangeVersion = default, Nullable<int> maxChangeVersion = default);

        /// <summary>
        /// Retrieves change versions id and additional non-key values for deleted resources.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional, default to 0)</param>
        /// <param name="limit"> (optional, default to 25)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexLearningObjective&gt;</returns>
        ApiResponse<List<RalvoBexLearningObjective>> DeletesLearningObjectivesWithHttpInfo (Nullable<int> offset = default, Nullable<int> limit = default, Nullable<int> minChangeVersion = default, Nullable<int> maxChangeVersion = default);
        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the &#x60;Get&#x60; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional, default to 0)</param>
        /// <param name="limit"> (optional, default to 25)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional, default to false)</param>
        /// <param name="learningObjectiveId"> (optional)</param>
        /// <param name="_namespace"> (optional)</param>
        /// <param name="parentLearningObjectiveId"> (optional)</param>
        /// <param name="parentNamespace"> (optional)</param>
        /// <param name="description"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="nomenclature"> (optional)</param>
        /// <param name="objective"> (optional)</param>
        /// <param name="successCriteria"> (optional)</param>
        /// <returns>List&lt;RalvoBexLearningObjective&gt;</returns>
        List<RalvoBexLearningObjective> GetLearningObjectives (Nullable<int> offset = default, Nullable<int> limit = default, Nullable<int> minChangeVersion = default, Nullable<int> maxChangeVersion = default, Nullable<bool> totalCount = default, string learningObjectiveId = null, string _namespace = null, string parentLearningObjectiveId = null, string parentNamespace = null, string description = null, string id = null, string nomenclature = null, string objective = null, string successCriteria = null);

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the &#x60;Get&#x60; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional, default to 0)</param>
        /// <param name="limit"> (optional, default to 25)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional, default to false)</param>
        /// <param name="learningObjectiveId"> (optional)</param>
        /// <param name="_namespace"> (optional)</param>
        /// <param name="parentLearningObjectiveId"> (optional)</param>
        /// <param name="parentNamespace"> (optional)</param>
        /// <param name="description"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="nomenclature"> (optional)</param>
        /// <param name="objective"> (optional)</param>
        /// <param name="successCriteria"> (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexLearningObjective&gt;</returns>
        ApiResponse<List<RalvoBexLearningObjective>> GetLearningObjectivesWithHttpInfo (Nullable<int> offset = default, Nullable<int> limit = default, Nullable<int> minChangeVersion = default, Nullable<int> maxChangeVersion = default, Nullable<bool> totalCount = default, string learningObjectiveId = null, string _namespace = null, string parentLearningObjectiveId = null, string parentNamespace = null, string description = null, string id = null, string nomenclature = null, string objective = null, string successCriteria = null);
        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the &#x60;Get{id}&#x60; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <returns>RalvoBexLearningObjective</returns>
        RalvoBexLearningObjective GetLearningObjectivesById (string id, string ifNoneMatch = null);

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the &#x60;Get{id}&#x60; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <returns>ApiResponse of RalvoBexLearningObjective</returns>
        ApiResponse<RalvoBexLearningObjective> GetLearningObjectivesByIdWithHttpInfo (string id, string ifNoneMatch = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="learningObjective"></param>
        void PostLearningObjective (RalvoBexLearningObjective learningObjective);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="learningObjective"></param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PostLearningObjectiveWithHttpInfo (RalvoBexLearningObjective learningObjective);
        /// <summary>
        /// Updates or creates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="learningObjective"></param>
        void PutLearningObjective (string id, RalvoBexLearningObjective learningObjective, string ifMatch = null);

        /// <summary>
        /// Updates or creates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="learningObjective"></param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PutLearningObjectiveWithHttpInfo (string id, RalvoBexLearningObjective learningObjective, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task DeleteLearningObjectiveByIdAsync (string id, string ifMatch = null);

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteLearningObjectiveByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Retrieves change versions id and additional non-key values for deleted resources.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional, default to 0)</param>
        /// <param name="limit"> (optional, default to 25)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <returns>Task of List&lt;RalvoBexLearningObjective&gt;</returns>
        System.Threading.Tasks.Task<List<RalvoBexLearningObjective>> DeletesLearningObjectivesAsync (Nullable<int> offset = default, Nullable<int> limit = default, Nullable<int> minChangeVersion = default, Nullable<int> maxChangeVersion = default);

        /// <summary>
        /// Retrieves change versions id and additional non-key values for deleted resources.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional, default to 0)</param>
        /// <param name="limit"> (optional, default to 25)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexLearningObjective&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexLearningObjective>>> DeletesLearningObjectivesAsyncWithHttpInfo (Nullable<int> offset = default, Nullable<int> limit = default, Nullable<int> minChangeVersion = default, Nullable<int> maxChangeVersion = default);
        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the &#x60;Get&#x60; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional, default to 0)</param>
        /// <param name="limit"> (optional, default to 25)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional, default to false)</param>
        /// <param name="learningObjectiveId"> (optional)</param>
        /// <param name="_namespace"> (optional)</param>
        /// <param name="parentLearningObjectiveId"> (optional)</param>
        /// <param name="parentNamespace"> (optional)</param>
        /// <param name="description"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="nomenclature"> (optional)</param>
        /// <param name="objective"> (optional)</param>
        /// <param name="successCriteria"> (optional)</param>
        /// <returns>Task of List&lt;RalvoBexLearningObjective&gt;</returns>
        System.Threading.Tasks.Task<List<RalvoBexLearningObjective>> GetLearningObjectivesAsync (Nullable<int> offset = default, Nullable<int> limit = default, Nullable<int> minChangeVersion = default, Nullable<int> maxChangeVersion = default, Nullable<bool> totalCount = default, string learningObjectiveId = null, string _namespace = null, string parentLearningObjectiveId = null, string parentNamespace = null, string description = null, string id = null, string nomenclature = null, string objective = null, string successCriteria = null);

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the &#x60;Get&#x60; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional, default to 0)</param>
        /// <param name="limit"> (optional, default to 25)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional, default to false)</param>
        /// <param name="learningObjectiveId"> (optional)</param>
        /// <param name="_namespace"> (optional)</param>
        /// <param name="parentLearningObjectiveId"> (optional)</param>
        /// <param name="parentNamespace"> (optional)</param>
        /// <param name="description"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="nomenclature"> (optional)</param>
        /// <param name="objective"> (optional)</param>
        /// <param name="successCriteria"> (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexLearningObjective&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexLearningObjective>>> GetLearningObjectivesAsyncWithHttpInfo (Nullable<int> offset = default, Nullable<int> limit = default, Nullable<int> minChangeVersion = default, Nullable<int> maxChangeVersion = default, Nullable<bool> totalCount = default, string learningObjectiveId = null, string _namespace = null, string parentLearningObjectiveId = null, string parentNamespace = null, string description = null, string id = null, string nomenclature = null, string objective = null, string successCriteria = null);
        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the &#x60;Get{id}&#x60; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <returns>Task of RalvoBexLearningObjective</returns>
        System.Threading.Tasks.Task<RalvoBexLearningObjective> GetLearningObjectivesByIdAsync (string id, string ifNoneMatch = null);

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the &#x60;Get{id}&#x60; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <returns>Task of ApiResponse (RalvoBexLearningObjective)</returns>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexLearningObjective>> GetLearningObjectivesByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="learningObjective"></param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PostLearningObjectiveAsync (RalvoBexLearningObjective learningObjective);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="learningObjective"></param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PostLearningObjectiveAsyncWithHttpInfo (RalvoBexLearningObjective learningObjective);
        /// <summary>
        /// Updates or creates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="learningObjective"></param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PutLearningObjectiveAsync (string id, RalvoBexLearningObjective learningObjective, string ifMatch = null);

        /// <summary>
        /// Updates or creates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="learningObjective"></param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutLearningObjectiveAsyncWithHttpInfo (string id, RalvoBexLearningObjective learningObjective, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
