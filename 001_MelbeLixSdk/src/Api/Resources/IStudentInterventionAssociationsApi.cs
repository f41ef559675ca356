using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Resources;
using Newtonsoft.Json;
using RestSharp;

namespace MelbeLix.Sdk.Api.Resources
{
    public interface IStudentInterventionAssociationsApi : IApiAccessor
    {
        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        void DeleteStudentInterventionAssociationById(string id, string ifMatch = null);

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        ApiResponse<Object> DeleteStudentInterventionAssociationByIdWithHttpInfo(string id, string ifMatch = null);

        /// <summary>
        /// Retrieves deleted resources based on change version. The Key values for each representation indicates the deleted resource Id that can be used to retrieve the deleted resource if it is still available in the snapshot. Deleted representations only contain Key values; no other properties will be available. 
        /// </summary>
        List<TrackedChangesRalvoBexStudentInterventionAssociationDelete> DeletesStudentInterventionAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves deleted resources based on change version. The Key values for each representation indicates the deleted resource Id that can be used to retrieve the deleted resource if it is still available in the snapshot. Deleted representations only contain Key values; no other properties will be available. 
        /// </summary>
        ApiResponse<List<TrackedChangesRalvoBexStudentInterventionAssociationDelete>> DeletesStudentInterventionAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves specific resources using the resource's property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        List<RalvoBexStudentInterventionAssociation> GetStudentInterventionAssociations(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, long? educationOrganizationId = null, string interventionIdentificationCode = null, string studentUniqueId = null, string cohortIdentifier = null, long? cohortEducationOrganizationId = null, string diagnosticStatement = null, int? dosage = null, string id = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves specific resources using the resource's property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        ApiResponse<List<RalvoBexStudentInterventionAssociation>> GetStudentInterventionAssociationsWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, long? educationOrganizationId = null, string interventionIdentificationCode = null, string studentUniqueId = null, string cohortIdentifier = null, long? cohortEducationOrganizationId = null, string diagnosticStatement = null, int? dosage = null, string id = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves a specific resource using the resource identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </summary>
        RalvoBexStudentInterventionAssociation GetStudentInterventionAssociationsById(string id, string ifNoneMatch = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves a specific resource using the resource identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </summary>
        ApiResponse<RalvoBexStudentInterventionAssociation> GetStudentInterventionAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);

        /// <summary>
        /// Returns a structure describing all partitions used by the API.
        /// </summary>
        /// <remarks>
        /// Note: This endpoint is intended for internal use only and is not intended for use by 3rd party API Consumers.
        /// </remarks>
        InlineResponse200 GetStudentInterventionAssociationsPartitions(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, long? educationOrganizationId = null, string interventionIdentificationCode = null, string studentUniqueId = null, string cohortIdentifier = null, long? cohortEducationOrganizationId = null, string diagnosticStatement = null, int? dosage = null, string id = null, bool? useSnapshot = null);

