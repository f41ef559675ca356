using System;
using System.Collections.Generic;
using RestSharp;
using Polly;
using MelbeLix.Sdk.Client;

namespace MelbeLix.Sdk.Api.Resources
{
    public interface IObjectiveAssessmentsApi : Client.IApiAccessor
    {

        /// <summary>
        /// Deletes an existing resource using the resource identifier. 
        /// </summary>
        void DeleteObjectiveAssessmentById (string id, string ifMatch = null);


        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        Client.ApiResponse<Object> DeleteObjectiveAssessmentByIdWithHttpInfo (string id, string ifMatch = null);
        
        /// <summary>
        /// Retrieves deleted resources based on change version.
        /// </summary>
        List<MelbeLix.Sdk.Models.Resources.TrackedChangesRalvoBexObjectiveAssessmentDelete> DeletesObjectiveAssessments (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves deleted resources based on change version.
        /// </summary>
        Client.ApiResponse<List<MelbeLix.Sdk.Models.Resources.TrackedChangesRalvoBexObjectiveAssessmentDelete>> DeletesObjectiveAssessmentsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        
        /// <summary>
        /// Retrieves a specific resource using the resource's property values (using the \&quot;Get\&quot; pattern). This GET operation provides access to resources using the \&quot;Get\&quot; search pattern. The values of any properties of the resource that are specified will be used to return all matching results (if it exists). 
        /// </summary>
        List<MelbeLix.Sdk.Models.Resources.RalvoBexObjectiveAssessment> GetObjectiveAssessments (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string identificationCode = null, string assessmentIdentifier = null, string _namespace = null, string parentIdentificationCode = null, string academicSubjectDescriptor = null, string description = null, string id = null, double? maxRawScore = null, string nomenclature = null, double? percentOfAssessment = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s property values (using the \&quot;Get\&quot; pattern). This GET operation provides access to resources using the \&quot;Get\&quot; search pattern. The values of any properties of the resource that are specified will be used to return all matching results (if it exists).
        /// </summary>
        Client.ApiResponse<List<MelbeLix.Sdk.Models.Resources.RalvoBexObjectiveAssessment>> GetObjectiveAssessmentsWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string identificationCode = null, string assessmentIdentifier = null, string _namespace = null, string parentIdentificationCode = null, string academicSubjectDescriptor = null, string description = null, string id = null, double? maxRawScore = null, string nomenclature = null, double? percentOfAssessment = null, bool? useSnapshot = null);
        
        /// <summary>
        /// Retrieves a specific resource using the resource identifier (using the \&quot;Get By Id\&quot; pattern). 
        /// </summary>
        MelbeLix.Sdk.Models.Resources.RalvoBexObjectiveAssessment GetObjectiveAssessmentsById (string id, string ifNoneMatch = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves a specific resource using the resource identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </summary>
        Client.ApiResponse<MelbeLix.Sdk.Models.Resources.RalvoBexObjectiveAssessment> GetObjectiveAssessmentsByIdWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        
        /// <summary>
        /// Retrieves the number of resources based on the dependent resource&#39;s change versions.
        /// </summary>
        MelbeLix.Sdk.Models.Resources.InlineResponse200 GetObjectiveAssessmentsPartitions (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string identificationCode = null, string assessmentIdentifier = null, string _namespace = null, string parentIdentificationCode = null, string academicSubjectDescriptor = null, string description = null, string id = null, double? maxRawScore = null, string nomenclature = null, double? percentOfAssessment = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves the number of resources based on the dependent resource&#39;s change versions.
        /// </summary>
        Client.ApiResponse<MelbeLix.Sdk.Models.Resources.InlineResponse200> GetObjectiveAssessmentsPartitionsWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string identificationCode = null, string assessmentIdentifier = null, string _namespace = null, string parentIdentificationCode = null, string academicSubjectDescriptor = null, string description = null, string id = null, double? maxRawScore = null, string nomenclature = null, double? percentOfAssessment = null, bool? useSnapshot = null);
        
        /// <summary>
        /// Retrieves changed keys based on change version. Results are sorted ascending based on the internal change version number assigned to all resources.
        /// </summary>
        List<MelbeLix.Sdk.Models.Resources.TrackedChangesRalvoBexObjectiveAssessmentKeyChange> KeyChangesObjectiveAssessments (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves changed keys based on change version. Results are sorted ascending based on the internal change version number assigned to all resources.
        /// </summary>
        Client.ApiResponse<List<MelbeLix.Sdk.Models.Resources.TrackedChangesRalvoBexObjectiveAssessmentKeyChange>> KeyChangesObjectiveAssessmentsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        
        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource. The PUT operation is used to both create and update resources when the client knows the identity of the resource to be created or updated. If a resource is not found with the specified natural key values, then a new resource will be created; if a resource is found with the natural key values, then the existing resource will be updated. Note that in all cases, any unspecified values will result in the existing stored value for that property being overwritten and potentially lost.
        /// </summary>
        void PostObjectiveAssessment (MelbeLix.Sdk.Models.Resources.RalvoBexObjectiveAssessment objectiveAssessment);

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource. The PUT operation is used to both create and update resources when the client knows the identity of the resource to be created or updated. If a resource is not found with the specified natural key values, then a new resource will be created; if a resource is found with the natural key values, then the existing resource will be updated. Note that in all cases, any unspecified values will result in the existing stored value for that property being overwritten and potentially lost.
        /// </summary>
        Client.ApiResponse<Object> PostObjectiveAssessmentWithHttpInfo (MelbeLix.Sdk.Models.Resources.RalvoBexObjectiveAssessment objectiveAssessment);
        
        /// <summary>
        /// Updates or creates a resource based on the resource identifier. 
        /// </summary>
        void PutObjectiveAssessment (string id, MelbeLix.Sdk.Models.Resources.RalvoBexObjectiveAssessment objectiveAssessment, string ifMatch = null);

        /// <summary>
        /// Updates or creates a resource based on the resource identifier.
        /// </summary>
        Client.ApiResponse<Object> PutObjectiveAssessmentWithHttpInfo (string id, MelbeLix.Sdk.Models.Resources.RalvoBexObjectiveAssessment objectiveAssessment, string ifMatch = null);
        
        /// <summary>
        /// Deletes an existing resource using the resource identifier. 
        /// </summary>
        System.Threading.Tasks.Task DeleteObjectiveAssessmentByIdAsync (string id, string ifMatch = null);

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        System.Threading.Tasks.Task<Client.ApiResponse<Object>> DeleteObjectiveAssessmentByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        
        /// <summary>
        /// Retrieves deleted resources based on change version.
        /// </summary>
        System.Threading.Tasks.Task<List<MelbeLix.Sdk.Models.Resources.TrackedChangesRalvoBexObjectiveAssessmentDelete>> DeletesObjectiveAssessmentsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves deleted resources based on change version.
        /// </summary>
        System.Threading.Tasks.Task<Client.ApiResponse<List<MelbeLix.Sdk.Models.Resources.TrackedChangesRalvoBexObjectiveAssessmentDelete>>> DeletesObjectiveAssessmentsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        
        /// <summary>
        /// Retrieves a specific resource using the resource's property values (using the \&quot;Get\&quot; pattern). This GET operation provides access to resources using the \&quot;Get\&quot; search pattern. The values of any properties of the resource that are specified will be used to return all matching results (if it exists). 
        /// </summary>
        System.Threading.Tasks.Task<List<MelbeLix.Sdk.Models.Resources.RalvoBexObjectiveAssessment>> GetObjectiveAssessmentsAsync (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string identificationCode = null, string assessmentIdentifier = null, string _namespace = null, string parentIdentificationCode = null, string academicSubjectDescriptor = null, string description = null, string id = null, double? maxRawScore = null, string nomenclature = null, double? percentOfAssessment = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s property values (using the \&quot;Get\&quot; pattern). This GET operation provides access to resources using the \&quot;Get\&quot; search pattern. The values of any properties of the resource that are specified will be used to return all matching results (if it exists).
        /// </summary>
        System.Threading.Tasks.Task<Client.ApiResponse<List<MelbeLix.Sdk.Models.Resources.RalvoBexObjectiveAssessment>>> GetObjectiveAssessmentsAsyncWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string identificationCode = null, string assessmentIdentifier = null, string _namespace = null, string parentIdentificationCode = null, string academicSubjectDescriptor = null, string description = null, string id = null, double? maxRawScore = null, string nomenclature = null, double? percentOfAssessment = null, bool? useSnapshot = null);
        
        /// <summary>
        /// Retrieves a specific resource using the resource identifier (using the \&quot;Get By Id\&quot; pattern). 
        /// </summary>
        System.Threading.Tasks.Task<MelbeLix.Sdk.Models.Resources.RalvoBexObjectiveAssessment> GetObjectiveAssessmentsByIdAsync (string id, string ifNoneMatch = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves a specific resource using the resource identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </summary>
        System.Threading.Tasks.Task<Client.ApiResponse<MelbeLix.Sdk.Models.Resources.RalvoBexObjectiveAssessment>> GetObjectiveAssessmentsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        
        /// <summary>
        /// Retrieves the number of resources based on the dependent resource&#39;s change versions.
        /// </summary>
        System.Threading.Tasks.Task<MelbeLix.Sdk.Models.Resources.InlineResponse200> GetObjectiveAssessmentsPartitionsAsync (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string identificationCode = null, string assessmentIdentifier = null, string _namespace = null, string parentIdentificationCode = null, string academicSubjectDescriptor = null, string description = null, string id = null, double? maxRawScore = null, string nomenclature = null, double? percentOfAssessment = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves the number of resources based on the dependent resource&#39;s change versions.
        /// </summary>
        System.Threading.Tasks.Task<Client.ApiResponse<MelbeLix.Sdk.Models.Resources.InlineResponse200>> GetObjectiveAssessmentsPartitionsAsyncWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string identificationCode = null, string assessmentIdentifier = null, string _namespace = null, string parentIdentificationCode = null, string academicSubjectDescriptor = null, string description = null, string id = null, double? maxRawScore = null, string nomenclature = null, double? percentOfAssessment = null, bool? useSnapshot = null);
        
        /// <summary>
        /// Retrieves changed keys based on change version. Results are sorted ascending based on the internal change version number assigned to all resources.
        /// </summary>
        System.Threading.Tasks.Task<List<MelbeLix.Sdk.Models.Resources.TrackedChangesRalvoBexObjectiveAssessmentKeyChange>> KeyChangesObjectiveAssessmentsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves changed keys based on change version. Results are sorted ascending based on the internal change version number assigned to all resources.
        /// </summary>
        System.Threading.Tasks.Task<Client.ApiResponse<List<MelbeLix.Sdk.Models.Resources.TrackedChangesRalvoBexObjectiveAssessmentKeyChange>>> KeyChangesObjectiveAssessmentsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        
        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource. The PUT operation is used to both create and update resources when the client knows the identity of the resource to be created or updated. If a resource is not found with the specified natural key values, then a new resource will be created; if a resource is found with the natural key values, then the existing resource will be updated. Note that in all cases, any unspecified values will result in the existing stored value for that property being overwritten and potentially lost.
        /// </summary>
        System.Threading.Tasks.Task PostObjectiveAssessmentAsync (MelbeLix.Sdk.Models.Resources.RalvoBexObjectiveAssessment objectiveAssessment);

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource. The PUT operation is used to both create and update resources when the client knows the identity of the resource to be created or updated. If a resource is not found with the specified natural key values, then a new resource will be created; if a resource is found with the natural key values, then the existing resource will be updated. Note that in all cases, any unspecified values will result in the existing stored value for that property being overwritten and potentially lost.
        /// </summary>
        System.Threading.Tasks.Task<Client.ApiResponse<Object>> PostObjectiveAssessmentAsyncWithHttpInfo (MelbeLix.Sdk.Models.Resources.RalvoBexObjectiveAssessment objectiveAssessment);
        
        /// <summary>
        /// Updates or creates a resource based on the resource identifier. 
        /// </summary>
        System.Threading.Tasks.Task PutObjectiveAssessmentAsync (string id, MelbeLix.Sdk.Models.Resources.RalvoBexObjectiveAssessment objectiveAssessment, string ifMatch = null);

        /// <summary>
        /// Updates or creates a resource based on the resource identifier.
        /// </summary>
        System.Threading.Tasks.Task<Client.ApiResponse<Object>> PutObjectiveAssessmentAsyncWithHttpInfo (string id, MelbeLix.Sdk.Models.Resources.RalvoBexObjectiveAssessment objectiveAssessment, string ifMatch = null);
        
    }
  
}
