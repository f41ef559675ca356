using System;
using System.Collections.Generic;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Resources;

namespace MelbeLix.Sdk.Api.Resources
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IStudentLanguageInstructionProgramAssociationsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a StudentLanguageInstructionProgramAssociation.</param>
        /// <param name="ifMatch"> (optional)</param>
        void DeleteStudentLanguageInstructionProgramAssociationById (string id, string ifMatch = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a StudentLanguageInstructionProgramAssociation.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> DeleteStudentLanguageInstructionProgramAssociationByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the 'Total-Count' header of the response.  If set to false, 'Total-Count' header will not be provided.  (Default is false for improved performance.) (optional, default to false)</param>
        /// <param name="useSnapshot">Indicates whether or not to use a snapshot created for descriptor values (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexStudentLanguageInstructionProgramAssociationDelete&gt;</returns>
        List<TrackedChangesRalvoBexStudentLanguageInstructionProgramAssociationDelete> DeletesStudentLanguageInstructionProgramAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the 'Total-Count' header of the response.  If set to false, 'Total-Count' header will not be provided.  (Default is false for improved performance.) (optional, default to false)</param>
        /// <param name="useSnapshot">Indicates whether or not to use a snapshot created for descriptor values (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexStudentLanguageInstructionProgramAssociationDelete&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexStudentLanguageInstructionProgramAssociationDelete>> DeletesStudentLanguageInstructionProgramAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="pageToken">A value specifying the rest of a results page. This value is provided by the API from the previous request.  If this value is provided, all other parameters should remain the same as the previous request. (optional)</param>
        /// <param name="pageSize">Indicates how many items should be returned per page in the resulting set. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided.  (Default is false for improved performance.) (optional, default to false)</param>
        /// <param name="beginDate">The first day of StudentLanguageInstructionProgramAssociation program.</param>
        /// <param name="educationOrganizationId">Identifier assigned to an education organization.</param>
        /// <param name="programEducationOrganizationId">Identifier assigned to an education organization.</param>
        /// <param name="programName">The name of the StudentLanguageInstructionProgramAssociation program.</param>
        /// <param name="programTypeDescriptor">Type of the language instruction program.</param>
        /// <param name="studentUniqueId">The identifier assigned to a student.</param>
        /// <param name="dosage">Service intensity or weekly hours of instruction.</param>
        /// <param name="englishLearnerParticipation">An indication that a student enrolled in a language instruction educational program and is currently considered an English Learner.</param>
        /// <param name="reasonExitedDescriptor">The reason for exiting the Language Instruction Program Association.</param>
        /// <param name="endDate">The first day the entity was no longer a participant in the Language Instruction Program. (optional)</param>
        /// <param name="id">A resource identifier that uniquely identifies a StudentLanguageInstructionProgramAssociation. (optional)</param>
        /// <param name="servedOutsideOfRegularSession">An indication that the student&#39;s participation in the Language Instruction Program was served outside of the instructional school year. (optional)</param>
        /// <param name="useSnapshot">Indicates whether or not to use a snapshot created for descriptor values (optional)</param>
        /// <returns>List&lt;RalvoBexStudentLanguageInstructionProgramAssociation&gt;</returns>
        List<RalvoBexStudentLanguageInstructionProgramAssociation> GetStudentLanguageInstructionProgramAssociations (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, long? educationOrganizationId = null, long? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, int? dosage = null, bool? englishLearnerParticipation = null, string reasonExitedDescriptor = null, DateTime? endDate = null, string id = null, bool? servedOutsideOfRegularSession = null, bool? useSnapshot = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="pageToken">A value specifying the rest of a results page. This value is provided by the API from the previous request.  If this value is provided, all other parameters should remain the same as the previous request. (optional)</param>
        /// <param name="pageSize">Indicates how many items should be returned per page in the resulting set. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided.  (Default is false for improved performance.) (optional, default to false)</param>
        /// <param name="beginDate">The first day of StudentLanguageInstructionProgramAssociation program.</param>
        /// <param name="educationOrganizationId">Identifier assigned to an education organization.</param>
        /// <param name="programEducationOrganizationId">Identifier assigned to an education organization.</param>
        /// <param name="programName">The name of the StudentLanguageInstructionProgramAssociation program.</param>
        /// <param name="programTypeDescriptor">Type of the language instruction program.</param>
        /// <param name="studentUniqueId">The identifier assigned to a student.</param>
        /// <param name="dosage">Service intensity or weekly hours of instruction.</param>
        /// <param name="englishLearnerParticipation">An indication that a student enrolled in a language instruction educational program and is currently considered an English Learner.</param>
        /// <param name="reasonExitedDescriptor">The reason for exiting the Language Instruction Program Association.</param>
        /// <param name="endDate">The first day the entity was no longer a participant in the Language Instruction Program. (optional)</param>
        /// <param name="id">A resource identifier that uniquely identifies a StudentLanguageInstructionProgramAssociation. (optional)</param>
        /// <param name="servedOutsideOfRegularSession">An indication that the student&#39;s participation in the Language Instruction Program was served outside of the instructional school year. (optional)</param>
        /// <param name="useSnapshot">Indicates whether or not to use a snapshot created for descriptor values (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexStudentLanguageInstructionProgramAssociation&gt;</returns>
        ApiResponse<List<RalvoBexStudentLanguageInstructionProgramAssociation>> GetStudentLanguageInstructionProgramAssociationsWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, long? educationOrganizationId = null, long? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, int? dosage = null, bool? englishLearnerParticipation = null, string reasonExitedDescriptor = null, DateTime? endDate = null, string id = null, bool? servedOutsideOfRegularSession = null, bool? useSnapshot = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a StudentLanguageInstructionProgramAssociation.</param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="useSnapshot">Indicates whether or not to use a snapshot created for descriptor values (optional)</param>
        /// <returns>RalvoBexStudentLanguageInstructionProgramAssociation</returns>
        RalvoBexStudentLanguageInstructionProgramAssociation GetStudentLanguageInstructionProgramAssociationsById (string id, string ifNoneMatch = null, bool? useSnapshot = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a StudentLanguageInstructionProgramAssociation.</param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="useSnapshot">Indicates whether or not to use a snapshot created for descriptor values (optional)</param>
        /// <returns>ApiResponse of RalvoBexStudentLanguageInstructionProgramAssociation</returns>
        ApiResponse<RalvoBexStudentLanguageInstructionProgramAssociation> GetStudentLanguageInstructionProgramAssociationsByIdWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">The number of partitions. (optional, default to 5)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="beginDate">The first day of StudentLanguageInstructionProgramAssociation program.</param>
        /// <param name="educationOrganizationId">Identifier assigned to an education organization.</param>
        /// <param name="programEducationOrganizationId">Identifier assigned to an education organization.</param>
        /// <param name="programName">The name of the StudentLanguageInstructionProgramAssociation program.</param>
        /// <param name="programTypeDescriptor">Type of the language instruction program.</param>
        /// <param name="studentUniqueId">The identifier assigned to a student.</param>
        /// <param name="dosage">Service intensity or weekly hours of instruction.</param>
        /// <param name="englishLearnerParticipation">An indication that a student enrolled in a language instruction educational program and is currently considered an English Learner.</param>
        /// <param name="reasonExitedDescriptor">The reason for exiting the Language Instruction Program Association.</param>
        /// <param name="endDate">The first day the entity was no longer a participant in the Language Instruction Program. (optional)</param>
        /// <param name="id">A resource identifier that uniquely identifies a StudentLanguageInstructionProgramAssociation. (optional)</param>
        /// <param name="servedOutsideOfRegularSession">An indication that the student&#39;s participation in the Language Instruction Program was served outside of the instructional school year. (optional)</param>
        /// <param name="useSnapshot">Indicates whether or not to use a snapshot created for descriptor values (optional)</param>
        /// <returns>InlineResponse200</returns>
        InlineResponse200 GetStudentLanguageInstructionProgramAssociationsPartitions (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, DateTime? beginDate = null, long? educationOrganizationId = null, long? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, int? dosage = null, bool? englishLearnerParticipation = null, string reasonExitedDescriptor = null, DateTime? endDate = null, string id = null, bool? servedOutsideOfRegularSession = null, bool? useSnapshot = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">The number of partitions. (optional, default to 5)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="beginDate">The first day of StudentLanguageInstructionProgramAssociation program.</param>
        /// <param name="educationOrganizationId">Identifier assigned to an education organization.</param>
        /// <param name="programEducationOrganizationId">Identifier assigned to an education organization.</param>
        /// <param name="programName">The name of the StudentLanguageInstructionProgramAssociation program.</param>
        /// <param name="programTypeDescriptor">Type of the language instruction program.</param>
        /// <param name="studentUniqueId">The identifier assigned to a student.</param>
        /// <param name="dosage">Service intensity or weekly hours of instruction.</param>
        /// <param name="englishLearnerParticipation">An indication that a student enrolled in a language instruction educational program and is currently considered an English Learner.</param>
        /// <param name="reasonExitedDescriptor">The reason for exiting the Language Instruction Program Association.</param>
        /// <param name="endDate">The first day the entity was no longer a participant in the Language Instruction Program. (optional)</param>
        /// <param name="id">A resource identifier that uniquely identifies a StudentLanguageInstructionProgramAssociation. (optional)</param>
        /// <param name="servedOutsideOfRegularSession">An indication that the student&#39;s participation in the Language Instruction Program was served outside of the instructional school year. (optional)</param>
        /// <param name="useSnapshot">Indicates whether or not to use a snapshot created for descriptor values (optional)</param>
        /// <returns>ApiResponse of InlineResponse200</returns>
        ApiResponse<InlineResponse200> GetStudentLanguageInstructionProgramAssociationsPartitionsWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, DateTime? beginDate = null, long? educationOrganizationId = null, long? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, int? dosage = null, bool? englishLearnerParticipation = null, string reasonExitedDescriptor = null, DateTime? endDate = null, string id = null, bool? servedOutsideOfRegularSession = null, bool? useSnapshot = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the 'Total-Count' header of the response.  If set to false, 'Total-Count' header will not be provided.  (Default is false for improved performance.) (optional, default to false)</param>
        /// <param name="useSnapshot">Indicates whether or not to use a snapshot created for descriptor values (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexStudentLanguageInstructionProgramAssociationKeyChange&gt;</returns>
        List<TrackedChangesRalvoBexStudentLanguageInstructionProgramAssociationKeyChange> KeyChangesStudentLanguageInstructionProgramAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the 'Total-Count' header of the response.  If set to false, 'Total-Count' header will not be provided.  (Default is false for improved performance.) (optional, default to false)</param>
        /// <param name="useSnapshot">Indicates whether or not to use a snapshot created for descriptor values (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexStudentLanguageInstructionProgramAssociationKeyChange&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexStudentLanguageInstructionProgramAssociationKeyChange>> KeyChangesStudentLanguageInstructionProgramAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="studentLanguageInstructionProgramAssociation"></param>
        /// <returns></returns>
        void PostStudentLanguageInstructionProgramAssociation (RalvoBexStudentLanguageInstructionProgramAssociation studentLanguageInstructionProgramAssociation);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="studentLanguageInstructionProgramAssociation"></param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PostStudentLanguageInstructionProgramAssociationWithHttpInfo (RalvoBexStudentLanguageInstructionProgramAssociation studentLanguageInstructionProgramAssociation);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a StudentLanguageInstructionProgramAssociation.</param>
        /// <param name="studentLanguageInstructionProgramAssociation"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns></returns>
        void PutStudentLanguageInstructionProgramAssociation (string id, RalvoBexStudentLanguageInstructionProgramAssociation studentLanguageInstructionProgramAssociation, string ifMatch = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a StudentLanguageInstructionProgramAssociation.</param>
        /// <param name="studentLanguageInstructionProgramAssociation"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PutStudentLanguageInstructionProgramAssociationWithHttpInfo (string id, RalvoBexStudentLanguageInstructionProgramAssociation studentLanguageInstructionProgramAssociation, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a StudentLanguageInstructionProgramAssociation.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task DeleteStudentLanguageInstructionProgramAssociationByIdAsync (string id, string ifMatch = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a StudentLanguageInstructionProgramAssociation.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteStudentLanguageInstructionProgramAssociationByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the 'Total-Count' header of the response.  If set to false, 'Total-Count' header will not be provided.  (Default is false for improved performance.) (optional, default to false)</param>
        /// <param name="useSnapshot">Indicates whether or not to use a snapshot created for descriptor values (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexStudentLanguageInstructionProgramAssociationDelete&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentLanguageInstructionProgramAssociationDelete>> DeletesStudentLanguageInstructionProgramAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the 'Total-Count' header of the response.  If set to false, 'Total-Count' header will not be provided.  (Default is false for improved performance.) (optional, default to false)</param>
        /// <param name="useSnapshot">Indicates whether or not to use a snapshot created for descriptor values (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexStudentLanguageInstructionProgramAssociationDelete&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentLanguageInstructionProgramAssociationDelete>>> DeletesStudentLanguageInstructionProgramAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="pageToken">A value specifying the rest of a results page. This value is provided by the API from the previous request.  If this value is provided, all other parameters should remain the same as the previous request. (optional)</param>
        /// <param name="pageSize">Indicates how many items should be returned per page in the resulting set. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the 'Total-Count' header of the response.  If set to false, 'Total-Count' header will not be provided.  (Default is false for improved performance.) (optional, default to false)</param>
        /// <param name="beginDate">The first day of StudentLanguageInstructionProgramAssociation program.</param>
        /// <param name="educationOrganizationId">Identifier assigned to an education organization.</param>
        /// <param name="programEducationOrganizationId">Identifier assigned to an education organization.</param>
        /// <param name="programName">The name of the StudentLanguageInstructionProgramAssociation program.</param>
        /// <param name="programTypeDescriptor">Type of the language instruction program.</param>
        /// <param name="studentUniqueId">The identifier assigned to a student.</param>
        /// <param name="dosage">Service intensity or weekly hours of instruction.</param>
        /// <param name="englishLearnerParticipation">An indication that a student enrolled in a language instruction educational program and is currently considered an English Learner.</param>
        /// <param name="reasonExitedDescriptor">The reason for exiting the Language Instruction Program Association.</param>
        /// <param name="endDate">The first day the entity was no longer a participant in the Language Instruction Program. (optional)</param>
        /// <param name="id">A resource identifier that uniquely identifies a StudentLanguageInstructionProgramAssociation. (optional)</param>
        /// <param name="servedOutsideOfRegularSession">An indication that the student's participation in the Language Instruction Program was served outside of the instructional school year. (optional)</param>
        /// <param name="useSnapshot">Indicates whether or not to use a snapshot created for descriptor values (optional)</param>
        /// <returns>Task of List&lt;RalvoBexStudentLanguageInstructionProgramAssociation&gt;</returns>
        System.Threading.Tasks.Task<List<RalvoBexStudentLanguageInstructionProgramAssociation>> GetStudentLanguageInstructionProgramAssociationsAsync (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, long? educationOrganizationId = null, long? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, int? dosage = null, bool? englishLearnerParticipation = null, string reasonExitedDescriptor = null, DateTime? endDate = null, string id = null, bool? servedOutsideOfRegularSession = null, bool? useSnapshot = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="pageToken">A value specifying the rest of a results page. This value is provided by the API from the previous request.  If this value is provided, all other parameters should remain the same as the previous request. (optional)</param>
        /// <param name="pageSize">Indicates how many items should be returned per page in the resulting set. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the 'Total-Count' header of the response.  If set to false, 'Total-Count' header will not be provided.  (Default is false for improved performance.) (optional, default to false)</param>
        /// <param name="beginDate">The first day of StudentLanguageInstructionProgramAssociation program.</param>
        /// <param name="educationOrganizationId">Identifier assigned to an education organization.</param>
        /// <param name="programEducationOrganizationId">Identifier assigned to an education organization.</param>
        /// <param name="programName">The name of the StudentLanguageInstructionProgramAssociation program.</param>
        /// <param name="programTypeDescriptor">Type of the language instruction program.</param>
        /// <param name="studentUniqueId">The identifier assigned to a student.</param>
        /// <param name="dosage">Service intensity or weekly hours of instruction.</param>
        /// <param name="englishLearnerParticipation">An indication that a student enrolled in a language instruction educational program and is currently considered an English Learner.</param>
        /// <param name="reasonExitedDescriptor">The reason for exiting the Language Instruction Program Association.</param>
        /// <param name="endDate">The first day the entity was no longer a participant in the Language Instruction Program. (optional)</param>
        /// <param name="id">A resource identifier that uniquely identifies a StudentLanguageInstructionProgramAssociation. (optional)</param>
        /// <param name="servedOutsideOfRegularSession">An indication that the student's participation in the Language Instruction Program was served outside of the instructional school year. (optional)</param>
        /// <param name="useSnapshot">Indicates whether or not to use a snapshot created for descriptor values (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexStudentLanguageInstructionProgramAssociation&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStudentLanguageInstructionProgramAssociation>>> GetStudentLanguageInstructionProgramAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, long? educationOrganizationId = null, long? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, int? dosage = null, bool? englishLearnerParticipation = null, string reasonExitedDescriptor = null, DateTime? endDate = null, string id = null, bool? servedOutsideOfRegularSession = null, bool? useSnapshot = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a StudentLanguageInstructionProgramAssociation.</param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="useSnapshot">Indicates whether or not to use a snapshot created for descriptor values (optional)</param>
        /// <returns>Task of RalvoBexStudentLanguageInstructionProgramAssociation</returns>
        System.Threading.Tasks.Task<RalvoBexStudentLanguageInstructionProgramAssociation> GetStudentLanguageInstructionProgramAssociationsByIdAsync (string id, string ifNoneMatch = null, bool? useSnapshot = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a StudentLanguageInstructionProgramAssociation.</param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="useSnapshot">Indicates whether or not to use a snapshot created for descriptor values (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexStudentLanguageInstructionProgramAssociation)</returns>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexStudentLanguageInstructionProgramAssociation>> GetStudentLanguageInstructionProgramAssociationsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">The number of partitions. (optional, default to 5)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="beginDate">The first day of StudentLanguageInstructionProgramAssociation program.</param>
        /// <param name="educationOrganizationId">Identifier assigned to an education organization.</param>
        /// <param name="programEducationOrganizationId">Identifier assigned to an education organization.</param>
        /// <param name="programName">The name of the StudentLanguageInstructionProgramAssociation program.</param>
        /// <param name="programTypeDescriptor">Type of the language instruction program.</param>
        /// <param name="studentUniqueId">The identifier assigned to a student.</param>
        /// <param name="dosage">Service intensity or weekly hours of instruction.</param>
        /// <param name="englishLearnerParticipation">An indication that a student enrolled in a language instruction educational program and is currently considered an English Learner.</param>
        /// <param name="reasonExitedDescriptor">The reason for exiting the Language Instruction Program Association.</param>
        /// <param name="endDate">The first day the entity was no longer a participant in the Language Instruction Program. (optional)</param>
        /// <param name="id">A resource identifier that uniquely identifies a StudentLanguageInstructionProgramAssociation. (optional)</param>
        /// <param name="servedOutsideOfRegularSession">An indication that the student's participation in the Language Instruction Program was served outside of the instructional school year. (optional)</param>
        /// <param name="useSnapshot">Indicates whether or not to use a snapshot created for descriptor values (optional)</param>
        /// <returns>Task of InlineResponse200</returns>
        System.Threading.Tasks.Task<InlineResponse200> GetStudentLanguageInstructionProgramAssociationsPartitionsAsync (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, DateTime? beginDate = null, long? educationOrganizationId = null, long? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, int? dosage = null, bool? englishLearnerParticipation = null, string reasonExitedDescriptor = null, DateTime? endDate = null, string id = null, bool? servedOutsideOfRegularSession = null, bool? useSnapshot = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">The number of partitions. (optional, default to 5)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="beginDate">The first day of StudentLanguageInstructionProgramAssociation program.</param>
        /// <param name="educationOrganizationId">Identifier assigned to an education organization.</param>
        /// <param name="programEducationOrganizationId">Identifier assigned to an education organization.</param>
        /// <param name="programName">The name of the StudentLanguageInstructionProgramAssociation program.</param>
        /// <param name="programTypeDescriptor">Type of the language instruction program.</param>
        /// <param name="studentUniqueId">The identifier assigned to a student.</param>
        /// <param name="dosage">Service intensity or weekly hours of instruction.</param>
        /// <param name="englishLearnerParticipation">An indication that a student enrolled in a language instruction educational program and is currently considered an English Learner.</param>
        /// <param name="reasonExitedDescriptor">The reason for exiting the Language Instruction Program Association.</param>
        /// <param name="endDate">The first day the entity was no longer a participant in the Language Instruction Program. (optional)</param>
        /// <param name="id">A resource identifier that uniquely identifies a StudentLanguageInstructionProgramAssociation. (optional)</param>
        /// <param name="servedOutsideOfRegularSession">An indication that the student's participation in the Language Instruction Program was served outside of the instructional school year. (optional)</param>
        /// <param name="useSnapshot">Indicates whether or not to use a snapshot created for descriptor values (optional)</param>
        /// <returns>Task of ApiResponse (InlineResponse200)</returns>
        System.Threading.Tasks.Task<ApiResponse<InlineResponse200>> GetStudentLanguageInstructionProgramAssociationsPartitionsAsyncWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, DateTime? beginDate = null, long? educationOrganizationId = null, long? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, int? dosage = null, bool? englishLearnerParticipation = null, string reasonExitedDescriptor = null, DateTime? endDate = null, string id = null, bool? servedOutsideOfRegularSession = null, bool? useSnapshot = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the 'Total-Count' header of the response.  If set to false, 'Total-Count' header will not be provided.  (Default is false for improved performance.) (optional, default to false)</param>
        /// <param name="useSnapshot">Indicates whether or not to use a snapshot created for descriptor values (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexStudentLanguageInstructionProgramAssociationKeyChange&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentLanguageInstructionProgramAssociationKeyChange>> KeyChangesStudentLanguageInstructionProgramAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the 'Total-Count' header of the response.  If set to false, 'Total-Count' header will not be provided.  (Default is false for improved performance.) (optional, default to false)</param>
        /// <param name="useSnapshot">Indicates whether or not to use a snapshot created for descriptor values (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexStudentLanguageInstructionProgramAssociationKeyChange&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentLanguageInstructionProgramAssociationKeyChange>>> KeyChangesStudentLanguageInstructionProgramAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="studentLanguageInstructionProgramAssociation"></param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PostStudentLanguageInstructionProgramAssociationAsync (RalvoBexStudentLanguageInstructionProgramAssociation studentLanguageInstructionProgramAssociation);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="studentLanguageInstructionProgramAssociation"></param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PostStudentLanguageInstructionProgramAssociationAsyncWithHttpInfo (RalvoBexStudentLanguageInstructionProgramAssociation studentLanguageInstructionProgramAssociation);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a StudentLanguageInstructionProgramAssociation.</param>
        /// <param name="studentLanguageInstructionProgramAssociation"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PutStudentLanguageInstructionProgramAssociationAsync (string id, RalvoBexStudentLanguageInstructionProgramAssociation studentLanguageInstructionProgramAssociation, string ifMatch = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a StudentLanguageInstructionProgramAssociation.</param>
        /// <param name="studentLanguageInstructionProgramAssociation"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutStudentLanguageInstructionProgramAssociationAsyncWithHttpInfo (string id, RalvoBexStudentLanguageInstructionProgramAssociation studentLanguageInstructionProgramAssociation, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
