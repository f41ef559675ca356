/*
 * Declares the client contract for grade resources, with the same six operations in four forms
 * each as the descriptor interfaces: synchronous, synchronous with an ApiResponse wrapper, and
 * Task-returning versions of both. The list query carries far more filter arguments than the
 * descriptor interfaces, covering grading period, school, section, session, student and grade
 * values. All of them are optional and default to null.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RalvoBex.OdsApi.Client;
using RalvoBex.OdsApi.Model;

namespace RalvoBex.OdsApi.Api
{
    /// <summary>
    /// Twenty-four members, twelve synchronous and twelve asynchronous; every implementer has to
    /// supply all of them, and IApiAccessor's members besides.
    /// </summary>
    public interface IGradesApi : IApiAccessor
    {
        /// <summary>
        /// Only the id is required; ifMatch may be omitted.
        /// </summary>
        void DeleteGradeById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteGradeByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Takes the same paging and change-version arguments as the descriptor deletion lists,
        /// with no grade-specific filters.
        /// </summary>
        List<DeletedResource> DeletesGrades(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<List<DeletedResource>> DeletesGradesWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Twenty-two optional arguments, eleven of them strings. With that many same-typed
        /// neighbours, named arguments are the way to keep a value on the intended filter, since
        /// positional strings bind by order alone. schoolId is long while gradingPeriodSchoolYear
        /// and schoolYear are int, beginDate is DateTime and numericGradeEarned is double. An int
        /// value passed positionally into the schoolId slot still compiles through implicit
        /// widening. The id here is an optional list filter, distinct from the required id of
        /// GetGradesById.
        /// </summary>
        List<RalvoBexGrade> GetGrades(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string gradeTypeDescriptor = null, string gradingPeriodDescriptor = null, int? gradingPeriodSequence = null, long? schoolId = null, int? gradingPeriodSchoolYear = null, DateTime? beginDate = null, string localCourseCode = null, int? schoolYear = null, string sectionIdentifier = null, string sessionName = null, string studentUniqueId = null, string performanceBaseConversionDescriptor = null, string diagnosticStatement = null, string id = null, string letterGradeEarned = null, double? numericGradeEarned = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexGrade>> GetGradesWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string gradeTypeDescriptor = null, string gradingPeriodDescriptor = null, int? gradingPeriodSequence = null, long? schoolId = null, int? gradingPeriodSchoolYear = null, DateTime? beginDate = null, string localCourseCode = null, int? schoolYear = null, string sectionIdentifier = null, string sessionName = null, string studentUniqueId = null, string performanceBaseConversionDescriptor = null, string diagnosticStatement = null, string id = null, string letterGradeEarned = null, double? numericGradeEarned = null, string snapshotIdentifier = null);
        /// <summary>
        /// id is required here and comes before the two optional strings ifNoneMatch and
        /// snapshotIdentifier.
        /// </summary>
        RalvoBexGrade GetGradesById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexGrade> GetGradesByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes only the grade model. PutGrade below adds a required id ahead of the model and an
        /// optional ifMatch after it.
        /// </summary>
        void PostGrade(RalvoBexGrade grade);
        ApiResponse<Object> PostGradeWithHttpInfo(RalvoBexGrade grade);
        void PutGrade(string id, RalvoBexGrade grade, string ifMatch = null);
        ApiResponse<Object> PutGradeWithHttpInfo(string id, RalvoBexGrade grade, string ifMatch = null);
        /// <summary>
        /// The asynchronous block repeats the synchronous signatures in the same order, returning
        /// Task or Task of the same result type.
        /// </summary>
        Task DeleteGradeByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteGradeByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<DeletedResource>> DeletesGradesAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<DeletedResource>>> DeletesGradesAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Same twenty-two arguments in the same order as GetGrades. A named-argument call can
        /// therefore move between the two forms by changing the method name and awaiting the
        /// result.
        /// </summary>
        Task<List<RalvoBexGrade>> GetGradesAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string gradeTypeDescriptor = null, string gradingPeriodDescriptor = null, int? gradingPeriodSequence = null, long? schoolId = null, int? gradingPeriodSchoolYear = null, DateTime? beginDate = null, string localCourseCode = null, int? schoolYear = null, string sectionIdentifier = null, string sessionName = null, string studentUniqueId = null, string performanceBaseConversionDescriptor = null, string diagnosticStatement = null, string id = null, string letterGradeEarned = null, double? numericGradeEarned = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexGrade>>> GetGradesAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string gradeTypeDescriptor = null, string gradingPeriodDescriptor = null, int? gradingPeriodSequence = null, long? schoolId = null, int? gradingPeriodSchoolYear = null, DateTime? beginDate = null, string localCourseCode = null, int? schoolYear = null, string sectionIdentifier = null, string sessionName = null, string studentUniqueId = null, string performanceBaseConversionDescriptor = null, string diagnosticStatement = null, string id = null, string letterGradeEarned = null, double? numericGradeEarned = null, string snapshotIdentifier = null);
        Task<RalvoBexGrade> GetGradesByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexGrade>> GetGradesByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task PostGradeAsync(RalvoBexGrade grade);
        Task<ApiResponse<Object>> PostGradeAsyncWithHttpInfo(RalvoBexGrade grade);
        Task PutGradeAsync(string id, RalvoBexGrade grade, string ifMatch = null);
        Task<ApiResponse<Object>> PutGradeAsyncWithHttpInfo(string id, RalvoBexGrade grade, string ifMatch = null);
    }
}
