using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Resources;

namespace MelbeLix.Sdk.v6.Api.Resources
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface ICoursesApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException"></exception>
        /// <param name="id"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns></returns>
        void DeleteCourseById(string id, string ifMatch = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException"></exception>
        /// <param name="id"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> DeleteCourseByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException"></exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>List<TrackedChangesRalvoBexCourseDelete></returns>
        List<TrackedChangesRalvoBexCourseDelete> DeletesCourses(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException"></exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>ApiResponse of List<TrackedChangesRalvoBexCourseDelete></returns>
        ApiResponse<List<TrackedChangesRalvoBexCourseDelete>> DeletesCoursesWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException"></exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="courseCode"> (optional)</param>
        /// <param name="educationOrganizationId"> (optional)</param>
        /// <param name="academicSubjectDescriptor"> (optional)</param>
        /// <param name="careerPathwayDescriptor"> (optional)</param>
        /// <param name="courseDefinedByDescriptor"> (optional)</param>
        /// <param name="courseGPAApplicabilityDescriptor"> (optional)</param>
        /// <param name="minimumAvailableCreditTypeDescriptor"> (optional)</param>
        /// <param name="maximumAvailableCreditTypeDescriptor"> (optional)</param>
        /// <param name="courseDescription"> (optional)</param>
        /// <param name="courseTitle"> (optional)</param>
        /// <param name="dateCourseAdopted"> (optional)</param>
        /// <param name="highSchoolCourseRequirement"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="maxCompletionsForCredit"> (optional)</param>
        /// <param name="maximumAvailableCreditConversion"> (optional)</param>
        /// <param name="maximumAvailableCredits"> (optional)</param>
        /// <param name="minimumAvailableCreditConversion"> (optional)</param>
        /// <param name="minimumAvailableCredits"> (optional)</param>
        /// <param name="numberOfParts"> (optional)</param>
        /// <param name="timeRequiredForCompletion"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>List<RalvoBexCourse></returns>
        List<RalvoBexCourse> GetCourses(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string courseCode = null, int? educationOrganizationId = null, string academicSubjectDescriptor = null, string careerPathwayDescriptor = null, string courseDefinedByDescriptor = null, string courseGPAApplicabilityDescriptor = null, string minimumAvailableCreditTypeDescriptor = null, string maximumAvailableCreditTypeDescriptor = null, string courseDescription = null, string courseTitle = null, DateTime? dateCourseAdopted = null, bool? highSchoolCourseRequirement = null, string id = null, int? maxCompletionsForCredit = null, double? maximumAvailableCreditConversion = null, double? maximumAvailableCredits = null, double? minimumAvailableCreditConversion = null, double? minimumAvailableCredits = null, int? numberOfParts = null, int? timeRequiredForCompletion = null, string snapshotIdentifier = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException"></exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="courseCode"> (optional)</param>
        /// <param name="educationOrganizationId"> (optional)</param>
        /// <param name="academicSubjectDescriptor"> (optional)</param>
        /// <param name="careerPathwayDescriptor"> (optional)</param>
        /// <param name="courseDefinedByDescriptor"> (optional)</param>
        /// <param name="courseGPAApplicabilityDescriptor"> (optional)</param>
        /// <param name="minimumAvailableCreditTypeDescriptor"> (optional)</param>
        /// <param name="maximumAvailableCreditTypeDescriptor"> (optional)</param>
        /// <param name="courseDescription"> (optional)</param>
        /// <param name="courseTitle"> (optional)</param>
        /// <param name="dateCourseAdopted"> (optional)</param>
        /// <param name="highSchoolCourseRequirement"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="maxCompletionsForCredit"> (optional)</param>
        /// <param name="maximumAvailableCreditConversion"> (optional)</param>
        /// <param name="maximumAvailableCredits"> (optional)</param>
        /// <param name="minimumAvailableCreditConversion"> (optional)</param>
        /// <param name="minimumAvailableCredits"> (optional)</param>
        /// <param name="numberOfParts"> (optional)</param>
        /// <param name="timeRequiredForCompletion"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>ApiResponse of List<RalvoBexCourse></returns>
        ApiResponse<List<RalvoBexCourse>> GetCoursesWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string courseCode = null, int? educationOrganizationId = null, string academicSubjectDescriptor = null, string careerPathwayDescriptor = null, string courseDefinedByDescriptor = null, string courseGPAApplicabilityDescriptor = null, string minimumAvailableCreditTypeDescriptor = null, string maximumAvailableCreditTypeDescriptor = null, string courseDescription = null, string courseTitle = null, DateTime? dateCourseAdopted = null, bool? highSchoolCourseRequirement = null, string id = null, int? maxCompletionsForCredit = null, double? maximumAvailableCreditConversion = null, double? maximumAvailableCredits = null, double? minimumAvailableCreditConversion = null, double? minimumAvailableCredits = null, int? numberOfParts = null, int? timeRequiredForCompletion = null, string snapshotIdentifier = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException"></exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>RalvoBexCourse</returns>
        RalvoBexCourse GetCoursesById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException"></exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>ApiResponse of RalvoBexCourse</returns>
        ApiResponse<RalvoBexCourse> GetCoursesByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException"></exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>List<TrackedChangesRalvoBexCourseKeyChange></returns>
        List<TrackedChangesRalvoBexCourseKeyChange> KeyChangesCourses(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException"></exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>ApiResponse of List<TrackedChangesRalvoBexCourseKeyChange></returns>
        ApiResponse<List<TrackedChangesRalvoBexCourseKeyChange>> KeyChangesCoursesWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException"></exception>
        /// <param name="course"></param>
        /// <returns></returns>
        void PostCourse(RalvoBexCourse course);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException"></exception>
        /// <param name="course"></param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> PostCourseWithHttpInfo(RalvoBexCourse course);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException"></exception>
        /// <param name="id"></param>
        /// <param name="course"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns></returns>
        void PutCourse(string id, RalvoBexCourse course, string ifMatch = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException"></exception>
        /// <param name="id"></param>
        /// <param name="course"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> PutCourseWithHttpInfo(string id, RalvoBexCourse course, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException"></exception>
        /// <param name="id"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task DeleteCourseByIdAsync(string id, string ifMatch = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException"></exception>
        /// <param name="id"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteCourseByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException"></exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of List<TrackedChangesRalvoBexCourseDelete></returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexCourseDelete>> DeletesCoursesAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException"></exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of ApiResponse (List<TrackedChangesRalvoBexCourseDelete>)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexCourseDelete>>> DeletesCoursesAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException"></exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="courseCode"> (optional)</param>
        /// <param name="educationOrganizationId"> (optional)</param>
        /// <param name="academicSubjectDescriptor"> (optional)</param>
        /// <param name="careerPathwayDescriptor"> (optional)</param>
        /// <param name="courseDefinedByDescriptor"> (optional)</param>
        /// <param name="courseGPAApplicabilityDescriptor"> (optional)</param>
        /// <param name="minimumAvailableCreditTypeDescriptor"> (optional)</param>
        /// <param name="maximumAvailableCreditTypeDescriptor"> (optional)</param>
        /// <param name="courseDescription"> (optional)</param>
        /// <param name="courseTitle"> (optional)</param>
        /// <param name="dateCourseAdopted"> (optional)</param>
        /// <param name="highSchoolCourseRequirement"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="maxCompletionsForCredit"> (optional)</param>
        /// <param name="maximumAvailableCreditConversion"> (optional)</param>
        /// <param name="maximumAvailableCredits"> (optional)</param>
        /// <param name="minimumAvailableCreditConversion"> (optional)</param>
        /// <param name="minimumAvailableCredits"> (optional)</param>
        /// <param name="numberOfParts"> (optional)</param>
        /// <param name="timeRequiredForCompletion"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of List<RalvoBexCourse></returns>
        System.Threading.Tasks.Task<List<RalvoBexCourse>> GetCoursesAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string courseCode = null, int? educationOrganizationId = null, string academicSubjectDescriptor = null, string careerPathwayDescriptor = null, string courseDefinedByDescriptor = null, string courseGPAApplicabilityDescriptor = null, string minimumAvailableCreditTypeDescriptor = null, string maximumAvailableCreditTypeDescriptor = null, string courseDescription = null, string courseTitle = null, DateTime? dateCourseAdopted = null, bool? highSchoolCourseRequirement = null, string id = null, int? maxCompletionsForCredit = null, double? maximumAvailableCreditConversion = null, double? maximumAvailableCredits = null, double? minimumAvailableCreditConversion = null, double? minimumAvailableCredits = null, int? numberOfParts = null, int? timeRequiredForCompletion = null, string snapshotIdentifier = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException"></exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="courseCode"> (optional)</param>
        /// <param name="educationOrganizationId"> (optional)</param>
        /// <param name="academicSubjectDescriptor"> (optional)</param>
        /// <param name="careerPathwayDescriptor"> (optional)</param>
        /// <param name="courseDefinedByDescriptor"> (optional)</param>
        /// <param name="courseGPAApplicabilityDescriptor"> (optional)</param>
        /// <param name="minimumAvailableCreditTypeDescriptor"> (optional)</param>
        /// <param name="maximumAvailableCreditTypeDescriptor"> (optional)</param>
        /// <param name="courseDescription"> (optional)</param>
        /// <param name="courseTitle"> (optional)</param>
        /// <param name="dateCourseAdopted"> (optional)</param>
        /// <param name="highSchoolCourseRequirement"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="maxCompletionsForCredit"> (optional)</param>
        /// <param name="maximumAvailableCreditConversion"> (optional)</param>
        /// <param name="maximumAvailableCredits"> (optional)</param>
        /// <param name="minimumAvailableCreditConversion"> (optional)</param>
        /// <param name="minimumAvailableCredits"> (optional)</param>
        /// <param name="numberOfParts"> (optional)</param>
        /// <param name="timeRequiredForCompletion"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of ApiResponse (List<RalvoBexCourse>)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexCourse>>> GetCoursesAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string courseCode = null, int? educationOrganizationId = null, string academicSubjectDescriptor = null, string careerPathwayDescriptor = null, string courseDefinedByDescriptor = null, string courseGPAApplicabilityDescriptor = null, string minimumAvailableCreditTypeDescriptor = null, string maximumAvailableCreditTypeDescriptor = null, string courseDescription = null, string courseTitle = null, DateTime? dateCourseAdopted = null, bool? highSchoolCourseRequirement = null, string id = null, int? maxCompletionsForCredit = null, double? maximumAvailableCreditConversion = null, double? maximumAvailableCredits = null, double? minimumAvailableCreditConversion = null, double? minimumAvailableCredits = null, int? numberOfParts = null, int? timeRequiredForCompletion = null, string snapshotIdentifier = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException"></exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of RalvoBexCourse</returns>
        System.Threading.Tasks.Task<RalvoBexCourse> GetCoursesByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException"></exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexCourse)</returns>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexCourse>> GetCoursesByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException"></exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of List<TrackedChangesRalvoBexCourseKeyChange></returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexCourseKeyChange>> KeyChangesCoursesAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException"></exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of ApiResponse (List<TrackedChangesRalvoBexCourseKeyChange>)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexCourseKeyChange>>> KeyChangesCoursesAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException"></exception>
        /// <param name="course"></param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PostCourseAsync(RalvoBexCourse course);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException"></exception>
        /// <param name="course"></param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PostCourseAsyncWithHttpInfo(RalvoBexCourse course);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException"></exception>
        /// <param name="id"></param>
        /// <param name="course"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PutCourseAsync(string id, RalvoBexCourse course, string ifMatch = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException"></exception>
        /// <param name="id"></param>
        /// <param name="course"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutCourseAsyncWithHttpInfo(string id, RalvoBexCourse course, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
