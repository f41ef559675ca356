using System;
using System.Collections.Generic;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Resources;

namespace MelbeLix.Sdk.v3.Api.Resources
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IInterventionStudiesApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        void DeleteInterventionStudyById (string id, string ifMatch = null);

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> DeleteInterventionStudyByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Retrieves change versions id and additional non-key values for deleted resources.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional, default to 0)</param>
        /// <param name="limit"> (optional, default to 25)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <returns>List&lt;RalvoBexInterventionStudy&gt;</returns>
        List<RalvoBexInterventionStudy> DeletesInterventionStudies (Nullable<int> offset = default, Nullable<int> limit = default, Nullable<int> minChangeVersion = default, Nullable<int> maxChangeVersion = default);

        /// <summary>
        /// Retrieves change versions id and additional non-key values for deleted resources.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional, default to 0)</param>
        /// <param name="limit"> (optional, default to 25)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexInterventionStudy&gt;</returns>
        ApiResponse<List<RalvoBexInterventionStudy>> DeletesInterventionStudiesWithHttpInfo (Nullable<int> offset = default, Nullable<int> limit = default, Nullable<int> minChangeVersion = default, Nullable<int> maxChangeVersion = default);
        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the &#x60;Get&#x60; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional, default to 0)</param>
        /// <param name="limit"> (optional, default to 25)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional, default to false)</param>
        /// <param name="interventionStudyIdentificationCode"> (optional)</param>
        /// <param name="educationOrganizationId"> (optional)</param>
        /// <param name="interventionPrescriptionEducationOrganizationId"> (optional)</param>
        /// <param name="interventionPrescriptionIdentificationCode"> (optional)</param>
        /// <param name="deliveryMethodDescriptor"> (optional)</param>
        /// <param name="interventionClassDescriptor"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="participants"> (optional)</param>
        /// <returns>List&lt;RalvoBexInterventionStudy&gt;</returns>
        List<RalvoBexInterventionStudy> GetInterventionStudies (Nullable<int> offset = default, Nullable<int> limit = default, Nullable<int> minChangeVersion = default, Nullable<int> maxChangeVersion = default, Nullable<bool> totalCount = default, string interventionStudyIdentificationCode = null, Nullable<int> educationOrganizationId = default, Nullable<int> interventionPrescriptionEducationOrganizationId = default, string interventionPrescriptionIdentificationCode = null, string deliveryMethodDescriptor = null, string interventionClassDescriptor = null, string id = null, Nullable<int> participants = default);

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the &#x60;Get&#x60; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional, default to 0)</param>
        /// <param name="limit"> (optional, default to 25)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional, default to false)</param>
        /// <param name="interventionStudyIdentificationCode"> (optional)</param>
        /// <param name="educationOrganizationId"> (optional)</param>
        /// <param name="interventionPrescriptionEducationOrganizationId"> (optional)</param>
        /// <param name="interventionPrescriptionIdentificationCode"> (optional)</param>
        /// <param name="deliveryMethodDescriptor"> (optional)</param>
        /// <param name="interventionClassDescriptor"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="participants"> (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexInterventionStudy&gt;</returns>
        ApiResponse<List<RalvoBexInterventionStudy>> GetInterventionStudiesWithHttpInfo (Nullable<int> offset = default, Nullable<int> limit = default, Nullable<int> minChangeVersion = default, Nullable<int> maxChangeVersion = default, Nullable<bool> totalCount = default, string interventionStudyIdentificationCode = null, Nullable<int> educationOrganizationId = default, Nullable<int> interventionPrescriptionEducationOrganizationId = default, string interventionPrescriptionIdentificationCode = null, string deliveryMethodDescriptor = null, string interventionClassDescriptor = null, string id = null, Nullable<int> participants = default);
        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the &#x60;Get{id}&#x60; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <returns>RalvoBexInterventionStudy</returns>
        RalvoBexInterventionStudy GetInterventionStudiesById (string id, string ifNoneMatch = null);

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the &#x60;Get{id}&#x60; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <returns>ApiResponse of RalvoBexInterventionStudy</returns>
        ApiResponse<RalvoBexInterventionStudy> GetInterventionStudiesByIdWithHttpInfo (string id, string ifNoneMatch = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="interventionStudy"></param>
        void PostInterventionStudy (RalvoBexInterventionStudy interventionStudy);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="interventionStudy"></param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PostInterventionStudyWithHttpInfo (RalvoBexInterventionStudy interventionStudy);
        /// <summary>
        /// Updates or creates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="interventionStudy"></param>
        void PutInterventionStudy (string id, RalvoBexInterventionStudy interventionStudy, string ifMatch = null);

        /// <summary>
        /// Updates or creates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="interventionStudy"></param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PutInterventionStudyWithHttpInfo (string id, RalvoBexInterventionStudy interventionStudy, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task DeleteInterventionStudyByIdAsync (string id, string ifMatch = null);

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteInterventionStudyByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Retrieves change versions id and additional non-key values for deleted resources.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional, default to 0)</param>
        /// <param name="limit"> (optional, default to 25)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <returns>Task of List&lt;RalvoBexInterventionStudy&gt;</returns>
        System.Threading.Tasks.Task<List<RalvoBexInterventionStudy>> DeletesInterventionStudiesAsync (Nullable<int> offset = default, Nullable<int> limit = default, Nullable<int> minChangeVersion = default, Nullable<int> maxChangeVersion = default);

        /// <summary>
        /// Retrieves change versions id and additional non-key values for deleted resources.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional, default to 0)</param>
        /// <param name="limit"> (optional, default to 25)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexInterventionStudy&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexInterventionStudy>>> DeletesInterventionStudiesAsyncWithHttpInfo (Nullable<int> offset = default, Nullable<int> limit = default, Nullable<int> minChangeVersion = default, Nullable<int> maxChangeVersion = default);
        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the &#x60;Get&#x60; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional, default to 0)</param>
        /// <param name="limit"> (optional, default to 25)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional, default to false)</param>
        /// <param name="interventionStudyIdentificationCode"> (optional)</param>
        /// <param name="educationOrganizationId"> (optional)</param>
        /// <param name="interventionPrescriptionEducationOrganizationId"> (optional)</param>
        /// <param name="interventionPrescriptionIdentificationCode"> (optional)</param>
        /// <param name="deliveryMethodDescriptor"> (optional)</param>
        /// <param name="interventionClassDescriptor"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="participants"> (optional)</param>
        /// <returns>Task of List&lt;RalvoBexInterventionStudy&gt;</returns>
        System.Threading.Tasks.Task<List<RalvoBexInterventionStudy>> GetInterventionStudiesAsync (Nullable<int> offset = default, Nullable<int> limit = default, Nullable<int> minChangeVersion = default, Nullable<int> maxChangeVersion = default, Nullable<bool> totalCount = default, string interventionStudyIdentificationCode = null, Nullable<int> educationOrganizationId = default, Nullable<int> interventionPrescriptionEducationOrganizationId = default, string interventionPrescriptionIdentificationCode = null, string deliveryMethodDescriptor = null, string interventionClassDescriptor = null, string id = null, Nullable<int> participants = default);

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the &#x60;Get&#x60; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional, default to 0)</param>
        /// <param name="limit"> (optional, default to 25)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional, default to false)</param>
        /// <param name="interventionStudyIdentificationCode"> (optional)</param>
        /// <param name="educationOrganizationId"> (optional)</param>
        /// <param name="interventionPrescriptionEducationOrganizationId"> (optional)</param>
        /// <param name="interventionPrescriptionIdentificationCode"> (optional)</param>
        /// <param name="deliveryMethodDescriptor"> (optional)</param>
        /// <param name="interventionClassDescriptor"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="participants"> (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexInterventionStudy&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexInterventionStudy>>> GetInterventionStudiesAsyncWithHttpInfo (Nullable<int> offset = default, Nullable<int> limit = default, Nullable<int> minChangeVersion = default, Nullable<int> maxChangeVersion = default, Nullable<bool> totalCount = default, string interventionStudyIdentificationCode = null, Nullable<int> educationOrganizationId = default, Nullable<int> interventionPrescriptionEducationOrganizationId = default, string interventionPrescriptionIdentificationCode = null, string deliveryMethodDescriptor = null, string interventionClassDescriptor = null, string id = null, Nullable<int> participants = default);
        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the &#x60;Get{id}&#x60; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <returns>Task of RalvoBexInterventionStudy</returns>
        System.Threading.Tasks.Task<RalvoBexInterventionStudy> GetInterventionStudiesByIdAsync (string id, string ifNoneMatch = null);

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the &#x60;Get{id}&#x60; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <returns>Task of ApiResponse (RalvoBexInterventionStudy)</returns>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexInterventionStudy>> GetInterventionStudiesByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="interventionStudy"></param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PostInterventionStudyAsync (RalvoBexInterventionStudy interventionStudy);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="interventionStudy"></param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PostInterventionStudyAsyncWithHttpInfo (RalvoBexInterventionStudy interventionStudy);
        /// <summary>
        /// Updates or creates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="interventionStudy"></param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PutInterventionStudyAsync (string id, RalvoBexInterventionStudy interventionStudy, string ifMatch = null);

        /// <summary>
        /// Updates or creates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="interventionStudy"></param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutInterventionStudyAsyncWithHttpInfo (string id, RalvoBexInterventionStudy interventionStudy, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
