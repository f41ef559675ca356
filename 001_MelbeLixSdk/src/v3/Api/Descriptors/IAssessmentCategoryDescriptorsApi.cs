/*
 * Declares the client contract for assessment category descriptors, carried as
 * RalvoBexAssessmentCategoryDescriptor models. Its six operations are delete by id, list
 * deletions, list, get by id, create and update. Each is offered bare and as WithHttpInfo, which
 * returns ApiResponse<T>, and both come in blocking and Task-based versions. Every optional
 * argument defaults to null and so can be skipped.
 */
using System;
using System.Collections.Generic;
using Polly;

using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Descriptors;

namespace MelbeLix.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Implementations owe all 24 members here plus those of IApiAccessor. The four forms of each
    /// operation should be changed together to keep them aligned.
    /// </summary>
    public interface IAssessmentCategoryDescriptorsApi : IApiAccessor
    {
        #region Synchronous Operations
        void DeleteAssessmentCategoryDescriptorById(string id, string ifMatch = null);
        
        /// <summary>
        /// Deletes by string id, with ifMatch optional, and returns ApiResponse&lt;Object&gt; where
        /// the plain delete returns void.
        /// </summary>
        ApiResponse<Object> DeleteAssessmentCategoryDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        
        
        /// <summary>
        /// Filters by offset and limit for paging and by a minChangeVersion to maxChangeVersion
        /// window. Each bound is int?, so null leaves it unset rather than meaning 0. Unlike the
        /// main list call, it takes no totalCount or id filter.
        /// </summary>
        List<RalvoBexAssessmentCategoryDescriptor> DeletesAssessmentCategoryDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        
        ApiResponse<List<RalvoBexAssessmentCategoryDescriptor>> DeletesAssessmentCategoryDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        
        
        /// <summary>
        /// Adds totalCount and an int? assessmentCategoryDescriptorId to the paging and
        /// change-version filters. The by-id, put and delete calls take id as a string instead, so
        /// values need converting between them.
        /// </summary>
        List<RalvoBexAssessmentCategoryDescriptor> GetAssessmentCategoryDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? assessmentCategoryDescriptorId = null);
        
        ApiResponse<List<RalvoBexAssessmentCategoryDescriptor>> GetAssessmentCategoryDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? assessmentCategoryDescriptorId = null);
        
        
        /// <summary>
        /// Returns one model for a string id. The optional ifNoneMatch appears only on this read
        /// pair.
        /// </summary>
        RalvoBexAssessmentCategoryDescriptor GetAssessmentCategoryDescriptorsById(string id, string ifNoneMatch = null);
        
        ApiResponse<RalvoBexAssessmentCategoryDescriptor> GetAssessmentCategoryDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null);
        
        
        /// <summary>
        /// Creation takes just the model and returns void, so no created descriptor is given back.
        /// </summary>
        void PostAssessmentCategoryDescriptor(RalvoBexAssessmentCategoryDescriptor assessmentCategoryDescriptor);
        
        ApiResponse<Object> PostAssessmentCategoryDescriptorWithHttpInfo(RalvoBexAssessmentCategoryDescriptor assessmentCategoryDescriptor);
        
        
        /// <summary>
        /// Update passes the string id separately from the model, with an optional ifMatch, and
        /// returns nothing in this plain form.
        /// </summary>
        void PutAssessmentCategoryDescriptor(string id, RalvoBexAssessmentCategoryDescriptor assessmentCategoryDescriptor, string ifMatch = null);
        
        ApiResponse<Object> PutAssessmentCategoryDescriptorWithHttpInfo(string id, RalvoBexAssessmentCategoryDescriptor assessmentCategoryDescriptor, string ifMatch = null);
        
        #endregion Synchronous Operations

        #region Asynchronous Operations
        /// <summary>
        /// The async members keep each synchronous twin's parameters and defaults. The void
        /// operations become Task, and the others become Task&lt;T&gt; of the same result type.
        /// </summary>
        System.Threading.Tasks.Task DeleteAssessmentCategoryDescriptorByIdAsync(string id, string ifMatch = null);

        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteAssessmentCategoryDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);

        
        System.Threading.Tasks.Task<List<RalvoBexAssessmentCategoryDescriptor>> DeletesAssessmentCategoryDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexAssessmentCategoryDescriptor>>> DeletesAssessmentCategoryDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        
        System.Threading.Tasks.Task<List<RalvoBexAssessmentCategoryDescriptor>> GetAssessmentCategoryDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? assessmentCategoryDescriptorId = null);

        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexAssessmentCategoryDescriptor>>> GetAssessmentCategoryDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? assessmentCategoryDescriptorId = null);

        
        System.Threading.Tasks.Task<RalvoBexAssessmentCategoryDescriptor> GetAssessmentCategoryDescriptorsByIdAsync(string id, string ifNoneMatch = null);

        System.Threading.Tasks.Task<ApiResponse<RalvoBexAssessmentCategoryDescriptor>> GetAssessmentCategoryDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);

        
        System.Threading.Tasks.Task PostAssessmentCategoryDescriptorAsync(RalvoBexAssessmentCategoryDescriptor assessmentCategoryDescriptor);

        System.Threading.Tasks.Task<ApiResponse<Object>> PostAssessmentCategoryDescriptorAsyncWithHttpInfo(RalvoBexAssessmentCategoryDescriptor assessmentCategoryDescriptor);

        
        System.Threading.Tasks.Task PutAssessmentCategoryDescriptorAsync(string id, RalvoBexAssessmentCategoryDescriptor assessmentCategoryDescriptor, string ifMatch = null);

        System.Threading.Tasks.Task<ApiResponse<Object>> PutAssessmentCategoryDescriptorAsyncWithHttpInfo(string id, RalvoBexAssessmentCategoryDescriptor assessmentCategoryDescriptor, string ifMatch = null);

        #endregion Asynchronous Operations
    }
}
