using System;
using System.Collections.Generic;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Resources;
using Newtonsoft.Json;
using Polly;
using RestSharp;

namespace MelbeLix.Sdk.v3.Api.Resources
{
    /// <summary>
    /// Every operation appears in four forms, blocking and Task-based, each with and without the
    /// WithHttpInfo suffix. The four must keep the same parameter names, types, order and defaults,
    /// so a caller can switch forms without changing arguments.
    /// </summary>
    public interface IStudentSchoolAssociationsApi : IApiAccessor
    {

        #region Synchronous Operations
        /// <param name="ifMatch">If-Match  optional (optional)</param>
        void DeleteStudentSchoolAssociationById(string id, string ifMatch = null);

        /// <param name="ifMatch">If-Match  optional (optional)</param>
        ApiResponse<Object> DeleteStudentSchoolAssociationByIdWithHttpInfo(string id, string ifMatch = null);
        /// <param name="offset">Indicates how many items should be skipped before returning results.</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results.</param>
        /// <param name="minChangeVersion">Used in synchronization to set a floor for the range of change versions to be retrieved.</param>
        /// <param name="maxChangeVersion">Used in synchronization to set a ceiling for the range of change versions to be retrieved.</param>
        /// <returns>List&lt;RalvoBexStudentSchoolAssociation&gt;</returns>
        List<RalvoBexStudentSchoolAssociation> DeletesStudentSchoolAssociations(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        /// <param name="offset">Indicates how many items should be skipped before returning results.</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results.</param>
        /// <param name="minChangeVersion">Used in synchronization to set a floor for the range of change versions to be retrieved.</param>
        /// <param name="maxChangeVersion">Used in synchronization to set a ceiling for the range of change versions to be retrieved.</param>
        /// <returns>ApiResponse of List&lt;RalvoBexStudentSchoolAssociation&gt;</returns>
        ApiResponse<List<RalvoBexStudentSchoolAssociation>> DeletesStudentSchoolAssociationsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <param name="offset">Indicates how many items should be skipped before returning results.  (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set a floor for the range of change versions to be retrieved. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set a ceiling for the range of change versions to be retrieved. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="entryDate">Month, day, and year of entry. (optional)</param>
        /// <param name="schoolId">The identifier assigned to a school. (optional)</param>
        /// <param name="studentUniqueId">A unique alphanumeric code assigned to a student. (optional)</param>
        /// <param name="calendarCode">The code identifying the calendar. (optional)</param>
        /// <param name="schoolYear">The identifier assigned to a school year. (optional)</param>
        /// <param name="educationOrganizationId"> (optional)</param>
        /// <param name="graduationPlanTypeDescriptor"> (optional)</param>
        /// <param name="graduationSchoolYear"> (optional)</param>
        /// <param name="classOfSchoolYear"> (optional)</param>
        /// <param name="entryGradeLevelReasonDescriptor"> (optional)</param>
        /// <param name="entryTypeDescriptor"> (optional)</param>
        /// <param name="exitWithdrawTypeDescriptor"> (optional)</param>
        /// <param name="entryGradeLevelDescriptor"> (optional)</param>
        /// <param name="residencyStatusDescriptor"> (optional)</param>
        /// <param name="employedWhileEnrolled"> (optional)</param>
        /// <param name="exitWithdrawDate"> (optional)</param>
        /// <param name="fullTimeEquivalency"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="primarySchool"> (optional)</param>
        /// <param name="repeatGradeIndicator"> (optional)</param>
        /// <param name="schoolChoiceTransfer"> (optional)</param>
        /// <param name="termCompletionIndicator"> (optional)</param>
        /// <returns>List&lt;RalvoBexStudentSchoolAssociation&gt;</returns>
        List<RalvoBexStudentSchoolAssociation> GetStudentSchoolAssociations(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, DateTime? entryDate = null, int? schoolId = null, string studentUniqueId = null, string calendarCode = null, int? schoolYear = null, int? educationOrganizationId = null, string graduationPlanTypeDescriptor = null, int? graduationSchoolYear = null, int? classOfSchoolYear = null, string entryGradeLevelReasonDescriptor = null, string entryTypeDescriptor = null, string exitWithdrawTypeDescriptor = null, string entryGradeLevelDescriptor = null, string residencyStatusDescriptor = null, bool? employedWhileEnrolled = null, DateTime? exitWithdrawDate = null, double? fullTimeEquivalency = null, string id = null, bool? primarySchool = null, bool? repeatGradeIndicator = null, bool? schoolChoiceTransfer = null, bool? termCompletionIndicator = null);

        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set a floor for the range of change versions to be retrieved. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set a ceiling for the range of change versions to be retrieved. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="entryDate">Month, day, and year of entry. (optional)</param>
        /// <param name="schoolId">The identifier assigned to a school. (optional)</param>
        /// <param name="studentUniqueId">A unique alphanumeric code assigned to a student. (optional)</param>
        /// <param name="calendarCode">The code identifying the calendar. (optional)</param>
        /// <param name="schoolYear">The identifier assigned to a school year. (optional)</param>
        /// <param name="educationOrganizationId"> (optional)</param>
        /// <param name="graduationPlanTypeDescriptor"> (optional)</param>
        /// <param name="graduationSchoolYear"> (optional)</param>
        /// <param name="classOfSchoolYear"> (optional)</param>
        /// <param name="entryGradeLevelReasonDescriptor"> (optional)</param>
        /// <param name="entryTypeDescriptor"> (optional)</param>
        /// <param name="exitWithdrawTypeDescriptor"> (optional)</param>
        /// <param name="entryGradeLevelDescriptor"> (optional)</param>
        /// <param name="residencyStatusDescriptor"> (optional)</param>
        /// <param name="employedWhileEnrolled"> (optional)</param>
        /// <param name="exitWithdrawDate"> (optional)</param>
        /// <param name="fullTimeEquivalency"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="primarySchool"> (optional)</param>
        /// <param name="repeatGradeIndicator"> (optional)</param>
        /// <param name="schoolChoiceTransfer"> (optional)</param>
        /// <param name="termCompletionIndicator"> (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexStudentSchoolAssociation&gt;</returns>
        ApiResponse<List<RalvoBexStudentSchoolAssociation>> GetStudentSchoolAssociationsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, DateTime? entryDate = null, int? schoolId = null, string studentUniqueId = null, string calendarCode = null, int? schoolYear = null, int? educationOrganizationId = null, string graduationPlanTypeDescriptor = null, int? graduationSchoolYear = null, int? classOfSchoolYear = null, string entryGradeLevelReasonDescriptor = null, string entryTypeDescriptor = null, string exitWithdrawTypeDescriptor = null, string entryGradeLevelDescriptor = null, string residencyStatusDescriptor = null, bool? employedWhileEnrolled = null, DateTime? exitWithdrawDate = null, double? fullTimeEquivalency = null, string id = null, bool? primarySchool = null, bool? repeatGradeIndicator = null, bool? schoolChoiceTransfer = null, bool? termCompletionIndicator = null);
        /// <param name="ifNoneMatch">If-None-Match  optional (optional)</param>
        /// <returns>RalvoBexStudentSchoolAssociation</returns>
        RalvoBexStudentSchoolAssociation GetStudentSchoolAssociationsById(string id, string ifNoneMatch = null);

        /// <param name="ifNoneMatch">If-None-Match  optional (optional)</param>
        /// <returns>ApiResponse of RalvoBexStudentSchoolAssociation</returns>
        ApiResponse<RalvoBexStudentSchoolAssociation> GetStudentSchoolAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null);
        /// <summary>
        /// Post takes no If-Match, so creating an enrollment carries no version check; Put and
        /// Delete are the only writes here that can send one.
        /// </summary>
        void PostStudentSchoolAssociation(RalvoBexStudentSchoolAssociation studentSchoolAssociation);

        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PostStudentSchoolAssociationWithHttpInfo(RalvoBexStudentSchoolAssociation studentSchoolAssociation);
        /// <param name="ifMatch">If-Match  optional (optional)</param>
        void PutStudentSchoolAssociation(string id, RalvoBexStudentSchoolAssociation studentSchoolAssociation, string ifMatch = null);

