using System;
using System.Collections.Generic;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Resources;

namespace MelbeLix.Sdk.v3.Api.Resources
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface ILearningStandardEquivalenceAssociationsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        void DeleteLearningStandardEquivalenceAssociationById (string id, string ifMatch = null);

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> DeleteLearningStandardEquivalenceAssociationByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Retrieves change versions id and additional non-key values for deleted resources.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional, default to 0)</param>
        /// <param name="limit"> (optional, default to 25)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <returns>List&lt;RalvoBexLearningStandardEquivalenceAssociation&gt;</returns>
        List<RalvoBexLearningStandardEquivalenceAssociation> DeletesLearningStandardEquivalenceAssociations (Nullable<int> offset = default, Nullable<int> limit = default, Nullable<int> minChangeVersion = default, Nullable<int> maxChangeVersion = default);

        /// <summary>
        /// Retrieves change versions id and additional non-key values for deleted resources.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional, default to 0)</param>
        /// <param name="limit"> (optional, default to 25)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexLearningStandardEquivalenceAssociation&gt;</returns>
        ApiResponse<List<RalvoBexLearningStandardEquivalenceAssociation>> DeletesLearningStandardEquivalenceAssociationsWithHttpInfo (Nullable<int> offset = default, Nullable<int> limit = default, Nullable<int> minChangeVersion = default, Nullable<int> maxChangeVersion = default);
        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the &#x60;Get&#x60; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional, default to 0)</param>
        /// <param name="limit"> (optional, default to 25)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional, default to false)</param>
        /// <param name="_namespace"> (optional)</param>
        /// <param name="sourceLearningStandardId"> (optional)</param>
        /// <param name="targetLearningStandardId"> (optional)</param>
        /// <param name="learningStandardEquivalenceStrengthDescriptor"> (optional)</param>
        /// <param name="effectiveDate"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="learningStandardEquivalenceStrengthDescription"> (optional)</param>
        /// <returns>List&lt;RalvoBexLearningStandardEquivalenceAssociation&gt;</returns>
        List<RalvoBexLearningStandardEquivalenceAssociation> GetLearningStandardEquivalenceAssociations (Nullable<int> offset = default, Nullable<int> limit = default, Nullable<int> minChangeVersion = default, Nullable<int> maxChangeVersion = default, Nullable<bool> totalCount = default, string _namespace = null, string sourceLearningStandardId = null, string targetLearningStandardId = null, string learningStandardEquivalenceStrengthDescriptor = null, Nullable<DateTime> effectiveDate = default, string id = null, string learningStandardEquivalenceStrengthDescription = null);

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the &#x60;Get&#x60; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional, default to 0)</param>
        /// <param name="limit"> (optional, default to 25)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional, default to false)</param>
        /// <param name="_namespace"> (optional)</param>
        /// <param name="sourceLearningStandardId"> (optional)</param>
        /// <param name="targetLearningStandardId"> (optional)</param>
        /// <param name="learningStandardEquivalenceStrengthDescriptor"> (optional)</param>
        /// <param name="effectiveDate"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="learningStandardEquivalenceStrengthDescription"> (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexLearningStandardEquivalenceAssociation&gt;</returns>
        ApiResponse<List<RalvoBexLearningStandardEquivalenceAssociation>> GetLearningStandardEquivalenceAssociationsWithHttpInfo (Nullable<int> offset = default, Nullable<int> limit = default, Nullable<int> minChangeVersion = default, Nullable<int> maxChangeVersion = default, Nullable<bool> totalCount = default, string _namespace = null, string sourceLearningStandardId = null, string targetLearningStandardId = null, string learningStandardEquivalenceStrengthDescriptor = null, Nullable<DateTime> effectiveDate = default, string id = null, string learningStandardEquivalenceStrengthDescription = null);
        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the &#x60;Get{id}&#x60; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <returns>RalvoBexLearningStandardEquivalenceAssociation</returns>
        RalvoBexLearningStandardEquivalenceAssociation GetLearningStandardEquivalenceAssociationsById (string id, string ifNoneMatch = null);

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the &#x60;Get{id}&#x60; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <returns>ApiResponse of RalvoBexLearningStandardEquivalenceAssociation</returns>
        ApiResponse<RalvoBexLearningStandardEquivalenceAssociation> GetLearningStandardEquivalenceAssociationsByIdWithHttpInfo (string id, string ifNoneMatch = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="learningStandardEquivalenceAssociation"></param>
        void PostLearningStandardEquivalenceAssociation (RalvoBexLearningStandardEquivalenceAssociation learningStandardEquivalenceAssociation);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="learningStandardEquivalenceAssociation"></param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PostLearningStandardEquivalenceAssociationWithHttpInfo (RalvoBexLearningStandardEquivalenceAssociation learningStandardEquivalenceAssociation);
        /// <summary>
        /// Updates or creates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="learningStandardEquivalenceAssociation"></param>
        void PutLearningStandardEquivalenceAssociation (string id, RalvoBexLearningStandardEquivalenceAssociation learningStandardEquivalenceAssociation, string ifMatch = null);

        /// <summary>
        /// Updates or creates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="learningStandardEquivalenceAssociation"></param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PutLearningStandardEquivalenceAssociationWithHttpInfo (string id, RalvoBexLearningStandardEquivalenceAssociation learningStandardEquivalenceAssociation, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task DeleteLearningStandardEquivalenceAssociationByIdAsync (string id, string ifMatch = null);

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteLearningStandardEquivalenceAssociationByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Retrieves change versions id and additional non-key values for deleted resources.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional, default to 0)</param>
        /// <param name="limit"> (optional, default to 25)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <returns>Task of List&lt;RalvoBexLearningStandardEquivalenceAssociation&gt;</returns>
        System.Threading.Tasks.Task<List<RalvoBexLearningStandardEquivalenceAssociation>> DeletesLearningStandardEquivalenceAssociationsAsync (Nullable<int> offset = default, Nullable<int> limit = default, Nullable<int> minChangeVersion = default, Nullable<int> maxChangeVersion = default);

        /// <summary>
        /// Retrieves change versions id and additional non-key values for deleted resources.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional, default to 0)</param>
        /// <param name="limit"> (optional, default to 25)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexLearningStandardEquivalenceAssociation&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexLearningStandardEquivalenceAssociation>>> DeletesLearningStandardEquivalenceAssociationsAsyncWithHttpInfo (Nullable<int> offset = default, Nullable<int> limit = default, Nullable<int> minChangeVersion = default, Nullable<int> maxChangeVersion = default);
        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the &#x60;Get&#x60; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional, default to 0)</param>
        /// <param name="limit"> (optional, default to 25)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional, default to false)</param>
        /// <param name="_namespace"> (optional)</param>
        /// <param name="sourceLearningStandardId"> (optional)</param>
        /// <param name="targetLearningStandardId"> (optional)</param>
        /// <param name="learningStandardEquivalenceStrengthDescriptor"> (optional)</param>
        /// <param name="effectiveDate"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="learningStandardEquivalenceStrengthDescription"> (optional)</param>
        /// <returns>Task of List&lt;RalvoBexLearningStandardEquivalenceAssociation&gt;</returns>
        System.Threading.Tasks.Task<List<RalvoBexLearningStandardEquivalenceAssociation>> GetLearningStandardEquivalenceAssociationsAsync (Nullable<int> offset = default, Nullable<int> limit = default, Nullable<int> minChangeVersion = default, Nullable<int> maxChangeVersion = default, Nullable<bool> totalCount = default, string _namespace = null, string sourceLearningStandardId = null, string targetLearningStandardId = null, string learningStandardEquivalenceStrengthDescriptor = null, Nullable<DateTime> effectiveDate = default, string id = null, string learningStandardEquivalenceStrengthDescription = null);

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the &#x60;Get&#x60; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional, default to 0)</param>
        /// <param name="limit"> (optional, default to 25)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional, default to false)</param>
        /// <param name="_namespace"> (optional)</param>
        /// <param name="sourceLearningStandardId"> (optional)</param>
        /// <param name="targetLearningStandardId"> (optional)</param>
        /// <param name="learningStandardEquivalenceStrengthDescriptor"> (optional)</param>
        /// <param name="effectiveDate"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="learningStandardEquivalenceStrengthDescription"> (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexLearningStandardEquivalenceAssociation&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexLearningStandardEquivalenceAssociation>>> GetLearningStandardEquivalenceAssociationsAsyncWithHttpInfo (Nullable<int> offset = default, Nullable<int> limit = default, Nullable<int> minChangeVersion = default, Nullable<int> maxChangeVersion = default, Nullable<bool> totalCount = default, string _namespace = null, string sourceLearningStandardId = null, string targetLearningStandardId = null, string learningStandardEquivalenceStrengthDescriptor = null, Nullable<DateTime> effectiveDate = default, string id = null, string learningStandardEquivalenceStrengthDescription = null);
        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the &#x60;Get{id}&#x60; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <returns>Task of RalvoBexLearningStandardEquivalenceAssociation</returns>
        System.Threading.Tasks.Task<RalvoBexLearningStandardEquivalenceAssociation> GetLearningStandardEquivalenceAssociationsByIdAsync (string id, string ifNoneMatch = null);

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the &#x60;Get{id}&#x60; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <returns>Task of ApiResponse (RalvoBexLearningStandardEquivalenceAssociation)</returns>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexLearningStandardEquivalenceAssociation>> GetLearningStandardEquivalenceAssociationsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="learningStandardEquivalenceAssociation"></param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PostLearningStandardEquivalenceAssociationAsync (RalvoBexLearningStandardEquivalenceAssociation learningStandardEquivalenceAssociation);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="learningStandardEquivalenceAssociation"></param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PostLearningStandardEquivalenceAssociationAsyncWithHttpInfo (RalvoBexLearningStandardEquivalenceAssociation learningStandardEquivalenceAssociation);
        /// <summary>
        /// Updates or creates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="learningStandardEquivalenceAssociation"></param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PutLearningStandardEquivalenceAssociationAsync (string id, RalvoBexLearningStandardEquivalenceAssociation learningStandardEquivalenceAssociation, string ifMatch = null);

        /// <summary>
        /// Updates or creates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="learningStandardEquivalenceAssociation"></param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutLearningStandardEquivalenceAssociationAsyncWithHttpInfo (string id, RalvoBexLearningStandardEquivalenceAssociation learningStandardEquivalenceAssociation, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
