/*
 * Declares the client contract for student academic records with the same six operations as the
 * other resource contracts, each in four forms: synchronous or Task-returning, and plain or
 * ApiResponse-wrapped WithHttpInfo. The list query sets it apart by accepting twenty-nine optional
 * arguments. The first five are paging, change-version bounds and totalCount, then come
 * twenty-three record filters, and snapshotIdentifier is last. By-id reads, deletes and
 * replacements address a record by a required string id, while the deleted-records query returns
 * shared DeletedResource entries.
 */
using System;
using System.Collections.Generic;
using DormeRel.Sdk.Client;
using System.Threading.Tasks;
using DormeRel.Sdk.v3.Models.Resources;

namespace DormeRel.Sdk.v3.Api.Resources
{
    public interface IStudentAcademicRecordsApi : IApiAccessor
    {
        void DeleteStudentAcademicRecordById (string id, string ifMatch = null);
        ApiResponse<Object> DeleteStudentAcademicRecordByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Only paging, change-version and snapshot arguments apply here; none of the twenty-three
        /// filters of the list query can narrow the deleted list.
        /// </summary>
        List<DeletedResource> DeletesStudentAcademicRecords (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<List<DeletedResource>> DeletesStudentAcademicRecordsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Twelve of the filters are double? and many sit next to each other, such as
        /// cumulativeAttemptedCreditConversion and cumulativeAttemptedCredits. A positional call
        /// that swaps two of them still compiles, so named arguments are the safer way to call
        /// this. Reordering these parameters would silently rebind every existing positional
        /// caller.
        /// </summary>
        List<RalvoBexStudentAcademicRecord> GetStudentAcademicRecords (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string termDescriptor = null, int? educationOrganizationId = null, int? schoolYear = null, string studentUniqueId = null, string cumulativeEarnedCreditTypeDescriptor = null, string cumulativeAttemptedCreditTypeDescriptor = null, string sessionEarnedCreditTypeDescriptor = null, string sessionAttemptedCreditTypeDescriptor = null, double? cumulativeAttemptedCreditConversion = null, double? cumulativeAttemptedCredits = null, double? cumulativeEarnedCreditConversion = null, double? cumulativeEarnedCredits = null, double? cumulativeGradePointAverage = null, double? cumulativeGradePointsEarned = null, string gradeValueQualifier = null, string id = null, DateTime? projectedGraduationDate = null, double? sessionAttemptedCreditConversion = null, double? sessionAttemptedCredits = null, double? sessionEarnedCreditConversion = null, double? sessionEarnedCredits = null, double? sessionGradePointAverage = null, double? sessionGradePointsEarned = null, string snapshotIdentifier = null);
        /// <summary>
        /// id appears here as an optional string filter, separate from the required id of the by-id
        /// lookup below. projectedGraduationDate is the only DateTime? filter. Because every filter
        /// defaults to null, an unset filter cannot be told apart from an explicit null.
        /// </summary>
        ApiResponse<List<RalvoBexStudentAcademicRecord>> GetStudentAcademicRecordsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string termDescriptor = null, int? educationOrganizationId = null, int? schoolYear = null, string studentUniqueId = null, string cumulativeEarnedCreditTypeDescriptor = null, string cumulativeAttemptedCreditTypeDescriptor = null, string sessionEarnedCreditTypeDescriptor = null, string sessionAttemptedCreditTypeDescriptor = null, double? cumulativeAttemptedCreditConversion = null, double? cumulativeAttemptedCredits = null, double? cumulativeEarnedCreditConversion = null, double? cumulativeEarnedCredits = null, double? cumulativeGradePointAverage = null, double? cumulativeGradePointsEarned = null, string gradeValueQualifier = null, string id = null, DateTime? projectedGraduationDate = null, double? sessionAttemptedCreditConversion = null, double? sessionAttemptedCredits = null, double? sessionEarnedCreditConversion = null, double? sessionEarnedCredits = null, double? sessionGradePointAverage = null, double? sessionGradePointsEarned = null, string snapshotIdentifier = null);
        /// <summary>
        /// ifNoneMatch and snapshotIdentifier are adjacent optional strings, so passing one
        /// positionally where the other was meant compiles without error.
        /// </summary>
        RalvoBexStudentAcademicRecord GetStudentAcademicRecordsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexStudentAcademicRecord> GetStudentAcademicRecordsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns void, and the WithHttpInfo form below types its payload as Object, so neither
        /// signature yields the created record.
        /// </summary>
        void PostStudentAcademicRecord (RalvoBexStudentAcademicRecord studentAcademicRecord);
        ApiResponse<Object> PostStudentAcademicRecordWithHttpInfo(RalvoBexStudentAcademicRecord studentAcademicRecord);
        /// <summary>
        /// Replacement takes the string id separately from the record body, with ifMatch optional
        /// and last.
        /// </summary>
        void PutStudentAcademicRecord (string id, RalvoBexStudentAcademicRecord studentAcademicRecord, string ifMatch = null);
        ApiResponse<Object> PutStudentAcademicRecordWithHttpInfo(string id, RalvoBexStudentAcademicRecord studentAcademicRecord, string ifMatch = null);
        Task DeleteStudentAcademicRecordByIdAsync (string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteStudentAcademicRecordByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// The Task-returning mirrors of the synchronous members start here, with identical
        /// parameter lists and defaults.
        /// </summary>
        Task<List<DeletedResource>> DeletesStudentAcademicRecordsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<DeletedResource>>> DeletesStudentAcademicRecordsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// This async list query repeats all twenty-nine parameters in the same order as the
        /// synchronous one. Any filter that is added or moved must be changed in all four list
        /// signatures to keep them aligned.
        /// </summary>
        Task<List<RalvoBexStudentAcademicRecord>> GetStudentAcademicRecordsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string termDescriptor = null, int? educationOrganizationId = null, int? schoolYear = null, string studentUniqueId = null, string cumulativeEarnedCreditTypeDescriptor = null, string cumulativeAttemptedCreditTypeDescriptor = null, string sessionEarnedCreditTypeDescriptor = null, string sessionAttemptedCreditTypeDescriptor = null, double? cumulativeAttemptedCreditConversion = null, double? cumulativeAttemptedCredits = null, double? cumulativeEarnedCreditConversion = null, double? cumulativeEarnedCredits = null, double? cumulativeGradePointAverage = null, double? cumulativeGradePointsEarned = null, string gradeValueQualifier = null, string id = null, DateTime? projectedGraduationDate = null, double? sessionAttemptedCreditConversion = null, double? sessionAttemptedCredits = null, double? sessionEarnedCreditConversion = null, double? sessionEarnedCredits = null, double? sessionGradePointAverage = null, double? sessionGradePointsEarned = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexStudentAcademicRecord>>> GetStudentAcademicRecordsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string termDescriptor = null, int? educationOrganizationId = null, int? schoolYear = null, string studentUniqueId = null, string cumulativeEarnedCreditTypeDescriptor = null, string cumulativeAttemptedCreditTypeDescriptor = null, string sessionEarnedCreditTypeDescriptor = null, string sessionAttemptedCreditTypeDescriptor = null, double? cumulativeAttemptedCreditConversion = null, double? cumulativeAttemptedCredits = null, double? cumulativeEarnedCreditConversion = null, double? cumulativeEarnedCredits = null, double? cumulativeGradePointAverage = null, double? cumulativeGradePointsEarned = null, string gradeValueQualifier = null, string id = null, DateTime? projectedGraduationDate = null, double? sessionAttemptedCreditConversion = null, double? sessionAttemptedCredits = null, double? sessionEarnedCreditConversion = null, double? sessionEarnedCredits = null, double? sessionGradePointAverage = null, double? sessionGradePointsEarned = null, string snapshotIdentifier = null);
        /// <summary>
        /// As in the synchronous lookup, the id is required, while ifNoneMatch and
        /// snapshotIdentifier may both be omitted.
        /// </summary>
        Task<RalvoBexStudentAcademicRecord> GetStudentAcademicRecordsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexStudentAcademicRecord>> GetStudentAcademicRecordsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task PostStudentAcademicRecordAsync (RalvoBexStudentAcademicRecord studentAcademicRecord);
        Task<ApiResponse<Object>> PostStudentAcademicRecordAsyncWithHttpInfo(RalvoBexStudentAcademicRecord studentAcademicRecord);
        /// <summary>
        /// The async replacement keeps the id, body and optional ifMatch in the same order as the
        /// synchronous one, so callers can switch between the two without reordering arguments.
        /// </summary>
        Task PutStudentAcademicRecordAsync (string id, RalvoBexStudentAcademicRecord studentAcademicRecord, string ifMatch = null);
        Task<ApiResponse<Object>> PutStudentAcademicRecordAsyncWithHttpInfo(string id, RalvoBexStudentAcademicRecord studentAcademicRecord, string ifMatch = null);
    }
}