        /// <param name="ifMatch">If-Match  optional (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PutStudentSchoolAssociationWithHttpInfo(string id, RalvoBexStudentSchoolAssociation studentSchoolAssociation, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <param name="ifMatch">If-Match  optional (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task DeleteStudentSchoolAssociationByIdAsync(string id, string ifMatch = null);

        /// <param name="ifMatch">If-Match  optional (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteStudentSchoolAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set a floor for the range of change versions to be retrieved. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set a ceiling for the range of change versions to be retrieved. (optional)</param>
        /// <returns>Task of List&lt;RalvoBexStudentSchoolAssociation&gt;</returns>
        System.Threading.Tasks.Task<List<RalvoBexStudentSchoolAssociation>> DeletesStudentSchoolAssociationsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set a floor for the range of change versions to be retrieved. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set a ceiling for the range of change versions to be retrieved. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexStudentSchoolAssociation&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStudentSchoolAssociation>>> DeletesStudentSchoolAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set a floor for the range of change versions to be retrieved. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set a ceiling for the range of change versions to be retrieved. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="entryDate">Month, day, and year of entry. (optional)</param>
        /// <param name="schoolId">The identifier assigned to a school. (optional)</param>
        /// <param name="studentUniqueId">A unique alphanumeric code assigned to a student. (optional)</param>
        /// <param name="calendarCode">The code identifying the calendar. (optional)</param>
        /// <param name="schoolYear">The identifier assigned to a school year. (optional)</param>
        /// <param name="educationOrganizationId"> (optional)</param>
        /// <param name="graduationPlanTypeDescriptor"> (optional)</param>
        /// <param name="graduationSchoolYear"> (optional)</param>
        /// <param name="classOfSchoolYear"> (optional)</param>
        /// <param name="entryGradeLevelReasonDescriptor"> (optional)</param>
        /// <param name="entryTypeDescriptor"> (optional)</param>
        /// <param name="exitWithdrawTypeDescriptor"> (optional)</param>
        /// <param name="entryGradeLevelDescriptor"> (optional)</param>
        /// <param name="residencyStatusDescriptor"> (optional)</param>
        /// <param name="employedWhileEnrolled"> (optional)</param>
        /// <param name="exitWithdrawDate"> (optional)</param>
        /// <param name="fullTimeEquivalency"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="primarySchool"> (optional)</param>
        /// <param name="repeatGradeIndicator"> (optional)</param>
        /// <param name="schoolChoiceTransfer"> (optional)</param>
        /// <param name="termCompletionIndicator"> (optional)</param>
        /// <returns>Task of List&lt;RalvoBexStudentSchoolAssociation&gt;</returns>
        System.Threading.Tasks.Task<List<RalvoBexStudentSchoolAssociation>> GetStudentSchoolAssociationsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, DateTime? entryDate = null, int? schoolId = null, string studentUniqueId = null, string calendarCode = null, int? schoolYear = null, int? educationOrganizationId = null, string graduationPlanTypeDescriptor = null, int? graduationSchoolYear = null, int? classOfSchoolYear = null, string entryGradeLevelReasonDescriptor = null, string entryTypeDescriptor = null, string exitWithdrawTypeDescriptor = null, string entryGradeLevelDescriptor = null, string residencyStatusDescriptor = null, bool? employedWhileEnrolled = null, DateTime? exitWithdrawDate = null, double? fullTimeEquivalency = null, string id = null, bool? primarySchool = null, bool? repeatGradeIndicator = null, bool? schoolChoiceTransfer = null, bool? termCompletionIndicator = null);

        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set a floor for the range of change versions to be retrieved. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set a ceiling for the range of change versions to be retrieved. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="entryDate">Month, day, and year of entry. (optional)</param>
        /// <param name="schoolId">The identifier assigned to a school. (optional)</param>
        /// <param name="studentUniqueId">A unique alphanumeric code assigned to a student. (optional)</param>
        /// <param name="calendarCode">The code identifying the calendar. (optional)</param>
        /// <param name="schoolYear">The identifier assigned to a school year. (optional)</param>
        /// <param name="educationOrganizationId"> (optional)</param>
        /// <param name="graduationPlanTypeDescriptor"> (optional)</param>
        /// <param name="graduationSchoolYear"> (optional)</param>
        /// <param name="classOfSchoolYear"> (optional)</param>
        /// <param name="entryGradeLevelReasonDescriptor"> (optional)</param>
        /// <param name="entryTypeDescriptor"> (optional)</param>
        /// <param name="exitWithdrawTypeDescriptor"> (optional)</param>
        /// <param name="entryGradeLevelDescriptor"> (optional)</param>
        /// <param name="residencyStatusDescriptor"> (optional)</param>
        /// <param name="employedWhileEnrolled"> (optional)</param>
        /// <param name="exitWithdrawDate"> (optional)</param>
        /// <param name="fullTimeEquivalency"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="primarySchool"> (optional)</param>
        /// <param name="repeatGradeIndicator"> (optional)</param>
        /// <param name="schoolChoiceTransfer"> (optional)</param>
        /// <param name="termCompletionIndicator"> (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexStudentSchoolAssociation&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStudentSchoolAssociation>>> GetStudentSchoolAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, DateTime? entryDate = null, int? schoolId = null, string studentUniqueId = null, string calendarCode = null, int? schoolYear = null, int? educationOrganizationId = null, string graduationPlanTypeDescriptor = null, int? graduationSchoolYear = null, int? classOfSchoolYear = null, string entryGradeLevelReasonDescriptor = null, string entryTypeDescriptor = null, string exitWithdrawTypeDescriptor = null, string entryGradeLevelDescriptor = null, string residencyStatusDescriptor = null, bool? employedWhileEnrolled = null, DateTime? exitWithdrawDate = null, double? fullTimeEquivalency = null, string id = null, bool? primarySchool = null, bool? repeatGradeIndicator = null, bool? schoolChoiceTransfer = null, bool? termCompletionIndicator = null);
        /// <param name="ifNoneMatch">If-None-Match  optional (optional)</param>
        /// <returns>Task of RalvoBexStudentSchoolAssociation</returns>
        System.Threading.Tasks.Task<RalvoBexStudentSchoolAssociation> GetStudentSchoolAssociationsByIdAsync(string id, string ifNoneMatch = null);

        /// <param name="ifNoneMatch">If-None-Match  optional (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexStudentSchoolAssociation)</returns>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexStudentSchoolAssociation>> GetStudentSchoolAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PostStudentSchoolAssociationAsync(RalvoBexStudentSchoolAssociation studentSchoolAssociation);

        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PostStudentSchoolAssociationAsyncWithHttpInfo(RalvoBexStudentSchoolAssociation studentSchoolAssociation);
        /// <param name="ifMatch">If-Match  optional (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PutStudentSchoolAssociationAsync(string id, RalvoBexStudentSchoolAssociation studentSchoolAssociation, string ifMatch = null);

        /// <param name="ifMatch">If-Match  optional (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutStudentSchoolAssociationAsyncWithHttpInfo(string id, RalvoBexStudentSchoolAssociation studentSchoolAssociation, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
