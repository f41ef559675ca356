/*
 * Declares the client contract for reporting-method descriptors as six operations, each offered
 * four ways. The plain sync call returns the model, a list, or nothing. The WithHttpInfo call
 * returns the same result wrapped in ApiResponse, and the Async forms return those results inside
 * Task. The parameter list of an operation is identical across its four forms, so an added or
 * reordered parameter must be applied to all four and to every implementer.
 */
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v3.Models.Descriptors;
using System.Collections.Generic;

namespace DormeRel.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// An implementing class must define all 24 members here and those inherited from IApiAccessor.
    /// </summary>
    public interface IAssessmentReportingMethodDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Requires id, while ifMatch defaults to null when omitted.
        /// </summary>
        void DeleteAssessmentReportingMethodDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// Takes the same arguments as the plain delete but returns ApiResponse&lt;object&gt;, the
        /// only result this operation exposes.
        /// </summary>
        ApiResponse<object> DeleteAssessmentReportingMethodDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Returns List&lt;DeletedResource&gt;, not the descriptor model, so deletion entries
        /// cannot be read as reporting-method descriptors. Every parameter defaults to null.
        /// </summary>
        List<DeletedResource> DeletesAssessmentReportingMethodDescriptors(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, string snapshotIdentifier = null);
        ApiResponse<List<DeletedResource>> DeletesAssessmentReportingMethodDescriptorsWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, string snapshotIdentifier = null);
        /// <summary>
        /// Positional order is offset, limit, minChangeVersion, maxChangeVersion, totalCount,
        /// assessmentReportingMethodDescriptorId, snapshotIdentifier. A call such as
        /// GetAssessmentReportingMethodDescriptors(0, 10, null, null, true) sets offset 0, limit 10
        /// and totalCount true and leaves the rest null.
        /// </summary>
        List<RalvoBexAssessmentReportingMethodDescriptor> GetAssessmentReportingMethodDescriptors(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, int? assessmentReportingMethodDescriptorId = default, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexAssessmentReportingMethodDescriptor>> GetAssessmentReportingMethodDescriptorsWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, int? assessmentReportingMethodDescriptorId = default, string snapshotIdentifier = null);
        /// <summary>
        /// Fetches by a string id with optional ifNoneMatch and snapshotIdentifier, both defaulting
        /// to null.
        /// </summary>
        RalvoBexAssessmentReportingMethodDescriptor GetAssessmentReportingMethodDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexAssessmentReportingMethodDescriptor> GetAssessmentReportingMethodDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create has no id or ifMatch argument, only the model.
        /// </summary>
        void PostAssessmentReportingMethodDescriptor(RalvoBexAssessmentReportingMethodDescriptor assessmentReportingMethodDescriptor);
        ApiResponse<object> PostAssessmentReportingMethodDescriptorWithHttpInfo(RalvoBexAssessmentReportingMethodDescriptor assessmentReportingMethodDescriptor);
        /// <summary>
        /// Replace needs the id as well as the model. A new optional parameter appended after
        /// ifMatch would keep existing callers compiling, while one inserted earlier would shift
        /// their positional arguments.
        /// </summary>
        void PutAssessmentReportingMethodDescriptor(string id, RalvoBexAssessmentReportingMethodDescriptor assessmentReportingMethodDescriptor, string ifMatch = null);
        ApiResponse<object> PutAssessmentReportingMethodDescriptorWithHttpInfo(string id, RalvoBexAssessmentReportingMethodDescriptor assessmentReportingMethodDescriptor, string ifMatch = null);
        /// <summary>
        /// The async half mirrors the sync half in the same order. Members without a payload return
        /// a bare Task, and Async precedes WithHttpInfo in twin names.
        /// </summary>
        System.Threading.Tasks.Task DeleteAssessmentReportingMethodDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteAssessmentReportingMethodDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<DeletedResource>> DeletesAssessmentReportingMethodDescriptorsAsync(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<DeletedResource>>> DeletesAssessmentReportingMethodDescriptorsAsyncWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<RalvoBexAssessmentReportingMethodDescriptor>> GetAssessmentReportingMethodDescriptorsAsync(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, int? assessmentReportingMethodDescriptorId = default, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexAssessmentReportingMethodDescriptor>>> GetAssessmentReportingMethodDescriptorsAsyncWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, int? assessmentReportingMethodDescriptorId = default, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexAssessmentReportingMethodDescriptor> GetAssessmentReportingMethodDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexAssessmentReportingMethodDescriptor>> GetAssessmentReportingMethodDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Creation stays model-only in async form, and a plain Task is returned because the sync
        /// counterpart is void.
        /// </summary>
        System.Threading.Tasks.Task PostAssessmentReportingMethodDescriptorAsync(RalvoBexAssessmentReportingMethodDescriptor assessmentReportingMethodDescriptor);
        System.Threading.Tasks.Task<ApiResponse<object>> PostAssessmentReportingMethodDescriptorAsyncWithHttpInfo(RalvoBexAssessmentReportingMethodDescriptor assessmentReportingMethodDescriptor);
        System.Threading.Tasks.Task PutAssessmentReportingMethodDescriptorAsync(string id, RalvoBexAssessmentReportingMethodDescriptor assessmentReportingMethodDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> PutAssessmentReportingMethodDescriptorAsyncWithHttpInfo(string id, RalvoBexAssessmentReportingMethodDescriptor assessmentReportingMethodDescriptor, string ifMatch = null);
    }
}
