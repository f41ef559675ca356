using System;
using System.Collections.Generic;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Resources;

namespace MelbeLix.Sdk.v3.Api.Resources
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IInterventionsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        void DeleteInterventionById (string id, string ifMatch = null);

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> DeleteInterventionByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Retrieves change versions id and additional non-key values for deleted resources.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional, default to 0)</param>
        /// <param name="limit"> (optional, default to 25)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <returns>List&lt;RalvoBexIntervention&gt;</returns>
        List<RalvoBexIntervention> DeletesInterventions (Nullable<int> offset = default, Nullable<int> limit = default, Nullable<int> minChangeVersion = default, Nullable<int> maxChangeVersion = default);

        /// <summary>
        /// Retrieves change versions id and additional non-key values for deleted resources.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional, default to 0)</param>
        /// <param name="limit"> (optional, default to 25)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexIntervention&gt;</returns>
        ApiResponse<List<RalvoBexIntervention>> DeletesInterventionsWithHttpInfo (Nullable<int> offset = default, Nullable<int> limit = default, Nullable<int> minChangeVersion = default, Nullable<int> maxChangeVersion = default);
        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the &#x60;Get&#x60; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional, default to 0)</param>
        /// <param name="limit"> (optional, default to 25)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional, default to false)</param>
        /// <param name="interventionIdentificationCode"> (optional)</param>
        /// <param name="educationOrganizationId"> (optional)</param>
        /// <param name="deliveryMethodDescriptor"> (optional)</param>
        /// <param name="interventionClassDescriptor"> (optional)</param>
        /// <param name="beginDate"> (optional)</param>
        /// <param name="endDate"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="maxDosage"> (optional)</param>
        /// <param name="minDosage"> (optional)</param>
        /// <returns>List&lt;RalvoBexIntervention&gt;</returns>
        List<RalvoBexIntervention> GetInterventions (Nullable<int> offset = default, Nullable<int> limit = default, Nullable<int> minChangeVersion = default, Nullable<int> maxChangeVersion = default, Nullable<bool> totalCount = default, string interventionIdentificationCode = null, Nullable<int> educationOrganizationId = default, string deliveryMethodDescriptor = null, string interventionClassDescriptor = null, Nullable<DateTime> beginDate = default, Nullable<DateTime> endDate = default, string id = null, Nullable<int> maxDosage = default, Nullable<int> minDosage = default);

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the &#x60;Get&#x60; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional, default to 0)</param>
        /// <param name="limit"> (optional, default to 25)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional, default to false)</param>
        /// <param name="interventionIdentificationCode"> (optional)</param>
        /// <param name="educationOrganizationId"> (optional)</param>
        /// <param name="deliveryMethodDescriptor"> (optional)</param>
        /// <param name="interventionClassDescriptor"> (optional)</param>
        /// <param name="beginDate"> (optional)</param>
        /// <param name="endDate"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="maxDosage"> (optional)</param>
        /// <param name="minDosage"> (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexIntervention&gt;</returns>
        ApiResponse<List<RalvoBexIntervention>> GetInterventionsWithHttpInfo (Nullable<int> offset = default, Nullable<int> limit = default, Nullable<int> minChangeVersion = default, Nullable<int> maxChangeVersion = default, Nullable<bool> totalCount = default, string interventionIdentificationCode = null, Nullable<int> educationOrganizationId = default, string deliveryMethodDescriptor = null, string interventionClassDescriptor = null, Nullable<DateTime> beginDate = default, Nullable<DateTime> endDate = default, string id = null, Nullable<int> maxDosage = default, Nullable<int> minDosage = default);
        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the &#x60;Get{id}&#x60; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <returns>RalvoBexIntervention</returns>
        RalvoBexIntervention GetInterventionsById (string id, string ifNoneMatch = null);

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the &#x60;Get{id}&#x60; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <returns>ApiResponse of RalvoBexIntervention</returns>
        ApiResponse<RalvoBexIntervention> GetInterventionsByIdWithHttpInfo (string id, string ifNoneMatch = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="intervention"></param>
        void PostIntervention (RalvoBexIntervention intervention);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="intervention"></param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PostInterventionWithHttpInfo (RalvoBexIntervention intervention);
        /// <summary>
        /// Updates or creates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="intervention"></param>
        void PutIntervention (string id, RalvoBexIntervention intervention, string ifMatch = null);

        /// <summary>
        /// Updates or creates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="intervention"></param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PutInterventionWithHttpInfo (string id, RalvoBexIntervention intervention, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task DeleteInterventionByIdAsync (string id, string ifMatch = null);

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteInterventionByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Retrieves change versions id and additional non-key values for deleted resources.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional, default to 0)</param>
        /// <param name="limit"> (optional, default to 25)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <returns>Task of List&lt;RalvoBexIntervention&gt;</returns>
        System.Threading.Tasks.Task<List<RalvoBexIntervention>> DeletesInterventionsAsync (Nullable<int> offset = default, Nullable<int> limit = default, Nullable<int> minChangeVersion = default, Nullable<int> maxChangeVersion = default);

        /// <summary>
        /// Retrieves change versions id and additional non-key values for deleted resources.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional, default to 0)</param>
        /// <param name="limit"> (optional, default to 25)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexIntervention&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexIntervention>>> DeletesInterventionsAsyncWithHttpInfo (Nullable<int> offset = default, Nullable<int> limit = default, Nullable<int> minChangeVersion = default, Nullable<int> maxChangeVersion = default);
        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the &#x60;Get&#x60; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional, default to 0)</param>
        /// <param name="limit"> (optional, default to 25)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional, default to false)</param>
        /// <param name="interventionIdentificationCode"> (optional)</param>
        /// <param name="educationOrganizationId"> (optional)</param>
        /// <param name="deliveryMethodDescriptor"> (optional)</param>
        /// <param name="interventionClassDescriptor"> (optional)</param>
        /// <param name="beginDate"> (optional)</param>
        /// <param name="endDate"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="maxDosage"> (optional)</param>
        /// <param name="minDosage"> (optional)</param>
        /// <returns>Task of List&lt;RalvoBexIntervention&gt;</returns>
        System.Threading.Tasks.Task<List<RalvoBexIntervention>> GetInterventionsAsync (Nullable<int> offset = default, Nullable<int> limit = default, Nullable<int> minChangeVersion = default, Nullable<int> maxChangeVersion = default, Nullable<bool> totalCount = default, string interventionIdentificationCode = null, Nullable<int> educationOrganizationId = default, string deliveryMethodDescriptor = null, string interventionClassDescriptor = null, Nullable<DateTime> beginDate = default, Nullable<DateTime> endDate = default, string id = null, Nullable<int> maxDosage = default, Nullable<int> minDosage = default);

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the &#x60;Get&#x60; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional, default to 0)</param>
        /// <param name="limit"> (optional, default to 25)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional, default to false)</param>
        /// <param name="interventionIdentificationCode"> (optional)</param>
        /// <param name="educationOrganizationId"> (optional)</param>
        /// <param name="deliveryMethodDescriptor"> (optional)</param>
        /// <param name="interventionClassDescriptor"> (optional)</param>
        /// <param name="beginDate"> (optional)</param>
        /// <param name="endDate"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="maxDosage"> (optional)</param>
        /// <param name="minDosage"> (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexIntervention&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexIntervention>>> GetInterventionsAsyncWithHttpInfo (Nullable<int> offset = default, Nullable<int> limit = default, Nullable<int> minChangeVersion = default, Nullable<int> maxChangeVersion = default, Nullable<bool> totalCount = default, string interventionIdentificationCode = null, Nullable<int> educationOrganizationId = default, string deliveryMethodDescriptor = null, string interventionClassDescriptor = null, Nullable<DateTime> beginDate = default, Nullable<DateTime> endDate = default, string id = null, Nullable<int> maxDosage = default, Nullable<int> minDosage = default);
        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the &#x60;Get{id}&#x60; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <returns>Task of RalvoBexIntervention</returns>
        System.Threading.Tasks.Task<RalvoBexIntervention> GetInterventionsByIdAsync (string id, string ifNoneMatch = null);

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the &#x60;Get{id}&#x60; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <returns>Task of ApiResponse (RalvoBexIntervention)</returns>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexIntervention>> GetInterventionsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="intervention"></param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PostInterventionAsync (RalvoBexIntervention intervention);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="intervention"></param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PostInterventionAsyncWithHttpInfo (RalvoBexIntervention intervention);
        /// <summary>
        /// Updates or creates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="intervention"></param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PutInterventionAsync (string id, RalvoBexIntervention intervention, string ifMatch = null);

        /// <summary>
        /// Updates or creates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="intervention"></param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutInterventionAsyncWithHttpInfo (string id, RalvoBexIntervention intervention, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
