/*
 * Declares a client contract for one descriptor resource with six operations: delete by id, a
 * paged Deletes listing, a paged Get listing, get by id, post and put. Each operation appears in
 * four forms: blocking or Task-returning, and either a bare result or an ApiResponse wrapper.
 * Across the twenty-four members, the forms of one operation take identical parameters and differ
 * only in return shape. A class implementing this interface must supply all four forms of any
 * operation added here, or it will not compile.
 */
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Descriptors;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
namespace MelbeLix.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Extends IApiAccessor, so any instance can also be passed where that type is expected; the
    /// members below add only the descriptor-specific calls.
    /// </summary>
    public interface IAssessmentIdentificationSystemDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Default values declared on an interface apply when the call is made through the
        /// interface type. An implementing class may declare different defaults, and callers
        /// holding the concrete type get those instead.
        /// </summary>
        void DeleteAssessmentIdentificationSystemDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// Same inputs as the void form above; the wrapper is ApiResponse&lt;object&gt; because the
        /// operation declares no typed result.
        /// </summary>
        ApiResponse<object> DeleteAssessmentIdentificationSystemDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Takes only paging and change-version bounds: four nullable ints that default to null. It
        /// lacks the totalCount flag and id filter of the Get listing. Null is a distinct argument
        /// from 0, so omitting offset is not the same as passing 0.
        /// </summary>
        List<RalvoBexAssessmentIdentificationSystemDescriptor> DeletesAssessmentIdentificationSystemDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        ApiResponse<List<RalvoBexAssessmentIdentificationSystemDescriptor>> DeletesAssessmentIdentificationSystemDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// The descriptor id filter here is int?, while the single-item methods take id as string,
        /// so the two identifiers cannot be swapped without a conversion.
        /// </summary>
        List<RalvoBexAssessmentIdentificationSystemDescriptor> GetAssessmentIdentificationSystemDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? assessmentIdentificationSystemDescriptorId = null);
        ApiResponse<List<RalvoBexAssessmentIdentificationSystemDescriptor>> GetAssessmentIdentificationSystemDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? assessmentIdentificationSystemDescriptorId = null);
        /// <summary>
        /// Takes ifNoneMatch, where the delete and put methods take ifMatch; post takes neither.
        /// </summary>
        RalvoBexAssessmentIdentificationSystemDescriptor GetAssessmentIdentificationSystemDescriptorsById(string id, string ifNoneMatch = null);
        ApiResponse<RalvoBexAssessmentIdentificationSystemDescriptor> GetAssessmentIdentificationSystemDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null);
        /// <summary>
        /// Post takes only the descriptor body, while Put below also takes a string id, so here
        /// nothing but the body identifies what is sent.
        /// </summary>
        void PostAssessmentIdentificationSystemDescriptor(RalvoBexAssessmentIdentificationSystemDescriptor assessmentIdentificationSystemDescriptor);
        ApiResponse<object> PostAssessmentIdentificationSystemDescriptorWithHttpInfo(RalvoBexAssessmentIdentificationSystemDescriptor assessmentIdentificationSystemDescriptor);
        /// <summary>
        /// Parameter order is id, body, then the optional ifMatch. Appending more optional
        /// parameters keeps existing source compiling, but already-compiled callers must be
        /// rebuilt.
        /// </summary>
        void PutAssessmentIdentificationSystemDescriptor(string id, RalvoBexAssessmentIdentificationSystemDescriptor assessmentIdentificationSystemDescriptor, string ifMatch = null);
        ApiResponse<object> PutAssessmentIdentificationSystemDescriptorWithHttpInfo(string id, RalvoBexAssessmentIdentificationSystemDescriptor assessmentIdentificationSystemDescriptor, string ifMatch = null);
        /// <summary>
        /// Async members start here and mirror the twelve blocking members one for one, with the
        /// same parameter lists and defaults. They return Task where the blocking form is void, and
        /// Task&lt;T&gt; otherwise.
        /// </summary>
        Task DeleteAssessmentIdentificationSystemDescriptorByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<object>> DeleteAssessmentIdentificationSystemDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<RalvoBexAssessmentIdentificationSystemDescriptor>> DeletesAssessmentIdentificationSystemDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        Task<ApiResponse<List<RalvoBexAssessmentIdentificationSystemDescriptor>>> DeletesAssessmentIdentificationSystemDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        Task<List<RalvoBexAssessmentIdentificationSystemDescriptor>> GetAssessmentIdentificationSystemDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? assessmentIdentificationSystemDescriptorId = null);
        Task<ApiResponse<List<RalvoBexAssessmentIdentificationSystemDescriptor>>> GetAssessmentIdentificationSystemDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? assessmentIdentificationSystemDescriptorId = null);
        Task<RalvoBexAssessmentIdentificationSystemDescriptor> GetAssessmentIdentificationSystemDescriptorsByIdAsync(string id, string ifNoneMatch = null);
        Task<ApiResponse<RalvoBexAssessmentIdentificationSystemDescriptor>> GetAssessmentIdentificationSystemDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
        Task PostAssessmentIdentificationSystemDescriptorAsync(RalvoBexAssessmentIdentificationSystemDescriptor assessmentIdentificationSystemDescriptor);
        /// <summary>
        /// Object and object name the same System.Object type, so this matches the lower-case
        /// spelling used elsewhere.
        /// </summary>
        Task<ApiResponse<Object>> PostAssessmentIdentificationSystemDescriptorAsyncWithHttpInfo(RalvoBexAssessmentIdentificationSystemDescriptor assessmentIdentificationSystemDescriptor);
        Task PutAssessmentIdentificationSystemDescriptorAsync(string id, RalvoBexAssessmentIdentificationSystemDescriptor assessmentIdentificationSystemDescriptor, string ifMatch = null);
        Task<ApiResponse<object>> PutAssessmentIdentificationSystemDescriptorAsyncWithHttpInfo(string id, RalvoBexAssessmentIdentificationSystemDescriptor assessmentIdentificationSystemDescriptor, string ifMatch = null);
    }
}
