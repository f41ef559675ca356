/*
 * Declares the client contract for assessment item result descriptor resources, with six
 * operations: delete by string id, list deletions, list descriptors, fetch one by id, create, and
 * replace by id. Every operation comes as a plain call, as a WithHttpInfo call that wraps its
 * result in ApiResponse<T>, and as Task-returning Async counterparts of both, making 24 members.
 * The contract holds no state of its own; callers choose a form per call.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RalvoBex.OdsApi.Client;
using RalvoBex.OdsApi.Model;

namespace RalvoBex.OdsApi.Api
{
    /// <summary>
    /// Extends IApiAccessor, so an implementer must meet that contract as well as the 24 members
    /// here.
    /// </summary>
    public interface IAssessmentItemResultDescriptorsApi : IApiAccessor
    {
        void DeleteAssessmentItemResultDescriptorById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteAssessmentItemResultDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// The result is List&lt;DeletedResource&gt;, the same element type the other descriptor
        /// contracts use, not a list of result descriptor models. The long? change-version bounds
        /// accept int values by implicit conversion, as in minChangeVersion: 100.
        /// </summary>
        List<DeletedResource> DeletesAssessmentItemResultDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<List<DeletedResource>> DeletesAssessmentItemResultDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// The only resource-specific filter is assessmentItemResultDescriptorId, an int?.
        /// totalCount is a bool?, so it has three states (true, false, null), and null is what a
        /// caller gets by omitting it.
        /// </summary>
        List<RalvoBexAssessmentItemResultDescriptor> GetAssessmentItemResultDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? assessmentItemResultDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexAssessmentItemResultDescriptor>> GetAssessmentItemResultDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? assessmentItemResultDescriptorId = null, string snapshotIdentifier = null);
        RalvoBexAssessmentItemResultDescriptor GetAssessmentItemResultDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns ApiResponse&lt;RalvoBexAssessmentItemResultDescriptor&gt; instead of the bare
        /// model; use this form when the wrapper is needed rather than just the model.
        /// </summary>
        ApiResponse<RalvoBexAssessmentItemResultDescriptor> GetAssessmentItemResultDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        void PostAssessmentItemResultDescriptor(RalvoBexAssessmentItemResultDescriptor assessmentItemResultDescriptor);
        ApiResponse<Object> PostAssessmentItemResultDescriptorWithHttpInfo(RalvoBexAssessmentItemResultDescriptor assessmentItemResultDescriptor);
        /// <summary>
        /// Replacing needs both the string id and the full model. The Post form above takes no id,
        /// so this contract offers no way to pass an id at creation.
        /// </summary>
        void PutAssessmentItemResultDescriptor(string id, RalvoBexAssessmentItemResultDescriptor assessmentItemResultDescriptor, string ifMatch = null);
        ApiResponse<Object> PutAssessmentItemResultDescriptorWithHttpInfo(string id, RalvoBexAssessmentItemResultDescriptor assessmentItemResultDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task DeleteAssessmentItemResultDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteAssessmentItemResultDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Returns Task&lt;List&lt;DeletedResource&gt;&gt;, so the list is available only once the
        /// task is awaited. It takes the same five arguments, in the same order, as the synchronous
        /// form.
        /// </summary>
        System.Threading.Tasks.Task<List<DeletedResource>> DeletesAssessmentItemResultDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<DeletedResource>>> DeletesAssessmentItemResultDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<RalvoBexAssessmentItemResultDescriptor>> GetAssessmentItemResultDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? assessmentItemResultDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexAssessmentItemResultDescriptor>>> GetAssessmentItemResultDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? assessmentItemResultDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexAssessmentItemResultDescriptor> GetAssessmentItemResultDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexAssessmentItemResultDescriptor>> GetAssessmentItemResultDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostAssessmentItemResultDescriptorAsync(RalvoBexAssessmentItemResultDescriptor assessmentItemResultDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostAssessmentItemResultDescriptorAsyncWithHttpInfo(RalvoBexAssessmentItemResultDescriptor assessmentItemResultDescriptor);
        System.Threading.Tasks.Task PutAssessmentItemResultDescriptorAsync(string id, RalvoBexAssessmentItemResultDescriptor assessmentItemResultDescriptor, string ifMatch = null);
        /// <summary>
        /// Like all four Put forms, it keeps ifMatch as the trailing optional argument after the
        /// required id and model.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutAssessmentItemResultDescriptorAsyncWithHttpInfo(string id, RalvoBexAssessmentItemResultDescriptor assessmentItemResultDescriptor, string ifMatch = null);
    }
}
