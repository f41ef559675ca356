using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Resources;

namespace MelbeLix.Sdk.Api.Resources
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface ISchoolsApi : IApiAccessor
    {
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch"> (optional)</param>
        void DeleteSchoolById(string id, string ifMatch = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> DeleteSchoolByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="useSnapshot">Continuation of Rolling Snapshots. Use &#x27;true&#x27; to maintain a consistent dataset with the original request (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexSchoolDelete&gt;</returns>
        List<TrackedChangesRalvoBexSchoolDelete> DeletesSchools(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="useSnapshot">Continuation of Rolling Snapshots. Use &#x27;true&#x27; to maintain a consistent dataset with the original request (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexSchoolDelete&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexSchoolDelete>> DeletesSchoolsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="pageToken">Continuation Token (optional)</param>
        /// <param name="pageSize"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="schoolId"> (optional)</param>
        /// <param name="localEducationAgencyId"> (optional)</param>
        /// <param name="charterApprovalSchoolYear"> (optional)</param>
        /// <param name="administrativeFundingControlDescriptor"> (optional)</param>
        /// <param name="charterApprovalAgencyTypeDescriptor"> (optional)</param>
        /// <param name="charterStatusDescriptor"> (optional)</param>
        /// <param name="internetAccessDescriptor"> (optional)</param>
        /// <param name="magnetSpecialProgramEmphasisSchoolDescriptor"> (optional)</param>
        /// <param name="schoolTypeDescriptor"> (optional)</param>
        /// <param name="titleIPartASchoolDesignationDescriptor"> (optional)</param>
        /// <param name="operationalStatusDescriptor"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="nameOfInstitution"> (optional)</param>
        /// <param name="shortNameOfInstitution"> (optional)</param>
        /// <param name="webSite"> (optional)</param>
        /// <param name="useSnapshot">Continuation of Rolling Snapshots. Use &#x27;true&#x27; to maintain a consistent dataset with the original request (optional)</param>
        /// <param name="educationOrganizationIdentificationSystemDescriptor"> (optional)</param>
        /// <param name="identificationCode"> (optional)</param>
        /// <returns>List&lt;RalvoBexSchool&gt;</returns>
        List<RalvoBexSchool> GetSchools(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, long? schoolId = null, long? localEducationAgencyId = null, int? charterApprovalSchoolYear = null, string administrativeFundingControlDescriptor = null, string charterApprovalAgencyTypeDescriptor = null, string charterStatusDescriptor = null, string internetAccessDescriptor = null, string magnetSpecialProgramEmphasisSchoolDescriptor = null, string schoolTypeDescriptor = null, string titleIPartASchoolDesignationDescriptor = null, string operationalStatusDescriptor = null, string id = null, string nameOfInstitution = null, string shortNameOfInstitution = null, string webSite = null, bool? useSnapshot = null, string educationOrganizationIdentificationSystemDescriptor = null, string identificationCode = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="pageToken">Continuation Token (optional)</param>
        /// <param name="pageSize"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="schoolId"> (optional)</param>
        /// <param name="localEducationAgencyId"> (optional)</param>
        /// <param name="charterApprovalSchoolYear"> (optional)</param>
        /// <param name="administrativeFundingControlDescriptor"> (optional)</param>
        /// <param name="charterApprovalAgencyTypeDescriptor"> (optional)</param>
        /// <param name="charterStatusDescriptor"> (optional)</param>
        /// <param name="internetAccessDescriptor"> (optional)</param>
        /// <param name="magnetSpecialProgramEmphasisSchoolDescriptor"> (optional)</param>
        /// <param name="schoolTypeDescriptor"> (optional)</param>
        /// <param name="titleIPartASchoolDesignationDescriptor"> (optional)</param>
        /// <param name="operationalStatusDescriptor"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="nameOfInstitution"> (optional)</param>
        /// <param name="shortNameOfInstitution"> (optional)</param>
        /// <param name="webSite"> (optional)</param>
        /// <param name="useSnapshot">Continuation of Rolling Snapshots. Use &#x27;true&#x27; to maintain a consistent dataset with the original request (optional)</param>
        /// <param name="educationOrganizationIdentificationSystemDescriptor"> (optional)</param>
        /// <param name="identificationCode"> (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexSchool&gt;</returns>
        ApiResponse<List<RalvoBexSchool>> GetSchoolsWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, long? schoolId = null, long? localEducationAgencyId = null, int? charterApprovalSchoolYear = null, string administrativeFundingControlDescriptor = null, string charterApprovalAgencyTypeDescriptor = null, string charterStatusDescriptor = null, string internetAccessDescriptor = null, string magnetSpecialProgramEmphasisSchoolDescriptor = null, string schoolTypeDescriptor = null, string titleIPartASchoolDesignationDescriptor = null, string operationalStatusDescriptor = null, string id = null, string nameOfInstitution = null, string shortNameOfInstitution = null, string webSite = null, bool? useSnapshot = null, string educationOrganizationIdentificationSystemDescriptor = null, string identificationCode = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>RalvoBexSchool</returns>
        RalvoBexSchool GetSchoolsById(string id, string ifNoneMatch = null, bool? useSnapshot = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>ApiResponse of RalvoBexSchool</returns>
        ApiResponse<RalvoBexSchool> GetSchoolsByIdWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="schoolId"> (optional)</param>
        /// <param name="localEducationAgencyId"> (optional)</param>
        /// <param name="charterApprovalSchoolYear"> (optional)</param>
        /// <param name="administrativeFundingControlDescriptor"> (optional)</param>
        /// <param name="charterApprovalAgencyTypeDescriptor"> (optional)</param>
        /// <param name="charterStatusDescriptor"> (optional)</param>
        /// <param name="internetAccessDescriptor"> (optional)</param>
        /// <param name="magnetSpecialProgramEmphasisSchoolDescriptor"> (optional)</param>
        /// <param name="schoolTypeDescriptor"> (optional)</param>
        /// <param name="titleIPartASchoolDesignationDescriptor"> (optional)</param>
        /// <param name="operationalStatusDescriptor"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="nameOfInstitution"> (optional)</param>
        /// <param name="shortNameOfInstitution"> (optional)</param>
        /// <param name="webSite"> (optional)</param>
        /// <param name="useSnapshot">Continuation of Rolling Snapshots. Use &#x27;true&#x27; to maintain a consistent dataset with the original request (optional)</param>
        /// <param name="educationOrganizationIdentificationSystemDescriptor"> (optional)</param>
        /// <param name="identificationCode"> (optional)</param>
        /// <returns>InlineResponse200</returns>
        InlineResponse200 GetSchoolsPartitions(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, long? schoolId = null, long? localEducationAgencyId = null, int? charterApprovalSchoolYear = null, string administrativeFundingControlDescriptor = null, string charterApprovalAgencyTypeDescriptor = null, string charterStatusDescriptor = null, string internetAccessDescriptor = null, string magnetSpecialProgramEmphasisSchoolDescriptor = null, string schoolTypeDescriptor = null, string titleIPartASchoolDesignationDescriptor = null, string operationalStatusDescriptor = null, string id = null, string nameOfInstitution = null, string shortNameOfInstitution = null, string webSite = null, bool? useSnapshot = null, string educationOrganizationIdentificationSystemDescriptor = null, string identificationCode = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="schoolId"> (optional)</param>
        /// <param name="localEducationAgencyId"> (optional)</param>
        /// <param name="charterApprovalSchoolYear"> (optional)</param>
        /// <param name="administrativeFundingControlDescriptor"> (optional)</param>
        /// <param name="charterApprovalAgencyTypeDescriptor"> (optional)</param>
        /// <param name="charterStatusDescriptor"> (optional)</param>
        /// <param name="internetAccessDescriptor"> (optional)</param>
        /// <param name="magnetSpecialProgramEmphasisSchoolDescriptor"> (optional)</param>
        /// <param name="schoolTypeDescriptor"> (optional)</param>
        /// <param name="titleIPartASchoolDesignationDescriptor"> (optional)</param>
        /// <param name="operationalStatusDescriptor"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="nameOfInstitution"> (optional)</param>
        /// <param name="shortNameOfInstitution"> (optional)</param>
        /// <param name="webSite"> (optional)</param>
        /// <param name="useSnapshot">Continuation of Rolling Snapshots. Use &#x27;true&#x27; to maintain a consistent dataset with the original request (optional)</param>
        /// <param name="educationOrganizationIdentificationSystemDescriptor"> (optional)</param>
        /// <param name="identificationCode"> (optional)</param>
        /// <returns>ApiResponse of InlineResponse200</returns>
        ApiResponse<InlineResponse200> GetSchoolsPartitionsWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, long? schoolId = null, long? localEducationAgencyId = null, int? charterApprovalSchoolYear = null, string administrativeFundingControlDescriptor = null, string charterApprovalAgencyTypeDescriptor = null, string charterStatusDescriptor = null, string internetAccessDescriptor = null, string magnetSpecialProgramEmphasisSchoolDescriptor = null, string schoolTypeDescriptor = null, string titleIPartASchoolDesignationDescriptor = null, string operationalStatusDescriptor = null, string id = null, string nameOfInstitution = null, string shortNameOfInstitution = null, string webSite = null, bool? useSnapshot = null, string educationOrganizationIdentificationSystemDescriptor = null, string identificationCode = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="useSnapshot">Continuation of Rolling Snapshots. Use &#x27;true&#x27; to maintain a consistent dataset with the original request (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexSchoolKeyChange&gt;</returns>
        List<TrackedChangesRalvoBexSchoolKeyChange> KeyChangesSchools(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="useSnapshot">Continuation of Rolling Snapshots. Use &#x27;true&#x27; to maintain a consistent dataset with the original request (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexSchoolKeyChange&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexSchoolKeyChange>> KeyChangesSchoolsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="school"></param>
        void PostSchool(RalvoBexSchool school);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="school"></param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> PostSchoolWithHttpInfo(RalvoBexSchool school);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="school"></param>
        /// <param name="ifMatch"> (optional)</param>
        void PutSchool(string id, RalvoBexSchool school, string ifMatch = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="school"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> PutSchoolWithHttpInfo(string id, RalvoBexSchool school, string ifMatch = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task</returns>
        Task DeleteSchoolByIdAsync(string id, string ifMatch = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteSchoolByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="useSnapshot">Continuation of Rolling Snapshots. Use &#x27;true&#x27; to maintain a consistent dataset with the original request (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexSchoolDelete&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexSchoolDelete>> DeletesSchoolsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="useSnapshot">Continuation of Rolling Snapshots. Use &#x27;true&#x27; to maintain a consistent dataset with the original request (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexSchoolDelete&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexSchoolDelete>>> DeletesSchoolsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="pageToken">Continuation Token (optional)</param>
        /// <param name="pageSize"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="schoolId"> (optional)</param>
        /// <param name="localEducationAgencyId"> (optional)</param>
        /// <param name="charterApprovalSchoolYear"> (optional)</param>
        /// <param name="administrativeFundingControlDescriptor"> (optional)</param>
        /// <param name="charterApprovalAgencyTypeDescriptor"> (optional)</param>
        /// <param name="charterStatusDescriptor"> (optional)</param>
        /// <param name="internetAccessDescriptor"> (optional)</param>
        /// <param name="magnetSpecialProgramEmphasisSchoolDescriptor"> (optional)</param>
        /// <param name="schoolTypeDescriptor"> (optional)</param>
        /// <param name="titleIPartASchoolDesignationDescriptor"> (optional)</param>
        /// <param name="operationalStatusDescriptor"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="nameOfInstitution"> (optional)</param>
        /// <param name="shortNameOfInstitution"> (optional)</param>
        /// <param name="webSite"> (optional)</param>
        /// <param name="useSnapshot">Continuation of Rolling Snapshots. Use &#x27;true&#x27; to maintain a consistent dataset with the original request (optional)</param>
        /// <param name="educationOrganizationIdentificationSystemDescriptor"> (optional)</param>
        /// <param name="identificationCode"> (optional)</param>
        /// <returns>Task of List&lt;RalvoBexSchool&gt;</returns>
        System.Threading.Tasks.Task<List<RalvoBexSchool>> GetSchoolsAsync(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, long? schoolId = null, long? localEducationAgencyId = null, int? charterApprovalSchoolYear = null, string administrativeFundingControlDescriptor = null, string charterApprovalAgencyTypeDescriptor = null, string charterStatusDescriptor = null, string internetAccessDescriptor = null, string magnetSpecialProgramEmphasisSchoolDescriptor = null, string schoolTypeDescriptor = null, string titleIPartASchoolDesignationDescriptor = null, string operationalStatusDescriptor = null, string id = null, string nameOfInstitution = null, string shortNameOfInstitution = null, string webSite = null, bool? useSnapshot = null, string educationOrganizationIdentificationSystemDescriptor = null, string identificationCode = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="pageToken">Continuation Token (optional)</param>
        /// <param name="pageSize"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="schoolId"> (optional)</param>
        /// <param name="localEducationAgencyId"> (optional)</param>
        /// <param name="charterApprovalSchoolYear"> (optional)</param>
        /// <param name="administrativeFundingControlDescriptor"> (optional)</param>
        /// <param name="charterApprovalAgencyTypeDescriptor"> (optional)</param>
        /// <param name="charterStatusDescriptor"> (optional)</param>
        /// <param name="internetAccessDescriptor"> (optional)</param>
        /// <param name="magnetSpecialProgramEmphasisSchoolDescriptor"> (optional)</param>
        /// <param name="schoolTypeDescriptor"> (optional)</param>
        /// <param name="titleIPartASchoolDesignationDescriptor"> (optional)</param>
        /// <param name="operationalStatusDescriptor"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="nameOfInstitution"> (optional)</param>
        /// <param name="shortNameOfInstitution"> (optional)</param>
        /// <param name="webSite"> (optional)</param>
        /// <param name="useSnapshot">Continuation of Rolling Snapshots. Use &#x27;true&#x27; to maintain a consistent dataset with the original request (optional)</param>
        /// <param name="educationOrganizationIdentificationSystemDescriptor"> (optional)</param>
        /// <param name="identificationCode"> (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexSchool&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexSchool>>> GetSchoolsAsyncWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, long? schoolId = null, long? localEducationAgencyId = null, int? charterApprovalSchoolYear = null, string administrativeFundingControlDescriptor = null, string charterApprovalAgencyTypeDescriptor = null, string charterStatusDescriptor = null, string internetAccessDescriptor = null, string magnetSpecialProgramEmphasisSchoolDescriptor = null, string schoolTypeDescriptor = null, string titleIPartASchoolDesignationDescriptor = null, string operationalStatusDescriptor = null, string id = null, string nameOfInstitution = null, string shortNameOfInstitution = null, string webSite = null, bool? useSnapshot = null, string educationOrganizationIdentificationSystemDescriptor = null, string identificationCode = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>Task of RalvoBexSchool</returns>
        System.Threading.Tasks.Task<RalvoBexSchool> GetSchoolsByIdAsync(string id, string ifNoneMatch = null, bool? useSnapshot = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexSchool)</returns>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexSchool>> GetSchoolsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="schoolId"> (optional)</param>
        /// <param name="localEducationAgencyId"> (optional)</param>
        /// <param name="charterApprovalSchoolYear"> (optional)</param>
        /// <param name="administrativeFundingControlDescriptor"> (optional)</param>
        /// <param name="charterApprovalAgencyTypeDescriptor"> (optional)</param>
        /// <param name="charterStatusDescriptor"> (optional)</param>
        /// <param name="internetAccessDescriptor"> (optional)</param>
        /// <param name="magnetSpecialProgramEmphasisSchoolDescriptor"> (optional)</param>
        /// <param name="schoolTypeDescriptor"> (optional)</param>
        /// <param name="titleIPartASchoolDesignationDescriptor"> (optional)</param>
        /// <param name="operationalStatusDescriptor"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="nameOfInstitution"> (optional)</param>
        /// <param name="shortNameOfInstitution"> (optional)</param>
        /// <param name="webSite"> (optional)</param>
        /// <param name="useSnapshot">Continuation of Rolling Snapshots. Use &#x27;true&#x27; to maintain a consistent dataset with the original request (optional)</param>
        /// <param name="educationOrganizationIdentificationSystemDescriptor"> (optional)</param>
        /// <param name="identificationCode"> (optional)</param>
        /// <returns>Task of InlineResponse200</returns>
        System.Threading.Tasks.Task<InlineResponse200> GetSchoolsPartitionsAsync(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, long? schoolId = null, long? localEducationAgencyId = null, int? charterApprovalSchoolYear = null, string administrativeFundingControlDescriptor = null, string charterApprovalAgencyTypeDescriptor = null, string charterStatusDescriptor = null, string internetAccessDescriptor = null, string magnetSpecialProgramEmphasisSchoolDescriptor = null, string schoolTypeDescriptor = null, string titleIPartASchoolDesignationDescriptor = null, string operationalStatusDescriptor = null, string id = null, string nameOfInstitution = null, string shortNameOfInstitution = null, string webSite = null, bool? useSnapshot = null, string educationOrganizationIdentificationSystemDescriptor = null, string identificationCode = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="schoolId"> (optional)</param>
        /// <param name="localEducationAgencyId"> (optional)</param>
        /// <param name="charterApprovalSchoolYear"> (optional)</param>
        /// <param name="administrativeFundingControlDescriptor"> (optional)</param>
        /// <param name="charterApprovalAgencyTypeDescriptor"> (optional)</param>
        /// <param name="charterStatusDescriptor"> (optional)</param>
        /// <param name="internetAccessDescriptor"> (optional)</param>
        /// <param name="magnetSpecialProgramEmphasisSchoolDescriptor"> (optional)</param>
        /// <param name="schoolTypeDescriptor"> (optional)</param>
        /// <param name="titleIPartASchoolDesignationDescriptor"> (optional)</param>
        /// <param name="operationalStatusDescriptor"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="nameOfInstitution"> (optional)</param>
        /// <param name="shortNameOfInstitution"> (optional)</param>
        /// <param name="webSite"> (optional)</param>
        /// <param name="useSnapshot">Continuation of Rolling Snapshots. Use &#x27;true&#x27; to maintain a consistent dataset with the original request (optional)</param>
        /// <param name="educationOrganizationIdentificationSystemDescriptor"> (optional)</param>
        /// <param name="identificationCode"> (optional)</param>
        /// <returns>Task of ApiResponse (InlineResponse200)</returns>
        System.Threading.Tasks.Task<ApiResponse<InlineResponse200>> GetSchoolsPartitionsAsyncWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, long? schoolId = null, long? localEducationAgencyId = null, int? charterApprovalSchoolYear = null, string administrativeFundingControlDescriptor = null, string charterApprovalAgencyTypeDescriptor = null, string charterStatusDescriptor = null, string internetAccessDescriptor = null, string magnetSpecialProgramEmphasisSchoolDescriptor = null, string schoolTypeDescriptor = null, string titleIPartASchoolDesignationDescriptor = null, string operationalStatusDescriptor = null, string id = null, string nameOfInstitution = null, string shortNameOfInstitution = null, string webSite = null, bool? useSnapshot = null, string educationOrganizationIdentificationSystemDescriptor = null, string identificationCode = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="useSnapshot">Continuation of Rolling Snapshots. Use &#x27;true&#x27; to maintain a consistent dataset with the original request (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexSchoolKeyChange&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexSchoolKeyChange>> KeyChangesSchoolsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="useSnapshot">Continuation of Rolling Snapshots. Use &#x27;true&#x27; to maintain a consistent dataset with the original request (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexSchoolKeyChange&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexSchoolKeyChange>>> KeyChangesSchoolsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="school"></param>
        /// <returns>Task</returns>
        Task PostSchoolAsync(RalvoBexSchool school);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="school"></param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<object>> PostSchoolAsyncWithHttpInfo(RalvoBexSchool school);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="school"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task</returns>
        Task PutSchoolAsync(string id, RalvoBexSchool school, string ifMatch = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="school"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<object>> PutSchoolAsyncWithHttpInfo(string id, RalvoBexSchool school, string ifMatch = null);
    }
}
