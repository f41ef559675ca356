/*
 * Lists the client operations for the item result descriptor resource: delete by id, Deletes and
 * Get listings, get by id, post and put. Every operation is offered four ways, as a blocking call
 * and an async call, each returning either the bare value or an ApiResponse wrapper. The four ways
 * take the same arguments, so changing one operation's parameters means changing all four
 * declarations and their implementations.
 */
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Descriptors;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
namespace MelbeLix.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Also an IApiAccessor, so any implementation satisfies both contracts.
    /// </summary>
    public interface IAssessmentItemResultDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Takes a string id and an optional ifMatch; there is no result, as the return type is
        /// void.
        /// </summary>
        void DeleteAssessmentItemResultDescriptorById(string id, string ifMatch = null);
        ApiResponse<object> DeleteAssessmentItemResultDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// The paging and change-version arguments are all nullable ints with null defaults, so a
        /// call with no arguments compiles.
        /// </summary>
        List<RalvoBexAssessmentItemResultDescriptor> DeletesAssessmentItemResultDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        ApiResponse<List<RalvoBexAssessmentItemResultDescriptor>> DeletesAssessmentItemResultDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Same four leading arguments as the Deletes listing, then totalCount and an int?
        /// descriptor id filter.
        /// </summary>
        List<RalvoBexAssessmentItemResultDescriptor> GetAssessmentItemResultDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? assessmentItemResultDescriptorId = null);
        ApiResponse<List<RalvoBexAssessmentItemResultDescriptor>> GetAssessmentItemResultDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? assessmentItemResultDescriptorId = null);
        /// <summary>
        /// The single-item lookup is keyed by a string id and takes an optional ifNoneMatch rather
        /// than ifMatch.
        /// </summary>
        RalvoBexAssessmentItemResultDescriptor GetAssessmentItemResultDescriptorsById(string id, string ifNoneMatch = null);
        ApiResponse<RalvoBexAssessmentItemResultDescriptor> GetAssessmentItemResultDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null);
        /// <summary>
        /// Only the body is passed; compare Put, which adds an id and ifMatch.
        /// </summary>
        void PostAssessmentItemResultDescriptor(RalvoBexAssessmentItemResultDescriptor assessmentItemResultDescriptor);
        ApiResponse<object> PostAssessmentItemResultDescriptorWithHttpInfo(RalvoBexAssessmentItemResultDescriptor assessmentItemResultDescriptor);
        /// <summary>
        /// Takes the string id, the body and an optional ifMatch, in that order, so a positional
        /// call must pass the id first.
        /// </summary>
        void PutAssessmentItemResultDescriptor(string id, RalvoBexAssessmentItemResultDescriptor assessmentItemResultDescriptor, string ifMatch = null);
        ApiResponse<object> PutAssessmentItemResultDescriptorWithHttpInfo(string id, RalvoBexAssessmentItemResultDescriptor assessmentItemResultDescriptor, string ifMatch = null);
        /// <summary>
        /// Awaitable versions follow; each wraps the blocking member's return type in Task, or is a
        /// bare Task where that member is void.
        /// </summary>
        Task DeleteAssessmentItemResultDescriptorByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<object>> DeleteAssessmentItemResultDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<RalvoBexAssessmentItemResultDescriptor>> DeletesAssessmentItemResultDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        Task<ApiResponse<List<RalvoBexAssessmentItemResultDescriptor>>> DeletesAssessmentItemResultDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        Task<List<RalvoBexAssessmentItemResultDescriptor>> GetAssessmentItemResultDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? assessmentItemResultDescriptorId = null);
        /// <summary>
        /// Returns a Task of the wrapped list; the six parameters match the blocking Get listing
        /// exactly.
        /// </summary>
        Task<ApiResponse<List<RalvoBexAssessmentItemResultDescriptor>>> GetAssessmentItemResultDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? assessmentItemResultDescriptorId = null);
        Task<RalvoBexAssessmentItemResultDescriptor> GetAssessmentItemResultDescriptorsByIdAsync(string id, string ifNoneMatch = null);
        Task<ApiResponse<RalvoBexAssessmentItemResultDescriptor>> GetAssessmentItemResultDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
        Task PostAssessmentItemResultDescriptorAsync(RalvoBexAssessmentItemResultDescriptor assessmentItemResultDescriptor);
        /// <summary>
        /// Object here and object elsewhere are the same System.Object type.
        /// </summary>
        Task<ApiResponse<Object>> PostAssessmentItemResultDescriptorAsyncWithHttpInfo(RalvoBexAssessmentItemResultDescriptor assessmentItemResultDescriptor);
        Task PutAssessmentItemResultDescriptorAsync(string id, RalvoBexAssessmentItemResultDescriptor assessmentItemResultDescriptor, string ifMatch = null);
        Task<ApiResponse<object>> PutAssessmentItemResultDescriptorAsyncWithHttpInfo(string id, RalvoBexAssessmentItemResultDescriptor assessmentItemResultDescriptor, string ifMatch = null);
    }
}
