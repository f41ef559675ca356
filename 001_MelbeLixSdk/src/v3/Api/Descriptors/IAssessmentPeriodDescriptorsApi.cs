/*
 * Gives the contract for calling the period descriptor resource: delete by id, two paged listings,
 * get by id, post and put. Each call has blocking and Task-returning members, and each of those
 * has a bare form and an ApiResponse form. All four forms of a call share their parameters and
 * defaults, so callers choose a form by the result they need, not by its inputs.
 */
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Descriptors;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
namespace MelbeLix.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Derives from IApiAccessor and adds the period descriptor members.
    /// </summary>
    public interface IAssessmentPeriodDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Void delete keyed by a string id; the ifMatch argument may be left out.
        /// </summary>
        void DeleteAssessmentPeriodDescriptorById(string id, string ifMatch = null);
        ApiResponse<object> DeleteAssessmentPeriodDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// No totalCount or id filter here; only offset, limit and the two change-version bounds,
        /// each nullable.
        /// </summary>
        List<RalvoBexAssessmentPeriodDescriptor> DeletesAssessmentPeriodDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        ApiResponse<List<RalvoBexAssessmentPeriodDescriptor>> DeletesAssessmentPeriodDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Its descriptor id filter is int?, which differs from the string id taken by the
        /// single-item members.
        /// </summary>
        List<RalvoBexAssessmentPeriodDescriptor> GetAssessmentPeriodDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? assessmentPeriodDescriptorId = null);
        ApiResponse<List<RalvoBexAssessmentPeriodDescriptor>> GetAssessmentPeriodDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? assessmentPeriodDescriptorId = null);
        /// <summary>
        /// Takes an optional ifNoneMatch, while delete and put take ifMatch instead.
        /// </summary>
        RalvoBexAssessmentPeriodDescriptor GetAssessmentPeriodDescriptorsById(string id, string ifNoneMatch = null);
        ApiResponse<RalvoBexAssessmentPeriodDescriptor> GetAssessmentPeriodDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null);
        /// <summary>
        /// Takes the descriptor body only; the result is void.
        /// </summary>
        void PostAssessmentPeriodDescriptor(RalvoBexAssessmentPeriodDescriptor assessmentPeriodDescriptor);
        ApiResponse<object> PostAssessmentPeriodDescriptorWithHttpInfo(RalvoBexAssessmentPeriodDescriptor assessmentPeriodDescriptor);
        /// <summary>
        /// Both the id and the body are required; only ifMatch is optional.
        /// </summary>
        void PutAssessmentPeriodDescriptor(string id, RalvoBexAssessmentPeriodDescriptor assessmentPeriodDescriptor, string ifMatch = null);
        ApiResponse<object> PutAssessmentPeriodDescriptorWithHttpInfo(string id, RalvoBexAssessmentPeriodDescriptor assessmentPeriodDescriptor, string ifMatch = null);
        /// <summary>
        /// From here on, async members match the blocking ones in name stem, parameters and
        /// defaults.
        /// </summary>
        Task DeleteAssessmentPeriodDescriptorByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<object>> DeleteAssessmentPeriodDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<RalvoBexAssessmentPeriodDescriptor>> DeletesAssessmentPeriodDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        Task<ApiResponse<List<RalvoBexAssessmentPeriodDescriptor>>> DeletesAssessmentPeriodDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        Task<List<RalvoBexAssessmentPeriodDescriptor>> GetAssessmentPeriodDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? assessmentPeriodDescriptorId = null);
        Task<ApiResponse<List<RalvoBexAssessmentPeriodDescriptor>>> GetAssessmentPeriodDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? assessmentPeriodDescriptorId = null);
        Task<RalvoBexAssessmentPeriodDescriptor> GetAssessmentPeriodDescriptorsByIdAsync(string id, string ifNoneMatch = null);
        Task<ApiResponse<RalvoBexAssessmentPeriodDescriptor>> GetAssessmentPeriodDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
        Task PostAssessmentPeriodDescriptorAsync(RalvoBexAssessmentPeriodDescriptor assessmentPeriodDescriptor);
        /// <summary>
        /// Object and object both denote System.Object, so this signature is consistent with the
        /// others.
        /// </summary>
        Task<ApiResponse<Object>> PostAssessmentPeriodDescriptorAsyncWithHttpInfo(RalvoBexAssessmentPeriodDescriptor assessmentPeriodDescriptor);
        Task PutAssessmentPeriodDescriptorAsync(string id, RalvoBexAssessmentPeriodDescriptor assessmentPeriodDescriptor, string ifMatch = null);
        Task<ApiResponse<object>> PutAssessmentPeriodDescriptorAsyncWithHttpInfo(string id, RalvoBexAssessmentPeriodDescriptor assessmentPeriodDescriptor, string ifMatch = null);
    }
}
