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
    public interface ICourseTranscriptsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException"></exception>
        /// <param name="id"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns></returns>
        void DeleteCourseTranscriptById(string id, string ifMatch = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException"></exception>
        /// <param name="id"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> DeleteCourseTranscriptByIdWithHttpInfo(string id, string ifMatch = null);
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
        /// <returns>List<TrackedChangesRalvoBexCourseTranscriptDelete></returns>
        List<TrackedChangesRalvoBexCourseTranscriptDelete> DeletesCourseTranscripts(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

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
        /// <returns>ApiResponse of List<TrackedChangesRalvoBexCourseTranscriptDelete></returns>
        ApiResponse<List<TrackedChangesRalvoBexCourseTranscriptDelete>> DeletesCourseTranscriptsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException"></exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="courseAttemptResultDescriptor"> (optional)</param>
        /// <param name="courseCode"> (optional)</param>
        /// <param name="courseEducationOrganizationId"> (optional)</param>
        /// <param name="educationOrganizationId"> (optional)</param>
        /// <param name="schoolYear"> (optional)</param>
        /// <param name="studentUniqueId"> (optional)</param>
        /// <param name="termDescriptor"> (optional)</param>
        /// <param name="externalEducationOrganizationId"> (optional)</param>
        /// <param name="courseRepeatCodeDescriptor"> (optional)</param>
        /// <param name="attemptedCreditTypeDescriptor"> (optional)</param>
        /// <param name="earnedCreditTypeDescriptor"> (optional)</param>
        /// <param name="whenTakenGradeLevelDescriptor"> (optional)</param>
        /// <param name="methodCreditEarnedDescriptor"> (optional)</param>
        /// <param name="alternativeCourseCode"> (optional)</param>
        /// <param name="alternativeCourseTitle"> (optional)</param>
        /// <param name="assigningOrganizationIdentificationCode"> (optional)</param>
        /// <param name="attemptedCreditConversion"> (optional)</param>
        /// <param name="attemptedCredits"> (optional)</param>
        /// <param name="courseCatalogURL"> (optional)</param>
        /// <param name="courseTitle"> (optional)</param>
        /// <param name="earnedCreditConversion"> (optional)</param>
        /// <param name="earnedCredits"> (optional)</param>
        /// <param name="externalEducationOrganizationNameOfInstitution"> (optional)</param>
        /// <param name="finalLetterGradeEarned"> (optional)</param>
        /// <param name="finalNumericGradeEarned"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>List<RalvoBexCourseTranscript></returns>
        List<RalvoBexCourseTranscript> GetCourseTranscripts(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string courseAttemptResultDescriptor = null, string courseCode = null, int? courseEducationOrganizationId = null, int? educationOrganizationId = null, int? schoolYear = null, string studentUniqueId = null, string termDescriptor = null, int? externalEducationOrganizationId = null, string courseRepeatCodeDescriptor = null, string attemptedCreditTypeDescriptor = null, string earnedCreditTypeDescriptor = null, string whenTakenGradeLevelDescriptor = null, string methodCreditEarnedDescriptor = null, string alternativeCourseCode = null, string alternativeCourseTitle = null, string assigningOrganizationIdentificationCode = null, double? attemptedCreditConversion = null, double? attemptedCredits = null, string courseCatalogURL = null, string courseTitle = null, double? earnedCreditConversion = null, double? earnedCredits = null, string externalEducationOrganizationNameOfInstitution = null, string finalLetterGradeEarned = null, double? finalNumericGradeEarned = null, string id = null, string snapshotIdentifier = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException"></exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="courseAttemptResultDescriptor"> (optional)</param>
        /// <param name="courseCode"> (optional)</param>
        /// <param name="courseEducationOrganizationId"> (optional)</param>
        /// <param name="educationOrganizationId"> (optional)</param>
        /// <param name="schoolYear"> (optional)</param>
        /// <param name="studentUniqueId"> (optional)</param>
        /// <param name="termDescriptor"> (optional)</param>
        /// <param name="externalEducationOrganizationId"> (optional)</param>
        /// <param name="courseRepeatCodeDescriptor"> (optional)</param>
        /// <param name="attemptedCreditTypeDescriptor"> (optional)</param>
        /// <param name="earnedCreditTypeDescriptor"> (optional)</param>
        /// <param name="whenTakenGradeLevelDescriptor"> (optional)</param>
        /// <param name="methodCreditEarnedDescriptor"> (optional)</param>
        /// <param name="alternativeCourseCode"> (optional)</param>
        /// <param name="alternativeCourseTitle"> (optional)</param>
        /// <param name="assigningOrganizationIdentificationCode"> (optional)</param>
        /// <param name="attemptedCreditConversion"> (optional)</param>
        /// <param name="attemptedCredits"> (optional)</param>
        /// <param name="courseCatalogURL"> (optional)</param>
        /// <param name="courseTitle"> (optional)</param>
        /// <param name="earnedCreditConversion"> (optional)</param>
        /// <param name="earnedCredits"> (optional)</param>
        /// <param name="externalEducationOrganizationNameOfInstitution"> (optional)</param>
        /// <param name="finalLetterGradeEarned"> (optional)</param>
        /// <param name="finalNumericGradeEarned"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>ApiResponse of List<RalvoBexCourseTranscript></returns>
        ApiResponse<List<RalvoBexCourseTranscript>> GetCourseTranscriptsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string courseAttemptResultDescriptor = null, string courseCode = null, int? courseEducationOrganizationId = null, int? educationOrganizationId = null, int? schoolYear = null, string studentUniqueId = null, string termDescriptor = null, int? externalEducationOrganizationId = null, string courseRepeatCodeDescriptor = null, string attemptedCreditTypeDescriptor = null, string earnedCreditTypeDescriptor = null, string whenTakenGradeLevelDescriptor = null, string methodCreditEarnedDescriptor = null, string alternativeCourseCode = null, string alternativeCourseTitle = null, string assigningOrganizationIdentificationCode = null, double? attemptedCreditConversion = null, double? attemptedCredits = null, string courseCatalogURL = null, string courseTitle = null, double? earnedCreditConversion = null, double? earnedCredits = null, string externalEducationOrganizationNameOfInstitution = null, string finalLetterGradeEarned = null, double? finalNumericGradeEarned = null, string id = null, string snapshotIdentifier = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException"></exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>RalvoBexCourseTranscript</returns>
        RalvoBexCourseTranscript GetCourseTranscriptsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException"></exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>ApiResponse of RalvoBexCourseTranscript</returns>
        ApiResponse<RalvoBexCourseTranscript> GetCourseTranscriptsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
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
        /// <returns>List<TrackedChangesRalvoBexCourseTranscriptKeyChange></returns>
        List<TrackedChangesRalvoBexCourseTranscriptKeyChange> KeyChangesCourseTranscripts(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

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
        /// <returns>ApiResponse of List<TrackedChangesRalvoBexCourseTranscriptKeyChange></returns>
        ApiResponse<List<TrackedChangesRalvoBexCourseTranscriptKeyChange>> KeyChangesCourseTranscriptsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException"></exception>
        /// <param name="courseTranscript"></param>
        /// <returns></returns>
        void PostCourseTranscript(RalvoBexCourseTranscript courseTranscript);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException"></exception>
        /// <param name="courseTranscript"></param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> PostCourseTranscriptWithHttpInfo(RalvoBexCourseTranscript courseTranscript);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException"></exception>
        /// <param name="id"></param>
        /// <param name="courseTranscript"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns></returns>
        void PutCourseTranscript(string id, RalvoBexCourseTranscript courseTranscript, string ifMatch = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException"></exception>
        /// <param name="id"></param>
        /// <param name="courseTranscript"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> PutCourseTranscriptWithHttpInfo(string id, RalvoBexCourseTranscript courseTranscript, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException"></exception>
        /// <param name="id"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task DeleteCourseTranscriptByIdAsync(string id, string ifMatch = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException"></exception>
        /// <param name="id"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteCourseTranscriptByIdAsyncWithHttpInfo(string id, string ifMatch = null);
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
        /// <returns>Task of List<TrackedChangesRalvoBexCourseTranscriptDelete></returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexCourseTranscriptDelete>> DeletesCourseTranscriptsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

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
        /// <returns>Task of ApiResponse (List<TrackedChangesRalvoBexCourseTranscriptDelete>)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexCourseTranscriptDelete>>> DeletesCourseTranscriptsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException"></exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="courseAttemptResultDescriptor"> (optional)</param>
        /// <param name="courseCode"> (optional)</param>
        /// <param name="courseEducationOrganizationId"> (optional)</param>
        /// <param name="educationOrganizationId"> (optional)</param>
        /// <param name="schoolYear"> (optional)</param>
        /// <param name="studentUniqueId"> (optional)</param>
        /// <param name="termDescriptor"> (optional)</param>
        /// <param name="externalEducationOrganizationId"> (optional)</param>
        /// <param name="courseRepeatCodeDescriptor"> (optional)</param>
        /// <param name="attemptedCreditTypeDescriptor"> (optional)</param>
        /// <param name="earnedCreditTypeDescriptor"> (optional)</param>
        /// <param name="whenTakenGradeLevelDescriptor"> (optional)</param>
        /// <param name="methodCreditEarnedDescriptor"> (optional)</param>
        /// <param name="alternativeCourseCode"> (optional)</param>
        /// <param name="alternativeCourseTitle"> (optional)</param>
        /// <param name="assigningOrganizationIdentificationCode"> (optional)</param>
        /// <param name="attemptedCreditConversion"> (optional)</param>
        /// <param name="attemptedCredits"> (optional)</param>
        /// <param name="courseCatalogURL"> (optional)</param>
        /// <param name="courseTitle"> (optional)</param>
        /// <param name="earnedCreditConversion"> (optional)</param>
        /// <param name="earnedCredits"> (optional)</param>
        /// <param name="externalEducationOrganizationNameOfInstitution"> (optional)</param>
        /// <param name="finalLetterGradeEarned"> (optional)</param>
        /// <param name="finalNumericGradeEarned"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of List<RalvoBexCourseTranscript></returns>
        System.Threading.Tasks.Task<List<RalvoBexCourseTranscript>> GetCourseTranscriptsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string courseAttemptResultDescriptor = null, string courseCode = null, int? courseEducationOrganizationId = null, int? educationOrganizationId = null, int? schoolYear = null, string studentUniqueId = null, string termDescriptor = null, int? externalEducationOrganizationId = null, string courseRepeatCodeDescriptor = null, string attemptedCreditTypeDescriptor = null, string earnedCreditTypeDescriptor = null, string whenTakenGradeLevelDescriptor = null, string methodCreditEarnedDescriptor = null, string alternativeCourseCode = null, string alternativeCourseTitle = null, string assigningOrganizationIdentificationCode = null, double? attemptedCreditConversion = null, double? attemptedCredits = null, string courseCatalogURL = null, string courseTitle = null, double? earnedCreditConversion = null, double? earnedCredits = null, string externalEducationOrganizationNameOfInstitution = null, string finalLetterGradeEarned = null, double? finalNumericGradeEarned = null, string id = null, string snapshotIdentifier = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException"></exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="courseAttemptResultDescriptor"> (optional)</param>
        /// <param name="courseCode"> (optional)</param>
        /// <param name="courseEducationOrganizationId"> (optional)</param>
        /// <param name="educationOrganizationId"> (optional)</param>
        /// <param name="schoolYear"> (optional)</param>
        /// <param name="studentUniqueId"> (optional)</param>
        /// <param name="termDescriptor"> (optional)</param>
        /// <param name="externalEducationOrganizationId"> (optional)</param>
        /// <param name="courseRepeatCodeDescriptor"> (optional)</param>
        /// <param name="attemptedCreditTypeDescriptor"> (optional)</param>
        /// <param name="earnedCreditTypeDescriptor"> (optional)</param>
        /// <param name="whenTakenGradeLevelDescriptor"> (optional)</param>
        /// <param name="methodCreditEarnedDescriptor"> (optional)</param>
        /// <param name="alternativeCourseCode"> (optional)</param>
        /// <param name="alternativeCourseTitle"> (optional)</param>
        /// <param name="assigningOrganizationIdentificationCode"> (optional)</param>
        /// <param name="attemptedCreditConversion"> (optional)</param>
        /// <param name="attemptedCredits"> (optional)</param>
        /// <param name="courseCatalogURL"> (optional)</param>
        /// <param name="courseTitle"> (optional)</param>
        /// <param name="earnedCreditConversion"> (optional)</param>
        /// <param name="earnedCredits"> (optional)</param>
        /// <param name="externalEducationOrganizationNameOfInstitution"> (optional)</param>
        /// <param name="finalLetterGradeEarned"> (optional)</param>
        /// <param name="finalNumericGradeEarned"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of ApiResponse (List<RalvoBexCourseTranscript>)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexCourseTranscript>>> GetCourseTranscriptsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string courseAttemptResultDescriptor = null, string courseCode = null, int? courseEducationOrganizationId = null, int? educationOrganizationId = null, int? schoolYear = null, string studentUniqueId = null, string termDescriptor = null, int? externalEducationOrganizationId = null, string courseRepeatCodeDescriptor = null, string attemptedCreditTypeDescriptor = null, string earnedCreditTypeDescriptor = null, string whenTakenGradeLevelDescriptor = null, string methodCreditEarnedDescriptor = null, string alternativeCourseCode = null, string alternativeCourseTitle = null, string assigningOrganizationIdentificationCode = null, double? attemptedCreditConversion = null, double? attemptedCredits = null, string courseCatalogURL = null, string courseTitle = null, double? earnedCreditConversion = null, double? earnedCredits = null, string externalEducationOrganizationNameOfInstitution = null, string finalLetterGradeEarned = null, double? finalNumericGradeEarned = null, string id = null, string snapshotIdentifier = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException"></exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of RalvoBexCourseTranscript</returns>
        System.Threading.Tasks.Task<RalvoBexCourseTranscript> GetCourseTranscriptsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException"></exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexCourseTranscript)</returns>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexCourseTranscript>> GetCourseTranscriptsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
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
        /// <returns>Task of List<TrackedChangesRalvoBexCourseTranscriptKeyChange></returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexCourseTranscriptKeyChange>> KeyChangesCourseTranscriptsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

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
        /// <returns>Task of ApiResponse (List<TrackedChangesRalvoBexCourseTranscriptKeyChange>)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexCourseTranscriptKeyChange>>> KeyChangesCourseTranscriptsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException"></exception>
        /// <param name="courseTranscript"></param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PostCourseTranscriptAsync(RalvoBexCourseTranscript courseTranscript);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException"></exception>
        /// <param name="courseTranscript"></param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PostCourseTranscriptAsyncWithHttpInfo(RalvoBexCourseTranscript courseTranscript);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException"></exception>
        /// <param name="id"></param>
        /// <param name="courseTranscript"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PutCourseTranscriptAsync(string id, RalvoBexCourseTranscript courseTranscript, string ifMatch = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException"></exception>
        /// <param name="id"></param>
        /// <param name="courseTranscript"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutCourseTranscriptAsyncWithHttpInfo(string id, RalvoBexCourseTranscript courseTranscript, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
