/*
 * Declares a client contract for period descriptors covering delete by id, deletion listing,
 * record listing, fetch by id, create and replace. Each operation has a sync pair and an async
 * pair, and in each pair the WithHttpInfo member wraps its result in ApiResponse. Every member's
 * parameters match those of its siblings, so the 24 signatures must be kept in step when edited.
 */
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v3.Models.Descriptors;
using System.Collections.Generic;

namespace DormeRel.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Implementers supply the 24 members below in addition to those of IApiAccessor.
    /// </summary>
    public interface IAssessmentPeriodDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// The id string is the only required argument, and ifMatch defaults to null.
        /// </summary>
        void DeleteAssessmentPeriodDescriptorById(string id, string ifMatch = null);
        ApiResponse<object> DeleteAssessmentPeriodDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// All five parameters are optional and default to null. For example,
        /// DeletesAssessmentPeriodDescriptors(minChangeVersion: 10) sends only that bound and
        /// leaves offset, limit, maxChangeVersion and snapshotIdentifier null.
        /// </summary>
        List<DeletedResource> DeletesAssessmentPeriodDescriptors(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, string snapshotIdentifier = null);
        ApiResponse<List<DeletedResource>> DeletesAssessmentPeriodDescriptorsWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, string snapshotIdentifier = null);
        /// <summary>
        /// The assessmentPeriodDescriptorId filter is an int?, unlike the string id taken by the
        /// by-id members. totalCount is a bool?, so it can be true, false or left out.
        /// </summary>
        List<RalvoBexAssessmentPeriodDescriptor> GetAssessmentPeriodDescriptors(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, int? assessmentPeriodDescriptorId = default, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexAssessmentPeriodDescriptor>> GetAssessmentPeriodDescriptorsWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, int? assessmentPeriodDescriptorId = default, string snapshotIdentifier = null);
        /// <summary>
        /// Both optional strings default to null, so GetAssessmentPeriodDescriptorsById(id)
        /// supplies neither.
        /// </summary>
        RalvoBexAssessmentPeriodDescriptor GetAssessmentPeriodDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexAssessmentPeriodDescriptor> GetAssessmentPeriodDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create has no id parameter and no ifMatch, so its sync pair takes just the model.
        /// </summary>
        void PostAssessmentPeriodDescriptor(RalvoBexAssessmentPeriodDescriptor assessmentPeriodDescriptor);
        ApiResponse<object> PostAssessmentPeriodDescriptorWithHttpInfo(RalvoBexAssessmentPeriodDescriptor assessmentPeriodDescriptor);
        /// <summary>
        /// Replace takes the id first, then the model, then the optional ifMatch.
        /// </summary>
        void PutAssessmentPeriodDescriptor(string id, RalvoBexAssessmentPeriodDescriptor assessmentPeriodDescriptor, string ifMatch = null);
        ApiResponse<object> PutAssessmentPeriodDescriptorWithHttpInfo(string id, RalvoBexAssessmentPeriodDescriptor assessmentPeriodDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task DeleteAssessmentPeriodDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteAssessmentPeriodDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Mirrors the sync deletions listing parameter for parameter and returns
        /// Task&lt;List&lt;DeletedResource&gt;&gt; instead of the list itself.
        /// </summary>
        System.Threading.Tasks.Task<List<DeletedResource>> DeletesAssessmentPeriodDescriptorsAsync(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<DeletedResource>>> DeletesAssessmentPeriodDescriptorsAsyncWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<RalvoBexAssessmentPeriodDescriptor>> GetAssessmentPeriodDescriptorsAsync(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, int? assessmentPeriodDescriptorId = default, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexAssessmentPeriodDescriptor>>> GetAssessmentPeriodDescriptorsAsyncWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, int? assessmentPeriodDescriptorId = default, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexAssessmentPeriodDescriptor> GetAssessmentPeriodDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexAssessmentPeriodDescriptor>> GetAssessmentPeriodDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns a plain Task because the sync create returns void, while its WithHttpInfo twin
        /// returns Task&lt;ApiResponse&lt;object&gt;&gt;.
        /// </summary>
        System.Threading.Tasks.Task PostAssessmentPeriodDescriptorAsync(RalvoBexAssessmentPeriodDescriptor assessmentPeriodDescriptor);
        System.Threading.Tasks.Task<ApiResponse<object>> PostAssessmentPeriodDescriptorAsyncWithHttpInfo(RalvoBexAssessmentPeriodDescriptor assessmentPeriodDescriptor);
        System.Threading.Tasks.Task PutAssessmentPeriodDescriptorAsync(string id, RalvoBexAssessmentPeriodDescriptor assessmentPeriodDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> PutAssessmentPeriodDescriptorAsyncWithHttpInfo(string id, RalvoBexAssessmentPeriodDescriptor assessmentPeriodDescriptor, string ifMatch = null);
    }
}
