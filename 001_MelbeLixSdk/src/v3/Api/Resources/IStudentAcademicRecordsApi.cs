/*
 * Declares the client contract for student academic record resources: delete by id, the Deletes
 * listing, a filtered query, read by id, Post to create and Put to replace. Each operation has a
 * plain synchronous method, a WithHttpInfo form returning ApiResponse, and asynchronous versions
 * of both returning Task, with one parameter list shared by all four. The query methods have the
 * longest parameter lists among these interfaces, 28 optional values, so their declarations must
 * be kept identical across the four forms. The interface extends IApiAccessor.
 */
using RestSharp;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Runtime.Serialization.Json;
using MelbeLix.Sdk.v3.Models.Resources;
using MelbeLix.Sdk.Client;
using Polly;

namespace MelbeLix.Sdk.v3.Api.Resources
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IStudentAcademicRecordsApi : IApiAccessor
    {
        #region Synchronous Operations

        /// <summary>
        /// Only id is needed. Passing no ifMatch leaves it null.
        /// </summary>
        void DeleteStudentAcademicRecordById(string id, string ifMatch = null);

        ApiResponse<Object> DeleteStudentAcademicRecordByIdWithHttpInfo(string id, string ifMatch = null);

        /// <summary>
        /// Takes the same four optional int? arguments as the Deletes methods of the other resource
        /// interfaces and returns a list of RalvoBexStudentAcademicRecord.
        /// </summary>
        List<RalvoBexStudentAcademicRecord> DeletesStudentAcademicRecords(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        ApiResponse<List<RalvoBexStudentAcademicRecord>> DeletesStudentAcademicRecordsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        /// <summary>
        /// The 28 optional parameters break down as 6 int?, 1 bool?, 8 string, 1 DateTime? and 12
        /// double?. The doubles are six cumulative and six session values with matching names, so
        /// swapping a cumulative and a session argument still compiles. Named arguments prevent
        /// that, e.g. GetStudentAcademicRecords(schoolYear: y, studentUniqueId: s), instead of
        /// filling seven positions to reach schoolYear in eighth place.
        /// </summary>
        List<RalvoBexStudentAcademicRecord> GetStudentAcademicRecords(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string termDescriptor = null, int? educationOrganizationId = null, int? schoolYear = null, string studentUniqueId = null, string cumulativeEarnedCreditTypeDescriptor = null, string cumulativeAttemptedCreditTypeDescriptor = null, string sessionEarnedCreditTypeDescriptor = null, string sessionAttemptedCreditTypeDescriptor = null, double? cumulativeAttemptedCreditConversion = null, double? cumulativeAttemptedCredits = null, double? cumulativeEarnedCreditConversion = null, double? cumulativeEarnedCredits = null, double? cumulativeGradePointAverage = null, double? cumulativeGradePointsEarned = null, string gradeValueQualifier = null, string id = null, DateTime? projectedGraduationDate = null, double? sessionAttemptedCreditConversion = null, double? sessionAttemptedCredits = null, double? sessionEarnedCreditConversion = null, double? sessionEarnedCredits = null, double? sessionGradePointAverage = null, double? sessionGradePointsEarned = null);

        /// <summary>
        /// The parameter list must match GetStudentAcademicRecords exactly. Adding a filter means
        /// adding it here and to both async query declarations too.
        /// </summary>
        ApiResponse<List<RalvoBexStudentAcademicRecord>> GetStudentAcademicRecordsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string termDescriptor = null, int? educationOrganizationId = null, int? schoolYear = null, string studentUniqueId = null, string cumulativeEarnedCreditTypeDescriptor = null, string cumulativeAttemptedCreditTypeDescriptor = null, string sessionEarnedCreditTypeDescriptor = null, string sessionAttemptedCreditTypeDescriptor = null, double? cumulativeAttemptedCreditConversion = null, double? cumulativeAttemptedCredits = null, double? cumulativeEarnedCreditConversion = null, double? cumulativeEarnedCredits = null, double? cumulativeGradePointAverage = null, double? cumulativeGradePointsEarned = null, string gradeValueQualifier = null, string id = null, DateTime? projectedGraduationDate = null, double? sessionAttemptedCreditConversion = null, double? sessionAttemptedCredits = null, double? sessionEarnedCreditConversion = null, double? sessionEarnedCredits = null, double? sessionGradePointAverage = null, double? sessionGradePointsEarned = null);

        /// <summary>
        /// Returns one record for a string id. This id is separate from the int?
        /// educationOrganizationId and schoolYear filters used by the query.
        /// </summary>
        RalvoBexStudentAcademicRecord GetStudentAcademicRecordsById(string id, string ifNoneMatch = null);

        ApiResponse<RalvoBexStudentAcademicRecord> GetStudentAcademicRecordsByIdWithHttpInfo(string id, string ifNoneMatch = null);

        /// <summary>
        /// Post takes only the record. Put below also needs the id and accepts an optional ifMatch.
        /// </summary>
        void PostStudentAcademicRecord(RalvoBexStudentAcademicRecord studentAcademicRecord);

        ApiResponse<Object> PostStudentAcademicRecordWithHttpInfo(RalvoBexStudentAcademicRecord studentAcademicRecord);

        void PutStudentAcademicRecord(string id, RalvoBexStudentAcademicRecord studentAcademicRecord, string ifMatch = null);

        ApiResponse<Object> PutStudentAcademicRecordWithHttpInfo(string id, RalvoBexStudentAcademicRecord studentAcademicRecord, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations

        /// <summary>
        /// From here each asynchronous method mirrors a synchronous one above and returns Task or a
        /// Task of the same result type.
        /// </summary>
        System.Threading.Tasks.Task DeleteStudentAcademicRecordByIdAsync(string id, string ifMatch = null);

        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteStudentAcademicRecordByIdAsyncWithHttpInfo(string id, string ifMatch = null);

        System.Threading.Tasks.Task<List<RalvoBexStudentAcademicRecord>> DeletesStudentAcademicRecordsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStudentAcademicRecord>>> DeletesStudentAcademicRecordsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        /// <summary>
        /// Takes the same 28 parameters in the same order as the synchronous query.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexStudentAcademicRecord>> GetStudentAcademicRecordsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string termDescriptor = null, int? educationOrganizationId = null, int? schoolYear = null, string studentUniqueId = null, string cumulativeEarnedCreditTypeDescriptor = null, string cumulativeAttemptedCreditTypeDescriptor = null, string sessionEarnedCreditTypeDescriptor = null, string sessionAttemptedCreditTypeDescriptor = null, double? cumulativeAttemptedCreditConversion = null, double? cumulativeAttemptedCredits = null, double? cumulativeEarnedCreditConversion = null, double? cumulativeEarnedCredits = null, double? cumulativeGradePointAverage = null, double? cumulativeGradePointsEarned = null, string gradeValueQualifier = null, string id = null, DateTime? projectedGraduationDate = null, double? sessionAttemptedCreditConversion = null, double? sessionAttemptedCredits = null, double? sessionEarnedCreditConversion = null, double? sessionEarnedCredits = null, double? sessionGradePointAverage = null, double? sessionGradePointsEarned = null);

        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStudentAcademicRecord>>> GetStudentAcademicRecordsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string termDescriptor = null, int? educationOrganizationId = null, int? schoolYear = null, string studentUniqueId = null, string cumulativeEarnedCreditTypeDescriptor = null, string cumulativeAttemptedCreditTypeDescriptor = null, string sessionEarnedCreditTypeDescriptor = null, string sessionAttemptedCreditTypeDescriptor = null, double? cumulativeAttemptedCreditConversion = null, double? cumulativeAttemptedCredits = null, double? cumulativeEarnedCreditConversion = null, double? cumulativeEarnedCredits = null, double? cumulativeGradePointAverage = null, double? cumulativeGradePointsEarned = null, string gradeValueQualifier = null, string id = null, DateTime? projectedGraduationDate = null, double? sessionAttemptedCreditConversion = null, double? sessionAttemptedCredits = null, double? sessionEarnedCreditConversion = null, double? sessionEarnedCredits = null, double? sessionGradePointAverage = null, double? sessionGradePointsEarned = null);

        System.Threading.Tasks.Task<RalvoBexStudentAcademicRecord> GetStudentAcademicRecordsByIdAsync(string id, string ifNoneMatch = null);

        System.Threading.Tasks.Task<ApiResponse<RalvoBexStudentAcademicRecord>> GetStudentAcademicRecordsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);

        System.Threading.Tasks.Task PostStudentAcademicRecordAsync(RalvoBexStudentAcademicRecord studentAcademicRecord);

        System.Threading.Tasks.Task<ApiResponse<Object>> PostStudentAcademicRecordAsyncWithHttpInfo(RalvoBexStudentAcademicRecord studentAcademicRecord);

        System.Threading.Tasks.Task PutStudentAcademicRecordAsync(string id, RalvoBexStudentAcademicRecord studentAcademicRecord, string ifMatch = null);

        /// <summary>
        /// This is the last of the four Put forms. Its three parameters and the ifMatch default
        /// must match the other three.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutStudentAcademicRecordAsyncWithHttpInfo(string id, RalvoBexStudentAcademicRecord studentAcademicRecord, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
