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
    public interface IObjectiveAssessmentsApi : Client.IApiAccessor
    {
        #region Synchronous Operations
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch"> (optional)</param>
        void DeleteObjectiveAssessmentById (string id, string ifMatch = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> DeleteObjectiveAssessmentByIdWithHttpInfo (string id, string ifMatch = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <returns>List&lt;RalvoBexObjectiveAssessment&gt;</returns>
        List<RalvoBexObjectiveAssessment> DeletesObjectiveAssessments (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexObjectiveAssessment&gt;</returns>
        ApiResponse<List<RalvoBexObjectiveAssessment>> DeletesObjectiveAssessmentsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="identificationCode"> (optional)</param>
        /// <param name="assessmentIdentifier"> (optional)</param>
        /// <param name="_namespace"> (optional)</param>
        /// <param name="parentIdentificationCode"> (optional)</param>
        /// <param name="academicSubjectDescriptor"> (optional)</param>
        /// <param name="description"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="maxRawScore"> (optional)</param>
        /// <param name="nomenclature"> (optional)</param>
        /// <param name="percentOfAssessment"> (optional)</param>
        /// <returns>List&lt;RalvoBexObjectiveAssessment&gt;</returns>
        List<RalvoBexObjectiveAssessment> GetObjectiveAssessments (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string identificationCode = null, string assessmentIdentifier = null, string _namespace = null, string parentIdentificationCode = null, string academicSubjectDescriptor = null, string description = null, string id = null, double? maxRawScore = null, string nomenclature = null, double? percentOfAssessment = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="identificationCode"> (optional)</param>
        /// <param name="assessmentIdentifier"> (optional)</param>
        /// <param name="_namespace"> (optional)</param>
        /// <param name="parentIdentificationCode"> (optional)</param>
        /// <param name="academicSubjectDescriptor"> (optional)</param>
        /// <param name="description"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="maxRawScore"> (optional)</param>
        /// <param name="nomenclature"> (optional)</param>
        /// <param name="percentOfAssessment"> (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexObjectiveAssessment&gt;</returns>
        ApiResponse<List<RalvoBexObjectiveAssessment>> GetObjectiveAssessmentsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string identificationCode = null, string assessmentIdentifier = null, string _namespace = null, string parentIdentificationCode = null, string academicSubjectDescriptor = null, string description = null, string id = null, double? maxRawScore = null, string nomenclature = null, double? percentOfAssessment = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <returns>RalvoBexObjectiveAssessment</returns>
        RalvoBexObjectiveAssessment GetObjectiveAssessmentsById (string id, string ifNoneMatch = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <returns>ApiResponse of RalvoBexObjectiveAssessment</returns>
        ApiResponse<RalvoBexObjectiveAssessment> GetObjectiveAssessmentsByIdWithHttpInfo (string id, string ifNoneMatch = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        void PostObjectiveAssessment (RalvoBexObjectiveAssessment objectiveAssessment);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PostObjectiveAssessmentWithHttpInfo (RalvoBexObjectiveAssessment objectiveAssessment);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch"> (optional)</param>
        void PutObjectiveAssessment (string id, RalvoBexObjectiveAssessment objectiveAssessment, string ifMatch = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PutObjectiveAssessmentWithHttpInfo (string id, RalvoBexObjectiveAssessment objectiveAssessment, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task DeleteObjectiveAssessmentByIdAsync (string id, string ifMatch = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteObjectiveAssessmentByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <returns>Task of List&lt;RalvoBexObjectiveAssessment&gt;</returns>
        System.Threading.Tasks.Task<List<RalvoBexObjectiveAssessment>> DeletesObjectiveAssessmentsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexObjectiveAssessment&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexObjectiveAssessment>>> DeletesObjectiveAssessmentsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="identificationCode"> (optional)</param>
        /// <param name="assessmentIdentifier"> (optional)</param>
        /// <param name="_namespace"> (optional)</param>
        /// <param name="parentIdentificationCode"> (optional)</param>
        /// <param name="academicSubjectDescriptor"> (optional)</param>
        /// <param name="description"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="maxRawScore"> (optional)</param>
        /// <param name="nomenclature"> (optional)</param>
        /// <param name="percentOfAssessment"> (optional)</param>
        /// <returns>Task of List&lt;RalvoBexObjectiveAssessment&gt;</returns>
        System.Threading.Tasks.Task<List<RalvoBexObjectiveAssessment>> GetObjectiveAssessmentsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string identificationCode = null, string assessmentIdentifier = null, string _namespace = null, string parentIdentificationCode = null, string academicSubjectDescriptor = null, string description = null, string id = null, double? maxRawScore = null, string nomenclature = null, double? percentOfAssessment = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="identificationCode"> (optional)</param>
        /// <param name="assessmentIdentifier"> (optional)</param>
        /// <param name="_namespace"> (optional)</param>
        /// <param name="parentIdentificationCode"> (optional)</param>
        /// <param name="academicSubjectDescriptor"> (optional)</param>
        /// <param name="description"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="maxRawScore"> (optional)</param>
        /// <param name="nomenclature"> (optional)</param>
        /// <param name="percentOfAssessment"> (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexObjectiveAssessment&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexObjectiveAssessment>>> GetObjectiveAssessmentsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string identificationCode = null, string assessmentIdentifier = null, string _namespace = null, string parentIdentificationCode = null, string academicSubjectDescriptor = null, string description = null, string id = null, double? maxRawScore = null, string nomenclature = null, double? percentOfAssessment = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <returns>Task of RalvoBexObjectiveAssessment</returns>
        System.Threading.Tasks.Task<RalvoBexObjectiveAssessment> GetObjectiveAssessmentsByIdAsync (string id, string ifNoneMatch = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexObjectiveAssessment)</returns>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexObjectiveAssessment>> GetObjectiveAssessmentsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PostObjectiveAssessmentAsync (RalvoBexObjectiveAssessment objectiveAssessment);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PostObjectiveAssessmentAsyncWithHttpInfo (RalvoBexObjectiveAssessment objectiveAssessment);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PutObjectiveAssessmentAsync (string id, RalvoBexObjectiveAssessment objectiveAssessment, string ifMatch = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutObjectiveAssessmentAsyncWithHttpInfo (string id, RalvoBexObjectiveAssessment objectiveAssessment, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
