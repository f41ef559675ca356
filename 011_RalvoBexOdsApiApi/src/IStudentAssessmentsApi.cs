/*
 * Declares what a student assessment client must provide: delete one record, list deleted records,
 * query records, fetch one by id, create, and replace. Each operation comes in four shapes. The
 * plain method returns only the payload or nothing, and its WithHttpInfo twin returns the same
 * payload inside ApiResponse. The two Async versions return Tasks of those same types. The
 * contract holds no state and fixes no call order; every input is a method argument, and each
 * optional one defaults to null so callers pass only what they need.
 */
using System;
using System.Collections.Generic;
using RestSharp;
using RalvoBex.OdsApi.Client;
using RalvoBex.OdsApi.Model;

namespace RalvoBex.OdsApi.Api
{
    /// <summary>
    /// Extends IApiAccessor, so an implementation must meet that interface as well as the
    /// twenty-four methods declared here.
    /// </summary>
    public interface IStudentAssessmentsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Removes one record named by its string id, and ifMatch may be left null. The void return
        /// gives the caller nothing back, unlike the WithHttpInfo variant below.
        /// </summary>
        void DeleteStudentAssessmentById(string id, string ifMatch = null);
        /// <summary>
        /// Takes the same two arguments as the delete above, and its result is
        /// ApiResponse&lt;Object&gt;, since no model type is declared for a delete.
        /// </summary>
        ApiResponse<Object> DeleteStudentAssessmentByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Pages through deleted records as DeletedResource items. It accepts only offset, limit,
        /// the minChangeVersion and maxChangeVersion bounds and snapshotIdentifier, with none of
        /// the field filters or the totalCount flag of the query below.
        /// </summary>
        System.Collections.Generic.List<DeletedResource> DeletesStudentAssessments(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<System.Collections.Generic.List<DeletedResource>> DeletesStudentAssessmentsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Query with twenty-three nullable arguments, all defaulting to null, so a call naming
        /// only studentUniqueId leaves the other twenty-two unset. Descriptors are plain strings,
        /// schoolYear is int? and the two administration dates are DateTime?. Callers may pass
        /// arguments by position, so inserting a parameter before the end shifts every later one
        /// for them, and with many neighbouring strings such a shift can still compile.
        /// </summary>
        System.Collections.Generic.List<RalvoBexStudentAssessment> GetStudentAssessments(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string studentAssessmentIdentifier = null, string assessmentIdentifier = null, string _namespace = null, string studentUniqueId = null, int? schoolYear = null, string administrationEnvironmentDescriptor = null, string eventCircumstanceDescriptor = null, string whenAssessedGradeLevelDescriptor = null, string administrationLanguageDescriptor = null, string platformTypeDescriptor = null, string reasonNotTestedDescriptor = null, string retestIndicatorDescriptor = null, DateTime? administrationDate = null, DateTime? administrationEndDate = null, string eventDescription = null, string id = null, string serialNumber = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes the identical twenty-three arguments but returns the list inside ApiResponse;
        /// change both signatures together so the pair keeps matching.
        /// </summary>
        ApiResponse<System.Collections.Generic.List<RalvoBexStudentAssessment>> GetStudentAssessmentsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string studentAssessmentIdentifier = null, string assessmentIdentifier = null, string _namespace = null, string studentUniqueId = null, int? schoolYear = null, string administrationEnvironmentDescriptor = null, string eventCircumstanceDescriptor = null, string whenAssessedGradeLevelDescriptor = null, string administrationLanguageDescriptor = null, string platformTypeDescriptor = null, string reasonNotTestedDescriptor = null, string retestIndicatorDescriptor = null, DateTime? administrationDate = null, DateTime? administrationEndDate = null, string eventDescription = null, string id = null, string serialNumber = null, string snapshotIdentifier = null);
        /// <summary>
        /// Reads a single record by string id, with optional ifNoneMatch and snapshotIdentifier,
        /// and returns the model itself rather than a list.
        /// </summary>
        RalvoBexStudentAssessment GetStudentAssessmentsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexStudentAssessment> GetStudentAssessmentsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Creates a record from the model alone; unlike the replace below it takes no id and no
        /// ifMatch.
        /// </summary>
        void PostStudentAssessment(RalvoBexStudentAssessment studentAssessment);
        ApiResponse<Object> PostStudentAssessmentWithHttpInfo(RalvoBexStudentAssessment studentAssessment);
        /// <summary>
        /// Replaces the record named by id with the supplied model; the id is passed separately
        /// from the body, and ifMatch is optional.
        /// </summary>
        void PutStudentAssessment(string id, RalvoBexStudentAssessment studentAssessment, string ifMatch = null);
        ApiResponse<Object> PutStudentAssessmentWithHttpInfo(string id, RalvoBexStudentAssessment studentAssessment, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// The asynchronous section repeats each synchronous signature with the same arguments and
        /// defaults; this delete returns a plain Task, matching its void twin.
        /// </summary>
        System.Threading.Tasks.Task DeleteStudentAssessmentByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteStudentAssessmentByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Awaiting this yields the same List&lt;DeletedResource&gt; the blocking call returns.
        /// </summary>
        System.Threading.Tasks.Task<System.Collections.Generic.List<DeletedResource>> DeletesStudentAssessmentsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<DeletedResource>>> DeletesStudentAssessmentsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Async query taking the same twenty-three arguments in the same order.
        /// </summary>
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBexStudentAssessment>> GetStudentAssessmentsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string studentAssessmentIdentifier = null, string assessmentIdentifier = null, string _namespace = null, string studentUniqueId = null, int? schoolYear = null, string administrationEnvironmentDescriptor = null, string eventCircumstanceDescriptor = null, string whenAssessedGradeLevelDescriptor = null, string administrationLanguageDescriptor = null, string platformTypeDescriptor = null, string reasonNotTestedDescriptor = null, string retestIndicatorDescriptor = null, DateTime? administrationDate = null, DateTime? administrationEndDate = null, string eventDescription = null, string id = null, string serialNumber = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<RalvoBexStudentAssessment>>> GetStudentAssessmentsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string studentAssessmentIdentifier = null, string assessmentIdentifier = null, string _namespace = null, string studentUniqueId = null, int? schoolYear = null, string administrationEnvironmentDescriptor = null, string eventCircumstanceDescriptor = null, string whenAssessedGradeLevelDescriptor = null, string administrationLanguageDescriptor = null, string platformTypeDescriptor = null, string reasonNotTestedDescriptor = null, string retestIndicatorDescriptor = null, DateTime? administrationDate = null, DateTime? administrationEndDate = null, string eventDescription = null, string id = null, string serialNumber = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexStudentAssessment> GetStudentAssessmentsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexStudentAssessment>> GetStudentAssessmentsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Bare Task, because the blocking create returns nothing.
        /// </summary>
        System.Threading.Tasks.Task PostStudentAssessmentAsync(RalvoBexStudentAssessment studentAssessment);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostStudentAssessmentAsyncWithHttpInfo(RalvoBexStudentAssessment studentAssessment);
        System.Threading.Tasks.Task PutStudentAssessmentAsync(string id, RalvoBexStudentAssessment studentAssessment, string ifMatch = null);
        /// <summary>
        /// Async replace returning Task&lt;ApiResponse&lt;Object&gt;&gt;, the awaited form of the
        /// wrapped replace result.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutStudentAssessmentAsyncWithHttpInfo(string id, RalvoBexStudentAssessment studentAssessment, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
