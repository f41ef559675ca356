using System;
using RestSharp;
using MelbeLix.Sdk.Client;
using RalvoBexStatePed = MelbeLix.Sdk.Models.Resources;
using RalvoBexV7 = MelbeLix.Sdk.v7.Models.Resources;

namespace MelbeLix.Sdk.v7.Api.Resources
{
    public interface IStudentLanguageInstructionProgramAssociationsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that indicates the Resource to delete.</param>
        /// <param name="ifMatch"> (optional)</param>
        void DeleteStudentLanguageInstructionProgramAssociationById(string id, string ifMatch = null);

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that indicates the Resource to delete.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> DeleteStudentLanguageInstructionProgramAssociationByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Retrieves deleted resources based on change version.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on ChangeVersion of returned resources. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on ChangeVersion of returned resources. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response. If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional)</param>
        /// <param name="useSnapshot">Indicates that a snapshot should be used for reporting this request. (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexStudentLanguageInstructionProgramAssociationDelete&gt;</returns>
        System.Collections.Generic.List<RalvoBexStatePed.TrackedChangesRalvoBexStudentLanguageInstructionProgramAssociationDelete> DeletesStudentLanguageInstructionProgramAssociations(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, bool? useSnapshot = default);

        /// <summary>
        /// Retrieves deleted resources based on change version.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on ChangeVersion of returned resources. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on ChangeVersion of returned resources. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response. If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional)</param>
        /// <param name="useSnapshot">Indicates that a snapshot should be used for reporting this request. (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexStudentLanguageInstructionProgramAssociationDelete&gt;</returns>
        ApiResponse<System.Collections.Generic.List<RalvoBexStatePed.TrackedChangesRalvoBexStudentLanguageInstructionProgramAssociationDelete>> DeletesStudentLanguageInstructionProgramAssociationsWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, bool? useSnapshot = default);
        /// <summary>
        /// Retrieves specific resources using the resource&#x27;s property values.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="pageToken"> (optional)</param>
        /// <param name="pageSize">Sets the limit on the number of resources returned per page. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response. If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional)</param>
        /// <param name="beginDate"> (optional)</param>
        /// <param name="educationOrganizationId"> (optional)</param>
        /// <param name="programEducationOrganizationId"> (optional)</param>
        /// <param name="programName"> (optional)</param>
        /// <param name="programTypeDescriptor"> (optional)</param>
        /// <param name="studentUniqueId"> (optional)</param>
        /// <param name="dosage"> (optional)</param>
        /// <param name="englishLearnerParticipation"> (optional)</param>
        /// <param name="reasonExitedDescriptor"> (optional)</param>
        /// <param name="endDate"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="servedOutsideOfRegularSession"> (optional)</param>
        /// <param name="useSnapshot">Indicates that a snapshot should be used for reporting this request. (optional)</param>
        /// <returns>List&lt;RalvoBexStudentLanguageInstructionProgramAssociation&gt;</returns>
        System.Collections.Generic.List<RalvoBexV7.RalvoBexStudentLanguageInstructionProgramAssociation> GetStudentLanguageInstructionProgramAssociations(int? offset = default, int? limit = default, string pageToken = default, int? pageSize = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, DateTime? beginDate = default, long? educationOrganizationId = default, long? programEducationOrganizationId = default, string programName = default, string programTypeDescriptor = default, string studentUniqueId = default, int? dosage = default, bool? englishLearnerParticipation = default, string reasonExitedDescriptor = default, DateTime? endDate = default, string id = default, bool? servedOutsideOfRegularSession = default, bool? useSnapshot = default);

        /// <summary>
        /// Retrieves specific resources using the resource&#x27;s property values.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="pageToken"> (optional)</param>
        /// <param name="pageSize">Sets the limit on the number of resources returned per page. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response. If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional)</param>
        /// <param name="beginDate"> (optional)</param>
        /// <param name="educationOrganizationId"> (optional)</param>
        /// <param name="programEducationOrganizationId"> (optional)</param>
        /// <param name="programName"> (optional)</param>
        /// <param name="programTypeDescriptor"> (optional)</param>
        /// <param name="studentUniqueId"> (optional)</param>
        /// <param name="dosage"> (optional)</param>
        /// <param name="englishLearnerParticipation"> (optional)</param>
        /// <param name="reasonExitedDescriptor"> (optional)</param>
        /// <param name="endDate"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="servedOutsideOfRegularSession"> (optional)</param>
        /// <param name="useSnapshot">Indicates that a snapshot should be used for reporting this request. (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexStudentLanguageInstructionProgramAssociation&gt;</returns>
        ApiResponse<System.Collections.Generic.List<RalvoBexV7.RalvoBexStudentLanguageInstructionProgramAssociation>> GetStudentLanguageInstructionProgramAssociationsWithHttpInfo(int? offset = default, int? limit = default, string pageToken = default, int? pageSize = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, DateTime? beginDate = default, long? educationOrganizationId = default, long? programEducationOrganizationId = default, string programName = default, string programTypeDescriptor = default, string studentUniqueId = default, int? dosage = default, bool? englishLearnerParticipation = default, string reasonExitedDescriptor = default, DateTime? endDate = default, string id = default, bool? servedOutsideOfRegularSession = default, bool? useSnapshot = default);
        /// <summary>
        /// Retrieves a specific resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that indicates the Resource to retrieve.</param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="useSnapshot">Indicates that a snapshot should be used for reporting this request. (optional)</param>
        /// <returns>RalvoBexStudentLanguageInstructionProgramAssociation</returns>
        RalvoBexV7.RalvoBexStudentLanguageInstructionProgramAssociation GetStudentLanguageInstructionProgramAssociationsById(string id, string ifNoneMatch = null, bool? useSnapshot = default);

        /// <summary>
        /// Retrieves a specific resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that indicates the Resource to retrieve.</param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="useSnapshot">Indicates that a snapshot should be used for reporting this request. (optional)</param>
        /// <returns>ApiResponse of RalvoBexStudentLanguageInstructionProgramAssociation</returns>
        ApiResponse<RalvoBexV7.RalvoBexStudentLanguageInstructionProgramAssociation> GetStudentLanguageInstructionProgramAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = default);
        /// <summary>
        /// Retrieves a list of partitions available for the resource.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">Indicates how many partitions should be in the list. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion. (optional)</param>
        /// <param name="beginDate"> (optional)</param>
        /// <param name="educationOrganizationId"> (optional)</param>
        /// <param name="programEducationOrganizationId"> (optional)</param>
        /// <param name="programName"> (optional)</param>
        /// <param name="programTypeDescriptor"> (optional)</param>
        /// <param name="studentUniqueId"> (optional)</param>
        /// <param name="dosage"> (optional)</param>
        /// <param name="englishLearnerParticipation"> (optional)</param>
        /// <param name="reasonExitedDescriptor"> (optional)</param>
        /// <param name="endDate"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="servedOutsideOfRegularSession"> (optional)</param>
        /// <param name="useSnapshot">Indicates that a snapshot should be used for reporting this request. (optional)</param>
        /// <returns>InlineResponse200</returns>
        RalvoBexStatePed.InlineResponse200 GetStudentLanguageInstructionProgramAssociationsPartitions(int? number = default, long? minChangeVersion = default, long? maxChangeVersion = default, DateTime? beginDate = default, long? educationOrganizationId = default, long? programEducationOrganizationId = default, string programName = default, string programTypeDescriptor = default, string studentUniqueId = default, int? dosage = default, bool? englishLearnerParticipation = default, string reasonExitedDescriptor = default, DateTime? endDate = default, string id = default, bool? servedOutsideOfRegularSession = default, bool? useSnapshot = default);

        /// <summary>
        /// Retrieves a list of partitions available for the resource.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">Indicates how many partitions should be in the list. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion. (optional)</param>
        /// <param name="beginDate"> (optional)</param>
        /// <param name="educationOrganizationId"> (optional)</param>
        /// <param name="programEducationOrganizationId"> (optional)</param>
        /// <param name="programName"> (optional)</param>
        /// <param name="programTypeDescriptor"> (optional)</param>
        /// <param name="studentUniqueId"> (optional)</param>
        /// <param name="dosage"> (optional)</param>
        /// <param name="englishLearnerParticipation"> (optional)</param>
        /// <param name="reasonExitedDescriptor"> (optional)</param>
        /// <param name="endDate"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="servedOutsideOfRegularSession"> (optional)</param>
        /// <param name="useSnapshot">Indicates that a snapshot should be used for reporting this request. (optional)</param>
        /// <returns>ApiResponse of InlineResponse200</returns>
        ApiResponse<RalvoBexStatePed.InlineResponse200> GetStudentLanguageInstructionProgramAssociationsPartitionsWithHttpInfo(int? number = default, long? minChangeVersion = default, long? maxChangeVersion = default, DateTime? beginDate = default, long? educationOrganizationId = default, long? programEducationOrganizationId = default, string programName = default, string programTypeDescriptor = default, string studentUniqueId = default, int? dosage = default, bool? englishLearnerParticipation = default, string reasonExitedDescriptor = default, DateTime? endDate = default, string id = default, bool? servedOutsideOfRegularSession = default, bool? useSnapshot = default);
        /// <summary>
        /// Retrieves deleted resources based on change version.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on ChangeVersion of returned resources. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on ChangeVersion of returned resources. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response. If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional)</param>
        /// <param name="useSnapshot">Indicates that a snapshot should be used for reporting this request. (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexStudentLanguageInstructionProgramAssociationKeyChange&gt;</returns>
        System.Collections.Generic.List<RalvoBexStatePed.TrackedChangesRalvoBexStudentLanguageInstructionProgramAssociationKeyChange> KeyChangesStudentLanguageInstructionProgramAssociations(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, bool? useSnapshot = default);

        /// <summary>
        /// Retrieves deleted resources based on change version.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on ChangeVersion of returned resources. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on ChangeVersion of returned resources. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response. If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional)</param>
        /// <param name="useSnapshot">Indicates that a snapshot should be used for reporting this request. (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexStudentLanguageInstructionProgramAssociationKeyChange&gt;</returns>
        ApiResponse<System.Collections.Generic.List<RalvoBexStatePed.TrackedChangesRalvoBexStudentLanguageInstructionProgramAssociationKeyChange>> KeyChangesStudentLanguageInstructionProgramAssociationsWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, bool? useSnapshot = default);
        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.    &gt; The target of the POST and PUT operations can be influenced by specifying the &#x60;x-Force-Update&#x60; HTTP header.  &gt; This allows changing POST operations such that the targeted resource will be based on the values of the    &gt; request body associations and semantic identity, rather than the presence/absences of the HTTP header.    &gt; This header can also be specified using the header name &#x60;X-Force-Update,&#x60; and can be set to true or false.  &gt; An HTTP 200 response indicates the resource was successfully updated; an HTTP 201 response code    &gt; indicates the resource was successfully created.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="studentLanguageInstructionProgramAssociation">The JSON representation of the \&quot;new\&quot; resource to be created.</param>
        void PostStudentLanguageInstructionProgramAssociation(RalvoBexV7.RalvoBexStudentLanguageInstructionProgramAssociation studentLanguageInstructionProgramAssociation);

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.    &gt; The target of the POST and PUT operations can be influenced by specifying the &#x60;x-Force-Update&#x60; HTTP header.  &gt; This allows changing POST operations such that the targeted resource will be based on the values of the    &gt; request body associations and semantic identity, rather than the presence/absences of the HTTP header.    &gt; This header can also be specified using the header name &#x60;X-Force-Update,&#x60; and can be set to true or false.  &gt; An HTTP 200 response indicates the resource was successfully updated; an HTTP 201 response code    &gt; indicates the resource was successfully created.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="studentLanguageInstructionProgramAssociation">The JSON representation of the \&quot;new\&quot; resource to be created.</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> PostStudentLanguageInstructionProgramAssociationWithHttpInfo(RalvoBexV7.RalvoBexStudentLanguageInstructionProgramAssociation studentLanguageInstructionProgramAssociation);
        /// <summary>
        /// Updates or creates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that indicates the Resource to retrieve.</param>
        /// <param name="studentLanguageInstructionProgramAssociation">The JSON representation of the \&quot;updated\&quot; resource to be created.</param>
        /// <param name="ifMatch"> (optional)</param>
        void PutStudentLanguageInstructionProgramAssociation(string id, RalvoBexV7.RalvoBexStudentLanguageInstructionProgramAssociation studentLanguageInstructionProgramAssociation, string ifMatch = null);

        /// <summary>
        /// Updates or creates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that indicates the Resource to retrieve.</param>
        /// <param name="studentLanguageInstructionProgramAssociation">The JSON representation of the \&quot;updated\&quot; resource to be created.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> PutStudentLanguageInstructionProgramAssociationWithHttpInfo(string id, RalvoBexV7.RalvoBexStudentLanguageInstructionProgramAssociation studentLanguageInstructionProgramAssociation, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that indicates the Resource to delete.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task DeleteStudentLanguageInstructionProgramAssociationByIdAsync(string id, string ifMatch = null);

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that indicates the Resource to delete.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteStudentLanguageInstructionProgramAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Retrieves deleted resources based on change version.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on ChangeVersion of returned resources. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on ChangeVersion of returned resources. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response. If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional)</param>
        /// <param name="useSnapshot">Indicates that a snapshot should be used for reporting this request. (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexStudentLanguageInstructionProgramAssociationDelete&gt;</returns>
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBexStatePed.TrackedChangesRalvoBexStudentLanguageInstructionProgramAssociationDelete>> DeletesStudentLanguageInstructionProgramAssociationsAsync(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, bool? useSnapshot = default);

        /// <summary>
        /// Retrieves deleted resources based on change version.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on ChangeVersion of returned resources. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on ChangeVersion of returned resources. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response. If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional)</param>
        /// <param name="useSnapshot">Indicates that a snapshot should be used for reporting this request. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexStudentLanguageInstructionProgramAssociationDelete&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<RalvoBexStatePed.TrackedChangesRalvoBexStudentLanguageInstructionProgramAssociationDelete>>> DeletesStudentLanguageInstructionProgramAssociationsAsyncWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, bool? useSnapshot = default);
        /// <summary>
        /// Retrieves specific resources using the resource&#x27;s property values.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="pageToken"> (optional)</param>
        /// <param name="pageSize">Sets the limit on the number of resources returned per page. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response. If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional)</param>
        /// <param name="beginDate"> (optional)</param>
        /// <param name="educationOrganizationId"> (optional)</param>
        /// <param name="programEducationOrganizationId"> (optional)</param>
        /// <param name="programName"> (optional)</param>
        /// <param name="programTypeDescriptor"> (optional)</param>
        /// <param name="studentUniqueId"> (optional)</param>
        /// <param name="dosage"> (optional)</param>
        /// <param name="englishLearnerParticipation"> (optional)</param>
        /// <param name="reasonExitedDescriptor"> (optional)</param>
        /// <param name="endDate"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="servedOutsideOfRegularSession"> (optional)</param>
        /// <param name="useSnapshot">Indicates that a snapshot should be used for reporting this request. (optional)</param>
        /// <returns>Task of List&lt;RalvoBexStudentLanguageInstructionProgramAssociation&gt;</returns>
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBexV7.RalvoBexStudentLanguageInstructionProgramAssociation>> GetStudentLanguageInstructionProgramAssociationsAsync(int? offset = default, int? limit = default, string pageToken = default, int? pageSize = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, DateTime? beginDate = default, long? educationOrganizationId = default, long? programEducationOrganizationId = default, string programName = default, string programTypeDescriptor = default, string studentUniqueId = default, int? dosage = default, bool? englishLearnerParticipation = default, string reasonExitedDescriptor = default, DateTime? endDate = default, string id = default, bool? servedOutsideOfRegularSession = default, bool? useSnapshot = default);

        /// <summary>
        /// Retrieves specific resources using the resource&#x27;s property values.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="pageToken"> (optional)</param>
        /// <param name="pageSize">Sets the limit on the number of resources returned per page. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response. If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional)</param>
        /// <param name="beginDate"> (optional)</param>
        /// <param name="educationOrganizationId"> (optional)</param>
        /// <param name="programEducationOrganizationId"> (optional)</param>
        /// <param name="programName"> (optional)</param>
        /// <param name="programTypeDescriptor"> (optional)</param>
        /// <param name="studentUniqueId"> (optional)</param>
        /// <param name="dosage"> (optional)</param>
        /// <param name="englishLearnerParticipation"> (optional)</param>
        /// <param name="reasonExitedDescriptor"> (optional)</param>
        /// <param name="endDate"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="servedOutsideOfRegularSession"> (optional)</param>
        /// <param name="useSnapshot">Indicates that a snapshot should be used for reporting this request. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexStudentLanguageInstructionProgramAssociation&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<RalvoBexV7.RalvoBexStudentLanguageInstructionProgramAssociation>>> GetStudentLanguageInstructionProgramAssociationsAsyncWithHttpInfo(int? offset = default, int? limit = default, string pageToken = default, int? pageSize = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, DateTime? beginDate = default, long? educationOrganizationId = default, long? programEducationOrganizationId = default, string programName = default, string programTypeDescriptor = default, string studentUniqueId = default, int? dosage = default, bool? englishLearnerParticipation = default, string reasonExitedDescriptor = default, DateTime? endDate = default, string id = default, bool? servedOutsideOfRegularSession = default, bool? useSnapshot = default);
        /// <summary>
        /// Retrieves a specific resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that indicates the Resource to retrieve.</param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="useSnapshot">Indicates that a snapshot should be used for reporting this request. (optional)</param>
        /// <returns>Task of RalvoBexStudentLanguageInstructionProgramAssociation</returns>
        System.Threading.Tasks.Task<RalvoBexV7.RalvoBexStudentLanguageInstructionProgramAssociation> GetStudentLanguageInstructionProgramAssociationsByIdAsync(string id, string ifNoneMatch = null, bool? useSnapshot = default);

        /// <summary>
        /// Retrieves a specific resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that indicates the Resource to retrieve.</param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="useSnapshot">Indicates that a snapshot should be used for reporting this request. (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexStudentLanguageInstructionProgramAssociation)</returns>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexV7.RalvoBexStudentLanguageInstructionProgramAssociation>> GetStudentLanguageInstructionProgramAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = default);
        /// <summary>
        /// Retrieves a list of partitions available for the resource.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">Indicates how many partitions should be in the list. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion. (optional)</param>
        /// <param name="beginDate"> (optional)</param>
        /// <param name="educationOrganizationId"> (optional)</param>
        /// <param name="programEducationOrganizationId"> (optional)</param>
        /// <param name="programName"> (optional)</param>
        /// <param name="programTypeDescriptor"> (optional)</param>
        /// <param name="studentUniqueId"> (optional)</param>
        /// <param name="dosage"> (optional)</param>
        /// <param name="englishLearnerParticipation"> (optional)</param>
        /// <param name="reasonExitedDescriptor"> (optional)</param>
        /// <param name="endDate"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="servedOutsideOfRegularSession"> (optional)</param>
        /// <param name="useSnapshot">Indicates that a snapshot should be used for reporting this request. (optional)</param>
        /// <returns>Task of InlineResponse200</returns>
        System.Threading.Tasks.Task<RalvoBexStatePed.InlineResponse200> GetStudentLanguageInstructionProgramAssociationsPartitionsAsync(int? number = default, long? minChangeVersion = default, long? maxChangeVersion = default, DateTime? beginDate = default, long? educationOrganizationId = default, long? programEducationOrganizationId = default, string programName = default, string programTypeDescriptor = default, string studentUniqueId = default, int? dosage = default, bool? englishLearnerParticipation = default, string reasonExitedDescriptor = default, DateTime? endDate = default, string id = default, bool? servedOutsideOfRegularSession = default, bool? useSnapshot = default);

        /// <summary>
        /// Retrieves a list of partitions available for the resource.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">Indicates how many partitions should be in the list. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion. (optional)</param>
        /// <param name="beginDate"> (optional)</param>
        /// <param name="educationOrganizationId"> (optional)</param>
        /// <param name="programEducationOrganizationId"> (optional)</param>
        /// <param name="programName"> (optional)</param>
        /// <param name="programTypeDescriptor"> (optional)</param>
        /// <param name="studentUniqueId"> (optional)</param>
        /// <param name="dosage"> (optional)</param>
        /// <param name="englishLearnerParticipation"> (optional)</param>
        /// <param name="reasonExitedDescriptor"> (optional)</param>
        /// <param name="endDate"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="servedOutsideOfRegularSession"> (optional)</param>
        /// <param name="useSnapshot">Indicates that a snapshot should be used for reporting this request. (optional)</param>
        /// <returns>Task of ApiResponse (InlineResponse200)</returns>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexStatePed.InlineResponse200>> GetStudentLanguageInstructionProgramAssociationsPartitionsAsyncWithHttpInfo(int? number = default, long? minChangeVersion = default, long? maxChangeVersion = default, DateTime? beginDate = default, long? educationOrganizationId = default, long? programEducationOrganizationId = default, string programName = default, string programTypeDescriptor = default, string studentUniqueId = default, int? dosage = default, bool? englishLearnerParticipation = default, string reasonExitedDescriptor = default, DateTime? endDate = default, string id = default, bool? servedOutsideOfRegularSession = default, bool? useSnapshot = default);
        /// <summary>
        /// Retrieves deleted resources based on change version.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on ChangeVersion of returned resources. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on ChangeVersion of returned resources. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response. If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional)</param>
        /// <param name="useSnapshot">Indicates that a snapshot should be used for reporting this request. (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexStudentLanguageInstructionProgramAssociationKeyChange&gt;</returns>
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBexStatePed.TrackedChangesRalvoBexStudentLanguageInstructionProgramAssociationKeyChange>> KeyChangesStudentLanguageInstructionProgramAssociationsAsync(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, bool? useSnapshot = default);

        /// <summary>
        /// Retrieves deleted resources based on change version.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on ChangeVersion of returned resources. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on ChangeVersion of returned resources. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response. If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional)</param>
        /// <param name="useSnapshot">Indicates that a snapshot should be used for reporting this request. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexStudentLanguageInstructionProgramAssociationKeyChange&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<RalvoBexStatePed.TrackedChangesRalvoBexStudentLanguageInstructionProgramAssociationKeyChange>>> KeyChangesStudentLanguageInstructionProgramAssociationsAsyncWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, bool? useSnapshot = default);
        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.    &gt; The target of the POST and PUT operations can be influenced by specifying the &#x60;x-Force-Update&#x60; HTTP header.  &gt; This allows changing POST operations such that the targeted resource will be based on the values of the    &gt; request body associations and semantic identity, rather than the presence/absences of the HTTP header.    &gt; This header can also be specified using the header name &#x60;X-Force-Update,&#x60; and can be set to true or false.  &gt; An HTTP 200 response indicates the resource was successfully updated; an HTTP 201 response code    &gt; indicates the resource was successfully created.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="studentLanguageInstructionProgramAssociation">The JSON representation of the \&quot;new\&quot; resource to be created.</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PostStudentLanguageInstructionProgramAssociationAsync(RalvoBexV7.RalvoBexStudentLanguageInstructionProgramAssociation studentLanguageInstructionProgramAssociation);

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.    &gt; The target of the POST and PUT operations can be influenced by specifying the &#x60;x-Force-Update&#x60; HTTP header.  &gt; This allows changing POST operations such that the targeted resource will be based on the values of the    &gt; request body associations and semantic identity, rather than the presence/absences of the HTTP header.    &gt; This header can also be specified using the header name &#x60;X-Force-Update,&#x60; and can be set to true or false.  &gt; An HTTP 200 response indicates the resource was successfully updated; an HTTP 201 response code    &gt; indicates the resource was successfully created.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="studentLanguageInstructionProgramAssociation">The JSON representation of the \&quot;new\&quot; resource to be created.</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<object>> PostStudentLanguageInstructionProgramAssociationAsyncWithHttpInfo(RalvoBexV7.RalvoBexStudentLanguageInstructionProgramAssociation studentLanguageInstructionProgramAssociation);
        /// <summary>
        /// Updates or creates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that indicates the Resource to retrieve.</param>
        /// <param name="studentLanguageInstructionProgramAssociation">The JSON representation of the \&quot;updated\&quot; resource to be created.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PutStudentLanguageInstructionProgramAssociationAsync(string id, RalvoBexV7.RalvoBexStudentLanguageInstructionProgramAssociation studentLanguageInstructionProgramAssociation, string ifMatch = null);

        /// <summary>
        /// Updates or creates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that indicates the Resource to retrieve.</param>
        /// <param name="studentLanguageInstructionProgramAssociation">The JSON representation of the \&quot;updated\&quot; resource to be created.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<object>> PutStudentLanguageInstructionProgramAssociationAsyncWithHttpInfo(string id, RalvoBexV7.RalvoBexStudentLanguageInstructionProgramAssociation studentLanguageInstructionProgramAssociation, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
