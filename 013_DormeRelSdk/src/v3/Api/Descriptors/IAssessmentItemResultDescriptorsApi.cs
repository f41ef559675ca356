/*
 * Declares the same six-operation client contract for a second descriptor resource, in four forms
 * per operation: plain, WithHttpInfo, and async versions of each. Plain forms return the payload
 * or nothing. WithHttpInfo forms wrap the same result type in ApiResponse, using
 * ApiResponse<object> where the plain form is void. Only the model type and the name of the
 * listing's id filter set this file apart from its neighbours.
 */
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v3.Models.Descriptors;
using System.Collections.Generic;

namespace DormeRel.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Any class implementing this interface must provide all 24 members and those IApiAccessor
    /// demands.
    /// </summary>
    public interface IAssessmentItemResultDescriptorsApi : IApiAccessor
    {
        void DeleteAssessmentItemResultDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// Same parameters as the plain delete. The plain form returns void, so this is the form
        /// that yields an ApiResponse for the caller to inspect.
        /// </summary>
        ApiResponse<object> DeleteAssessmentItemResultDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// offset and limit are int? while the two change versions are long?, so change-version
        /// bounds beyond the int range still fit. Leaving any of them out passes null.
        /// </summary>
        List<DeletedResource> DeletesAssessmentItemResultDescriptors(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, string snapshotIdentifier = null);
        ApiResponse<List<DeletedResource>> DeletesAssessmentItemResultDescriptorsWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, string snapshotIdentifier = null);
        /// <summary>
        /// Has seven optional parameters ending in snapshotIdentifier. Named arguments, such as
        /// totalCount: true, avoid counting positions past the two change versions.
        /// </summary>
        List<RalvoBexAssessmentItemResultDescriptor> GetAssessmentItemResultDescriptors(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, int? assessmentItemResultDescriptorId = default, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexAssessmentItemResultDescriptor>> GetAssessmentItemResultDescriptorsWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, int? assessmentItemResultDescriptorId = default, string snapshotIdentifier = null);
        RalvoBexAssessmentItemResultDescriptor GetAssessmentItemResultDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexAssessmentItemResultDescriptor> GetAssessmentItemResultDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Creation takes the model alone, with no id and no ifMatch.
        /// </summary>
        void PostAssessmentItemResultDescriptor(RalvoBexAssessmentItemResultDescriptor assessmentItemResultDescriptor);
        ApiResponse<object> PostAssessmentItemResultDescriptorWithHttpInfo(RalvoBexAssessmentItemResultDescriptor assessmentItemResultDescriptor);
        /// <summary>
        /// Replacement needs both the id and the model, with ifMatch optional as in the
        /// delete-by-id call.
        /// </summary>
        void PutAssessmentItemResultDescriptor(string id, RalvoBexAssessmentItemResultDescriptor assessmentItemResultDescriptor, string ifMatch = null);
        ApiResponse<object> PutAssessmentItemResultDescriptorWithHttpInfo(string id, RalvoBexAssessmentItemResultDescriptor assessmentItemResultDescriptor, string ifMatch = null);
        /// <summary>
        /// From here the async members repeat the sync list in the same order. Forms without a
        /// payload return a bare Task, and Async comes before WithHttpInfo in the twin names.
        /// </summary>
        System.Threading.Tasks.Task DeleteAssessmentItemResultDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteAssessmentItemResultDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<DeletedResource>> DeletesAssessmentItemResultDescriptorsAsync(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<DeletedResource>>> DeletesAssessmentItemResultDescriptorsAsyncWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<RalvoBexAssessmentItemResultDescriptor>> GetAssessmentItemResultDescriptorsAsync(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, int? assessmentItemResultDescriptorId = default, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexAssessmentItemResultDescriptor>>> GetAssessmentItemResultDescriptorsAsyncWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, int? assessmentItemResultDescriptorId = default, string snapshotIdentifier = null);
        /// <summary>
        /// Returns Task&lt;RalvoBexAssessmentItemResultDescriptor&gt;, the same result type as the
        /// sync fetch by id, only awaited.
        /// </summary>
        System.Threading.Tasks.Task<RalvoBexAssessmentItemResultDescriptor> GetAssessmentItemResultDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexAssessmentItemResultDescriptor>> GetAssessmentItemResultDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostAssessmentItemResultDescriptorAsync(RalvoBexAssessmentItemResultDescriptor assessmentItemResultDescriptor);
        System.Threading.Tasks.Task<ApiResponse<object>> PostAssessmentItemResultDescriptorAsyncWithHttpInfo(RalvoBexAssessmentItemResultDescriptor assessmentItemResultDescriptor);
        System.Threading.Tasks.Task PutAssessmentItemResultDescriptorAsync(string id, RalvoBexAssessmentItemResultDescriptor assessmentItemResultDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> PutAssessmentItemResultDescriptorAsyncWithHttpInfo(string id, RalvoBexAssessmentItemResultDescriptor assessmentItemResultDescriptor, string ifMatch = null);
    }
}