        /// <summary>
        /// Returns a structure describing all partitions used by the API.
        /// </summary>
        /// <remarks>
        /// Note: This endpoint is intended for internal use only and is not intended for use by 3rd party API Consumers.
        /// </remarks>
        ApiResponse<InlineResponse200> GetStudentInterventionAssociationsPartitionsWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, long? educationOrganizationId = null, string interventionIdentificationCode = null, string studentUniqueId = null, string cohortIdentifier = null, long? cohortEducationOrganizationId = null, string diagnosticStatement = null, int? dosage = null, string id = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves changed keys identifiers based on change version.
        /// </summary>
        List<TrackedChangesRalvoBexStudentInterventionAssociationKeyChange> KeyChangesStudentInterventionAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves changed keys identifiers based on change version.
        /// </summary>
        ApiResponse<List<TrackedChangesRalvoBexStudentInterventionAssociationKeyChange>> KeyChangesStudentInterventionAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource. The web service will identify whether the resource already exists based on the natural keys and update or create accordingly.
        /// </summary>
        void PostStudentInterventionAssociation(RalvoBexStudentInterventionAssociation studentInterventionAssociation);

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource. The web service will identify whether the resource already exists based on the natural keys and update or create accordingly.
        /// </summary>
        ApiResponse<Object> PostStudentInterventionAssociationWithHttpInfo(RalvoBexStudentInterventionAssociation studentInterventionAssociation);
        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        void PutStudentInterventionAssociation(string id, RalvoBexStudentInterventionAssociation studentInterventionAssociation, string ifMatch = null);

        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        ApiResponse<Object> PutStudentInterventionAssociationWithHttpInfo(string id, RalvoBexStudentInterventionAssociation studentInterventionAssociation, string ifMatch = null);
        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        System.Threading.Tasks.Task DeleteStudentInterventionAssociationByIdAsync(string id, string ifMatch = null);

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteStudentInterventionAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Retrieves deleted resources based on change version. The Key values for each representation indicates the deleted resource Id that can be used to retrieve the deleted resource if it is still available in the snapshot. Deleted representations only contain Key values; no other properties will be available. 
        /// </summary>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentInterventionAssociationDelete>> DeletesStudentInterventionAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves deleted resources based on change version. The Key values for each representation indicates the deleted resource Id that can be used to retrieve the deleted resource if it is still available in the snapshot. Deleted representations only contain Key values; no other properties will be available. 
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentInterventionAssociationDelete>>> DeletesStudentInterventionAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Retrieves specific resources using the resource's property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexStudentInterventionAssociation>> GetStudentInterventionAssociationsAsync(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, long? educationOrganizationId = null, string interventionIdentificationCode = null, string studentUniqueId = null, string cohortIdentifier = null, long? cohortEducationOrganizationId = null, string diagnosticStatement = null, int? dosage = null, string id = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves specific resources using the resource's property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStudentInterventionAssociation>>> GetStudentInterventionAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, long? educationOrganizationId = null, string interventionIdentificationCode = null, string studentUniqueId = null, string cohortIdentifier = null, long? cohortEducationOrganizationId = null, string diagnosticStatement = null, int? dosage = null, string id = null, bool? useSnapshot = null);
        /// <summary>
        /// Retrieves a specific resource using the resource identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </summary>
        System.Threading.Tasks.Task<RalvoBexStudentInterventionAssociation> GetStudentInterventionAssociationsByIdAsync(string id, string ifNoneMatch = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves a specific resource using the resource identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexStudentInterventionAssociation>> GetStudentInterventionAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Returns a structure describing all partitions used by the API.
        /// </summary>
        /// <remarks>
        /// Note: This endpoint is intended for internal use only and is not intended for use by 3rd party API Consumers.
        /// </remarks>
        System.Threading.Tasks.Task<InlineResponse200> GetStudentInterventionAssociationsPartitionsAsync(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, long? educationOrganizationId = null, string interventionIdentificationCode = null, string studentUniqueId = null, string cohortIdentifier = null, long? cohortEducationOrganizationId = null, string diagnosticStatement = null, int? dosage = null, string id = null, bool? useSnapshot = null);

        /// <summary>
        /// Returns a structure describing all partitions used by the API.
        /// </summary>
        /// <remarks>
        /// Note: This endpoint is intended for internal use only and is not intended for use by 3rd party API Consumers.
        /// </remarks>
        System.Threading.Tasks.Task<ApiResponse<InlineResponse200>> GetStudentInterventionAssociationsPartitionsAsyncWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, long? educationOrganizationId = null, string interventionIdentificationCode = null, string studentUniqueId = null, string cohortIdentifier = null, long? cohortEducationOrganizationId = null, string diagnosticStatement = null, int? dosage = null, string id = null, bool? useSnapshot = null);
        /// <summary>
        /// Retrieves changed keys identifiers based on change version.
        /// </summary>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentInterventionAssociationKeyChange>> KeyChangesStudentInterventionAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves changed keys identifiers based on change version.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentInterventionAssociationKeyChange>>> KeyChangesStudentInterventionAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource. The web service will identify whether the resource already exists based on the natural keys and update or create accordingly.
        /// </summary>
        System.Threading.Tasks.Task PostStudentInterventionAssociationAsync(RalvoBexStudentInterventionAssociation studentInterventionAssociation);

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource. The web service will identify whether the resource already exists based on the natural keys and update or create accordingly.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> PostStudentInterventionAssociationAsyncWithHttpInfo(RalvoBexStudentInterventionAssociation studentInterventionAssociation);
        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        System.Threading.Tasks.Task PutStudentInterventionAssociationAsync(string id, RalvoBexStudentInterventionAssociation studentInterventionAssociation, string ifMatch = null);

        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutStudentInterventionAssociationAsyncWithHttpInfo(string id, RalvoBexStudentInterventionAssociation studentInterventionAssociation, string ifMatch = null);
    }
}
