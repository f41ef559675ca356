/*
 * Declares the client contract for assessment period descriptor resources: delete by string id,
 * list deletions, list or fetch descriptors, create, and replace by id. As in the contracts beside
 * it, each operation is offered four ways (plain, WithHttpInfo returning ApiResponse<T>, and Async
 * versions of those two), making 24 members with one parameter list per operation. Only the model
 * type and the int? assessmentPeriodDescriptorId filter set it apart from the item category and
 * item result descriptor contracts.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RalvoBex.OdsApi.Client;
using RalvoBex.OdsApi.Model;

namespace RalvoBex.OdsApi.Api
{
    /// <summary>
    /// Implementers must provide all 24 members plus whatever IApiAccessor declares.
    /// </summary>
    public interface IAssessmentPeriodDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// The void return means this form tells the caller nothing about the outcome; the next
        /// member returns ApiResponse&lt;Object&gt; for that.
        /// </summary>
        void DeleteAssessmentPeriodDescriptorById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteAssessmentPeriodDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// All five arguments are optional. For example, DeletesAssessmentPeriodDescriptors(offset:
        /// 50, limit: 25) binds those two and leaves both change-version bounds and
        /// snapshotIdentifier null.
        /// </summary>
        List<DeletedResource> DeletesAssessmentPeriodDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<List<DeletedResource>> DeletesAssessmentPeriodDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// assessmentPeriodDescriptorId is an int? filter, while the by-id fetch and delete use a
        /// string id, so neither can be passed where the other is expected without a conversion.
        /// </summary>
        List<RalvoBexAssessmentPeriodDescriptor> GetAssessmentPeriodDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? assessmentPeriodDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexAssessmentPeriodDescriptor>> GetAssessmentPeriodDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? assessmentPeriodDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// The optional ifNoneMatch and snapshotIdentifier follow the required string id in that
        /// order, and positional callers of all four fetch-by-id forms rely on it.
        /// </summary>
        RalvoBexAssessmentPeriodDescriptor GetAssessmentPeriodDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexAssessmentPeriodDescriptor> GetAssessmentPeriodDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        void PostAssessmentPeriodDescriptor(RalvoBexAssessmentPeriodDescriptor assessmentPeriodDescriptor);
        ApiResponse<Object> PostAssessmentPeriodDescriptorWithHttpInfo(RalvoBexAssessmentPeriodDescriptor assessmentPeriodDescriptor);
        /// <summary>
        /// Replacing requires the string id ahead of the model, unlike creation, which takes the
        /// model alone; ifMatch stays last and optional.
        /// </summary>
        void PutAssessmentPeriodDescriptor(string id, RalvoBexAssessmentPeriodDescriptor assessmentPeriodDescriptor, string ifMatch = null);
        ApiResponse<Object> PutAssessmentPeriodDescriptorWithHttpInfo(string id, RalvoBexAssessmentPeriodDescriptor assessmentPeriodDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task DeleteAssessmentPeriodDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteAssessmentPeriodDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<DeletedResource>> DeletesAssessmentPeriodDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<DeletedResource>>> DeletesAssessmentPeriodDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns Task&lt;List&lt;RalvoBexAssessmentPeriodDescriptor&gt;&gt;, so the list comes
        /// from awaiting it. Use the AsyncWithHttpInfo form when the ApiResponse wrapper is needed.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexAssessmentPeriodDescriptor>> GetAssessmentPeriodDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? assessmentPeriodDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexAssessmentPeriodDescriptor>>> GetAssessmentPeriodDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? assessmentPeriodDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexAssessmentPeriodDescriptor> GetAssessmentPeriodDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexAssessmentPeriodDescriptor>> GetAssessmentPeriodDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostAssessmentPeriodDescriptorAsync(RalvoBexAssessmentPeriodDescriptor assessmentPeriodDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostAssessmentPeriodDescriptorAsyncWithHttpInfo(RalvoBexAssessmentPeriodDescriptor assessmentPeriodDescriptor);
        System.Threading.Tasks.Task PutAssessmentPeriodDescriptorAsync(string id, RalvoBexAssessmentPeriodDescriptor assessmentPeriodDescriptor, string ifMatch = null);
        /// <summary>
        /// Its parameters match PutAssessmentPeriodDescriptor exactly, in name, type, order and
        /// default.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutAssessmentPeriodDescriptorAsyncWithHttpInfo(string id, RalvoBexAssessmentPeriodDescriptor assessmentPeriodDescriptor, string ifMatch = null);
    }
}
