using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Resources;

namespace MelbeLix.Sdk.v3.Api.Resources
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IGradesApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Deletes an existing resource using the resource identifier.The DELETE operation is used to delete an existing resource by identifier. If the resource doesn&#x27;t exist, an error will result (the resource will not be found).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the DELETE from removing a resource modified by another consumer. (optional)</param>
        /// <returns></returns>
        void DeleteGradeById (string id, string ifMatch = null);

        /// <summary>
        /// Deletes an existing resource using the resource identifier.The DELETE operation is used to delete an existing resource by identifier. If the resource doesn&#x27;t exist, an error will result (the resource will not be found).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the DELETE from removing a resource modified by another consumer. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> DeleteGradeByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Retrieves deleted resources based on change version.The DELETES operation is used to retrieve deleted resources.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in conjunction with ChangeVersion to support version-based change data capture. This parameter sets the minimum ChangeVersion in a result set. Must be non-negative integer. (optional)</param>
        /// <param name="maxChangeVersion">Used in conjunction with ChangeVersion to support version-based change data capture. This parameter sets the maximum ChangeVersion in a result set. Must be non-negative integer. (optional)</param>
        /// <returns>List&lt;RalvoBexGrade&gt;</returns>
        List<RalvoBexGrade> DeletesGrades (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        /// <summary>
        /// Retrieves deleted resources based on change version.The DELETES operation is used to retrieve deleted resources.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in conjunction with ChangeVersion to support version-based change data capture. This parameter sets the minimum ChangeVersion in a result set. Must be non-negative integer. (optional)</param>
        /// <param name="maxChangeVersion">Used in conjunction with ChangeVersion to support version-based change data capture. This parameter sets the maximum ChangeVersion in a result set. Must be non-negative integer. (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexGrade&gt;</returns>
        ApiResponse<List<RalvoBexGrade>> DeletesGradesWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Retrieves specific resources using the resource&#x27;s property values (using the \&quot;Get\&quot; pattern). This GET operation provides access to resources using the \&quot;Get\&quot; search pattern.The values of any properties of the resource that are specified will be used to return all matching results (if it exists).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in conjunction with ChangeVersion to support version-based change data capture. This parameter sets the minimum ChangeVersion in a result set. Must be non-negative integer. (optional)</param>
        /// <param name="maxChangeVersion">Used in conjunction with ChangeVersion to support version-based change data capture. This parameter sets the maximum ChangeVersion in a result set. Must be non-negative integer. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If this parameter is not specified or set to any value other than &#x60;true&#x60;, the operation will not return a total count. (optional)</param>
        /// <returns>List&lt;RalvoBexGrade&gt;</returns>
        List<RalvoBexGrade> GetGrades (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null,
            bool? totalCount = null, string gradeTypeDescriptor = null, string gradingPeriodDescriptor = null, int? gradingPeriodSequence = null, 
            int? schoolId = null, int? gradingPeriodSchoolYear = null, DateTime? beginDate = null, string localCourseCode = null, 
            int? schoolYear = null, string sectionIdentifier = null, string sessionName = null, string studentUniqueId = null, 
            string performanceBaseConversionDescriptor = null, string diagnosticStatement = null, string id = null,
            string letterGradeEarned = null, double? numericGradeEarned = null);

        /// <summary>
        /// Retrieves specific resources using the resource&#x27;s property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of List&lt;RalvoBexGrade&gt;</returns>
        ApiResponse<List<RalvoBexGrade>> GetGradesWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null,
            bool? totalCount = null, string gradeTypeDescriptor = null, string gradingPeriodDescriptor = null, int? gradingPeriodSequence = null, 
            int? schoolId = null, int? gradingPeriodSchoolYear = null, DateTime? beginDate = null, string localCourseCode = null, 
            int? schoolYear = null, string sectionIdentifier = null, string sessionName = null, string studentUniqueId = null, 
            string performanceBaseConversionDescriptor = null, string diagnosticStatement = null, string id = null,
            string letterGradeEarned = null, double? numericGradeEarned = null);
        /// <summary>
        /// Retrieves a specific resource using the resource&#x27;s identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifNoneMatch">A previously returned ETag header value, used to skip returning an unchanged resource. (optional)</param>
        /// <returns>RalvoBexGrade</returns>
        RalvoBexGrade GetGradesById (string id, string ifNoneMatch = null);

        /// <summary>
        /// Retrieves a specific resource using the resource&#x27;s identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifNoneMatch">A previously returned ETag header value, used to skip returning an unchanged resource. (optional)</param>
        /// <returns>ApiResponse of RalvoBexGrade</returns>
        ApiResponse<RalvoBexGrade> GetGradesByIdWithHttpInfo (string id, string ifNoneMatch = null);
        /// <summary>
        /// Creates or updates a resource based on its natural key values.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="grade">The resource to be created or updated.</param>
        /// <returns></returns>
        void PostGrade (RalvoBexGrade grade);

        /// <summary>
        /// Creates or updates a resource based on its natural key values.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="grade">The resource to be created or updated.</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PostGradeWithHttpInfo (RalvoBexGrade grade);
        /// <summary>
        /// Updates an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="grade">The resource to be updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the PUT from updating a resource modified by another consumer. (optional)</param>
        /// <returns></returns>
        void PutGrade (string id, RalvoBexGrade grade, string ifMatch = null);

        /// <summary>
        /// Updates an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="grade">The resource to be updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the PUT from updating a resource modified by another consumer. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PutGradeWithHttpInfo (string id, RalvoBexGrade grade, string ifMatch = null);
        #endregion
        /// <summary>
        /// Asynchronous form of DeleteGradeById. When ifMatch is given, the delete is refused if
        /// another consumer has changed the grade since that ETag was read. An id that matches no
        /// grade ends in an error rather than a silent success.
        /// </summary>
        System.Threading.Tasks.Task DeleteGradeByIdAsync(string id, string ifMatch = null);
        /// <summary>
        /// Same delete as DeleteGradeByIdAsync, but the task yields the full response details. The
        /// Object payload carries nothing, because a delete returns no body.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteGradeByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Lists grades that have already been deleted, for change-data capture. Both
        /// change-version bounds must be non-negative. Offset and limit page the result: offset 50
        /// with limit 25 yields the 51st to 75th deleted grades.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexGrade>> DeletesGradesAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Same query as DeletesGradesAsync, with full response details around the list.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexGrade>>> DeletesGradesAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Searches grades by property values. Only the filters that are supplied narrow the match,
        /// and a null filter leaves that property unconstrained. totalCount asks for a Total-Count
        /// header only when it is exactly true. A plain list carries no headers, so read the count
        /// through the WithHttpInfo form.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexGrade>> GetGradesAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string gradeTypeDescriptor = null, string gradingPeriodDescriptor = null, int? gradingPeriodSequence = null, int? schoolId = null, int? gradingPeriodSchoolYear = null, DateTime? beginDate = null, string localCourseCode = null, int? schoolYear = null, string sectionIdentifier = null, string sessionName = null, string studentUniqueId = null, string performanceBaseConversionDescriptor = null, string diagnosticStatement = null, string id = null, string letterGradeEarned = null, double? numericGradeEarned = null);
        /// <summary>
        /// Same search as GetGradesAsync, but it returns the response details. This is the form to
        /// use when totalCount is true, since the Total-Count header travels with the response
        /// rather than in the list.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexGrade>>> GetGradesAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string gradeTypeDescriptor = null, string gradingPeriodDescriptor = null, int? gradingPeriodSequence = null, int? schoolId = null, int? gradingPeriodSchoolYear = null, DateTime? beginDate = null, string localCourseCode = null, int? schoolYear = null, string sectionIdentifier = null, string sessionName = null, string studentUniqueId = null, string performanceBaseConversionDescriptor = null, string diagnosticStatement = null, string id = null, string letterGradeEarned = null, double? numericGradeEarned = null);
        /// <summary>
        /// Fetches one grade by resource id. Passing a previously returned ETag as ifNoneMatch lets
        /// the service skip returning a grade that has not changed.
        /// </summary>
        System.Threading.Tasks.Task<RalvoBexGrade> GetGradesByIdAsync(string id, string ifNoneMatch = null);
        /// <summary>
        /// Same fetch as GetGradesByIdAsync with full response details. These allow an
        /// unchanged-resource reply to be told apart from a returned grade.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexGrade>> GetGradesByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
        /// <summary>
        /// Creates the grade or updates the existing one, matched by its natural key values rather
        /// than by a resource id. Posting the same natural key twice therefore updates the record
        /// instead of duplicating it.
        /// </summary>
        System.Threading.Tasks.Task PostGradeAsync(RalvoBexGrade grade);
        /// <summary>
        /// Same create-or-update as PostGradeAsync, with full response details and an empty Object
        /// payload.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> PostGradeAsyncWithHttpInfo(RalvoBexGrade grade);
        /// <summary>
        /// Replaces the grade stored under id. ifMatch guards against overwriting a change made by
        /// another consumer since that ETag was read.
        /// </summary>
        System.Threading.Tasks.Task PutGradeAsync(string id, RalvoBexGrade grade, string ifMatch = null);
        /// <summary>
        /// Same update as PutGradeAsync, with full response details and an empty Object payload.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutGradeAsyncWithHttpInfo(string id, RalvoBexGrade grade, string ifMatch = null);
    }
}
