using System;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace MelbeLix.Sdk.v6.Api.Composites {
  public interface IGradesApi : IApiAccessor {
    #region Synchronous Operations
        /// <summary>
    /// Deletes an existing resource using the resource identifier.
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id">The identifier for the resource identifier. (required)</param>
    /// <param name="ifMatch">The ETag header value used to prevent the DELETE from succeeding if the resource has been modified since the last GET. (optional)</param>
    /// <returns></returns>
    void DeleteGradeById (string id, string ifMatch = null);

    /// <summary>
    /// Deletes an existing resource using the resource identifier.
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id">The identifier for the resource identifier. (required)</param>
    /// <param name="ifMatch">The ETag header value used to prevent the DELETE from succeeding if the resource has been modified since the last GET. (optional)</param>
    /// <returns>ApiResponse of Object(void)</returns>
    ApiResponse<Object> DeleteGradeByIdWithHttpInfo (string id, string ifMatch = null);
    /// <summary>
    /// 
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="offset"> (optional)</param>
    /// <param name="limit"> (optional)</param>
    /// <param name="minChangeVersion"> (optional)</param>
    /// <param name="maxChangeVersion"> (optional)</param>
    /// <param name="totalCount"> (optional)</param>
    /// <param name="snapshotIdentifier"> (optional)</param>
    /// <returns>List&lt;TrackedChangesRalvoBexGradeDelete&gt;</returns>
    List<TrackedChangesRalvoBexGradeDelete> DeletesGrades (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

    /// <summary>
    /// 
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="offset"> (optional)</param>
    /// <param name="limit"> (optional)</param>
    /// <param name="minChangeVersion"> (optional)</param>
    /// <param name="maxChangeVersion"> (optional)</param>
    /// <param name="totalCount"> (optional)</param>
    /// <param name="snapshotIdentifier"> (optional)</param>
    /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexGradeDelete&gt;</returns>
    ApiResponse<List<TrackedChangesRalvoBexGradeDelete>> DeletesGradesWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
    /// <summary>
    /// 
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="offset"> (optional)</param>
    /// <param name="limit"> (optional)</param>
    /// <param name="minChangeVersion"> (optional)</param>
    /// <param name="maxChangeVersion"> (optional)</param>
    /// <param name="totalCount"> (optional)</param>
    /// <param name="gradeTypeDescriptor"> (optional)</param>
    /// <param name="gradingPeriodDescriptor"> (optional)</param>
    /// <param name="gradingPeriodSequence"> (optional)</param>
    /// <param name="schoolId"> (optional)</param>
    /// <param name="gradingPeriodSchoolYear"> (optional)</param>
    /// <param name="beginDate"> (optional)</param>
    /// <param name="localCourseCode"> (optional)</param>
    /// <param name="schoolYear"> (optional)</param>
    /// <param name="sectionIdentifier"> (optional)</param>
    /// <param name="sessionName"> (optional)</param>
    /// <param name="studentUniqueId"> (optional)</param>
    /// <param name="performanceBaseConversionDescriptor"> (optional)</param>
    /// <param name="currentGradeAsOfDate"> (optional)</param>
    /// <param name="currentGradeIndicator"> (optional)</param>
    /// <param name="diagnosticStatement"> (optional)</param>
    /// <param name="id"> (optional)</param>
    /// <param name="letterGradeEarned"> (optional)</param>
    /// <param name="numericGradeEarned"> (optional)</param>
    /// <param name="snapshotIdentifier"> (optional)</param>
    /// <returns>List&lt;RalvoBexGrade&gt;</returns>
    List<RalvoBexGrade> GetGrades (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string gradeTypeDescriptor = null, string gradingPeriodDescriptor = null, int? gradingPeriodSequence = null, int? schoolId = null, int? gradingPeriodSchoolYear = null, DateTime? beginDate = null, string localCourseCode = null, int? schoolYear = null, string sectionIdentifier = null, string sessionName = null, string studentUniqueId = null, string performanceBaseConversionDescriptor = null, DateTime? currentGradeAsOfDate = null, bool? currentGradeIndicator = null, string diagnosticStatement = null, string id = null, string letterGradeEarned = null, double? numericGradeEarned = null, string snapshotIdentifier = null);

    /// <summary>
    /// 
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="offset"> (optional)</param>
    /// <param name="limit"> (optional)</param>
    /// <param name="minChangeVersion"> (optional)</param>
    /// <param name="maxChangeVersion"> (optional)</param>
    /// <param name="totalCount"> (optional)</param>
    /// <param name="gradeTypeDescriptor"> (optional)</param>
    /// <param name="gradingPeriodDescriptor"> (optional)</param>
    /// <param name="gradingPeriodSequence"> (optional)</param>
    /// <param name="schoolId"> (optional)</param>
    /// <param name="gradingPeriodSchoolYear"> (optional)</param>
    /// <param name="beginDate"> (optional)</param>
    /// <param name="localCourseCode"> (optional)</param>
    /// <param name="schoolYear"> (optional)</param>
    /// <param name="sectionIdentifier"> (optional)</param>
    /// <param name="sessionName"> (optional)</param>
    /// <param name="studentUniqueId"> (optional)</param>
    /// <param name="performanceBaseConversionDescriptor"> (optional)</param>
    /// <param name="currentGradeAsOfDate"> (optional)</param>
    /// <param name="currentGradeIndicator"> (optional)</param>
    /// <param name="diagnosticStatement"> (optional)</param>
    /// <param name="id"> (optional)</param>
    /// <param name="letterGradeEarned"> (optional)</param>
    /// <param name="numericGradeEarned"> (optional)</param>
    /// <param name="snapshotIdentifier"> (optional)</param>
    /// <returns>ApiResponse of List&lt;RalvoBexGrade&gt;</returns>
    ApiResponse<List<RalvoBexGrade>> GetGradesWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string gradeTypeDescriptor = null, string gradingPeriodDescriptor = null, int? gradingPeriodSequence = null, int? schoolId = null, int? gradingPeriodSchoolYear = null, DateTime? beginDate = null, string localCourseCode = null, int? schoolYear = null, string sectionIdentifier = null, string sessionName = null, string studentUniqueId = null, string performanceBaseConversionDescriptor = null, DateTime? currentGradeAsOfDate = null, bool? currentGradeIndicator = null, string diagnosticStatement = null, string id = null, string letterGradeEarned = null, double? numericGradeEarned = null, string snapshotIdentifier = null);
        /// <summary>
    /// Retrieves a specific resource using the resource's identifier.
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id">The identifier for the resource identifier. (required)</param>
    /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
    /// <param name="snapshotIdentifier">Indicates the ID of the snapshot the API should return results from. (optional)</param>
    /// <returns>RalvoBexGrade</returns>
    RalvoBexGrade GetGradesById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

    /// <summary>
    /// Retrieves a specific resource using the resource's identifier.
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id">The identifier for the resource identifier. (required)</param>
    /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
    /// <param name="snapshotIdentifier">Indicates the ID of the snapshot the API should return results from. (optional)</param>
    /// <returns>ApiResponse of RalvoBexGrade</returns>
    ApiResponse<RalvoBexGrade> GetGradesByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
    /// <summary>
    /// 
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="offset"> (optional)</param>
    /// <param name="limit"> (optional)</param>
    /// <param name="minChangeVersion"> (optional)</param>
    /// <param name="maxChangeVersion"> (optional)</param>
    /// <param name="totalCount"> (optional)</param>
    /// <param name="snapshotIdentifier"> (optional)</param>
    /// <returns>List&lt;TrackedChangesRalvoBexGradeKeyChange&gt;</returns>
    List<TrackedChangesRalvoBexGradeKeyChange> KeyChangesGrades (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

    /// <summary>
    /// 
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="offset"> (optional)</param>
    /// <param name="limit"> (optional)</param>
    /// <param name="minChangeVersion"> (optional)</param>
    /// <param name="maxChangeVersion"> (optional)</param>
    /// <param name="totalCount"> (optional)</param>
    /// <param name="snapshotIdentifier"> (optional)</param>
    /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexGradeKeyChange&gt;</returns>
    ApiResponse<List<TrackedChangesRalvoBexGradeKeyChange>> KeyChangesGradesWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
    /// <summary>
    /// 
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="grade"></param>
    /// <returns></returns>
    void PostGrade (RalvoBexGrade grade);

    /// <summary>
    /// 
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="grade"></param>
    /// <returns>ApiResponse of Object(void)</returns>
    ApiResponse<Object> PostGradeWithHttpInfo (RalvoBexGrade grade);
        /// <summary>
    /// Updates a resource based on the resource identifier.
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id">The identifier for the resource identifier. (required)</param>
    /// <param name="grade"></param>
    /// <param name="ifMatch">The ETag header value used to prevent the PUT from succeeding if the resource has been modified since the last GET. (optional)</param>
    /// <returns></returns>
    void PutGrade (string id, RalvoBexGrade grade, string ifMatch = null);

    /// <summary>
    /// Updates a resource based on the resource identifier.
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id">The identifier for the resource identifier. (required)</param>
    /// <param name="grade"></param>
    /// <param name="ifMatch">The ETag header value used to prevent the PUT from succeeding if the resource has been modified since the last GET. (optional)</param>
    /// <returns>ApiResponse of Object(void)</returns>
    ApiResponse<Object> PutGradeWithHttpInfo (string id, RalvoBexGrade grade, string ifMatch = null);
    #endregion Synchronous Operations
    #region Asynchronous Operations
    /// <summary>
    /// Deletes an existing resource using the resource identifier.
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id">The identifier for the resource identifier. (required)</param>
    /// <param name="ifMatch">The ETag header value used to prevent the DELETE from succeeding if the resource has been modified since the last GET. (optional)</param>
    /// <returns>Task of void</returns>
    System.Threading.Tasks.Task DeleteGradeByIdAsync (string id, string ifMatch = null);

    /// <summary>
    /// Deletes an existing resource using the resource identifier.
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id">The identifier for the resource identifier. (required)</param>
    /// <param name="ifMatch">The ETag header value used to prevent the DELETE from succeeding if the resource has been modified since the last GET. (optional)</param>
    /// <returns>Task of ApiResponse</returns>
    System.Threading.Tasks.Task<ApiResponse<Object>> DeleteGradeByIdAsyncWithHttpInfo (string id, string ifMatch = null);
    /// <summary>
    /// 
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="offset"> (optional)</param>
    /// <param name="limit"> (optional)</param>
    /// <param name="minChangeVersion"> (optional)</param>
    /// <param name="maxChangeVersion"> (optional)</param>
    /// <param name="totalCount"> (optional)</param>
    /// <param name="snapshotIdentifier"> (optional)</param>
    /// <returns>Task of List&lt;TrackedChangesRalvoBexGradeDelete&gt;</returns>
    System.Threading.Tasks.Task<List<TrackedChangesRalvoBexGradeDelete>> DeletesGradesAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

    /// <summary>
    /// 
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="offset"> (optional)</param>
    /// <param name="limit"> (optional)</param>
    /// <param name="minChangeVersion"> (optional)</param>
    /// <param name="maxChangeVersion"> (optional)</param>
    /// <param name="totalCount"> (optional)</param>
    /// <param name="snapshotIdentifier"> (optional)</param>
    /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexGradeDelete&gt;)</returns>
    System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexGradeDelete>>> DeletesGradesAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
    /// <summary>
    /// 
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="offset"> (optional)</param>
    /// <param name="limit"> (optional)</param>
    /// <param name="minChangeVersion"> (optional)</param>
    /// <param name="maxChangeVersion"> (optional)</param>
    /// <param name="totalCount"> (optional)</param>
    /// <param name="gradeTypeDescriptor"> (optional)</param>
    /// <param name="gradingPeriodDescriptor"> (optional)</param>
    /// <param name="gradingPeriodSequence"> (optional)</param>
    /// <param name="schoolId"> (optional)</param>
    /// <param name="gradingPeriodSchoolYear"> (optional)</param>
    /// <param name="beginDate"> (optional)</param>
    /// <param name="localCourseCode"> (optional)</param>
    /// <param name="schoolYear"> (optional)</param>
    /// <param name="sectionIdentifier"> (optional)</param>
    /// <param name="sessionName"> (optional)</param>
    /// <param name="studentUniqueId"> (optional)</param>
    /// <param name="performanceBaseConversionDescriptor"> (optional)</param>
    /// <param name="currentGradeAsOfDate"> (optional)</param>
    /// <param name="currentGradeIndicator"> (optional)</param>
    /// <param name="diagnosticStatement"> (optional)</param>
    /// <param name="id"> (optional)</param>
    /// <param name="letterGradeEarned"> (optional)</param>
    /// <param name="numericGradeEarned"> (optional)</param>
    /// <param name="snapshotIdentifier"> (optional)</param>
    /// <returns>Task of List&lt;RalvoBexGrade&gt;</returns>
    System.Threading.Tasks.Task<List<RalvoBexGrade>> GetGradesAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string gradeTypeDescriptor = null, string gradingPeriodDescriptor = null, int? gradingPeriodSequence = null, int? schoolId = null, int? gradingPeriodSchoolYear = null, DateTime? beginDate = null, string localCourseCode = null, int? schoolYear = null, string sectionIdentifier = null, string sessionName = null, string studentUniqueId = null, string performanceBaseConversionDescriptor = null, DateTime? currentGradeAsOfDate = null, bool? currentGradeIndicator = null, string diagnosticStatement = null, string id = null, string letterGradeEarned = null, double? numericGradeEarned = null, string snapshotIdentifier = null);

    /// <summary>
    /// 
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="offset"> (optional)</param>
    /// <param name="limit"> (optional)</param>
    /// <param name="minChangeVersion"> (optional)</param>
    /// <param name="maxChangeVersion"> (optional)</param>
    /// <param name="totalCount"> (optional)</param>
    /// <param name="gradeTypeDescriptor"> (optional)</param>
    /// <param name="gradingPeriodDescriptor"> (optional)</param>
    /// <param name="gradingPeriodSequence"> (optional)</param>
    /// <param name="schoolId"> (optional)</param>
    /// <param name="gradingPeriodSchoolYear"> (optional)</param>
    /// <param name="beginDate"> (optional)</param>
    /// <param name="localCourseCode"> (optional)</param>
    /// <param name="schoolYear"> (optional)</param>
    /// <param name="sectionIdentifier"> (optional)</param>
    /// <param name="sessionName"> (optional)</param>
    /// <param name="studentUniqueId"> (optional)</param>
    /// <param name="performanceBaseConversionDescriptor"> (optional)</param>
    /// <param name="currentGradeAsOfDate"> (optional)</param>
    /// <param name="currentGradeIndicator"> (optional)</param>
    /// <param name="diagnosticStatement"> (optional)</param>
    /// <param name="id"> (optional)</param>
    /// <param name="letterGradeEarned"> (optional)</param>
    /// <param name="numericGradeEarned"> (optional)</param>
    /// <param name="snapshotIdentifier"> (optional)</param>
    /// <returns>Task of ApiResponse (List&lt;RalvoBexGrade&gt;)</returns>
    System.Threading.Tasks.Task<ApiResponse<List<RalvoBexGrade>>> GetGradesAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string gradeTypeDescriptor = null, string gradingPeriodDescriptor = null, int? gradingPeriodSequence = null, int? schoolId = null, int? gradingPeriodSchoolYear = null, DateTime? beginDate = null, string localCourseCode = null, int? schoolYear = null, string sectionIdentifier = null, string sessionName = null, string studentUniqueId = null, string performanceBaseConversionDescriptor = null, DateTime? currentGradeAsOfDate = null, bool? currentGradeIndicator = null, string diagnosticStatement = null, string id = null, string letterGradeEarned = null, double? numericGradeEarned = null, string snapshotIdentifier = null);
    /// <summary>
    /// Retrieves a specific resource using the resource's identifier.
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id">The identifier for the resource identifier. (required)</param>
    /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
    /// <param name="snapshotIdentifier">Indicates the ID of the snapshot the API should return results from. (optional)</param>
    /// <returns>Task of RalvoBexGrade</returns>
    System.Threading.Tasks.Task<RalvoBexGrade> GetGradesByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

    /// <summary>
    /// Retrieves a specific resource using the resource's identifier.
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id">The identifier for the resource identifier. (required)</param>
    /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
    /// <param name="snapshotIdentifier">Indicates the ID of the snapshot the API should return results from. (optional)</param>
    /// <returns>Task of ApiResponse (RalvoBexGrade)</returns>
    System.Threading.Tasks.Task<ApiResponse<RalvoBexGrade>> GetGradesByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
    /// <summary>
    /// 
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="offset"> (optional)</param>
    /// <param name="limit"> (optional)</param>
    /// <param name="minChangeVersion"> (optional)</param>
    /// <param name="maxChangeVersion"> (optional)</param>
    /// <param name="totalCount"> (optional)</param>
    /// <param name="snapshotIdentifier"> (optional)</param>
    /// <returns>Task of List&lt;TrackedChangesRalvoBexGradeKeyChange&gt;</returns>
    System.Threading.Tasks.Task<List<TrackedChangesRalvoBexGradeKeyChange>> KeyChangesGradesAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

    /// <summary>
    /// 
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="offset"> (optional)</param>
    /// <param name="limit"> (optional)</param>
    /// <param name="minChangeVersion"> (optional)</param>
    /// <param name="maxChangeVersion"> (optional)</param>
    /// <param name="totalCount"> (optional)</param>
    /// <param name="snapshotIdentifier"> (optional)</param>
    /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexGradeKeyChange&gt;)</returns>
    System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexGradeKeyChange>>> KeyChangesGradesAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
    /// <summary>
    /// 
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="grade"></param>
    /// <returns>Task of void</returns>
    System.Threading.Tasks.Task PostGradeAsync (RalvoBexGrade grade);

    /// <summary>
    /// 
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="grade"></param>
    /// <returns>Task of ApiResponse</returns>
    System.Threading.Tasks.Task<ApiResponse<Object>> PostGradeAsyncWithHttpInfo (RalvoBexGrade grade);
    /// <summary>
    /// Updates a resource based on the resource identifier.
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id">The identifier for the resource identifier. (required)</param>
    /// <param name="grade"></param>
    /// <param name="ifMatch">The ETag header value used to prevent the PUT from succeeding if the resource has been modified since the last GET. (optional)</param>
    /// <returns>Task of void</returns>
    System.Threading.Tasks.Task PutGradeAsync (string id, RalvoBexGrade grade, string ifMatch = null);

    /// <summary>
    /// Updates a resource based on the resource identifier.
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id">The identifier for the resource identifier. (required)</param>
    /// <param name="grade"></param>
    /// <param name="ifMatch">The ETag header value used to prevent the PUT from succeeding if the resource has been modified since the last GET. (optional)</param>
    /// <returns>Task of ApiResponse</returns>
    System.Threading.Tasks.Task<ApiResponse<Object>> PutGradeAsyncWithHttpInfo (string id, RalvoBexGrade grade, string ifMatch = null);
    #endregion Asynchronous Operations
  }
}
