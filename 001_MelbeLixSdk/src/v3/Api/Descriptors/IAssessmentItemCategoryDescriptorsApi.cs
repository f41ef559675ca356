/*
 * Defines the calls a client makes against the item category descriptor resource: delete by id, a
 * Deletes listing, a Get listing, get by id, post and put. Each call comes as a blocking and an
 * awaitable member, and each of those as a plain result and an ApiResponse-wrapped result, giving
 * twenty-four members. Implementers keep the four variants of a call in step, because they share
 * one parameter list.
 */
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Descriptors;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
namespace MelbeLix.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Inherits IApiAccessor; only the descriptor calls are declared here.
    /// </summary>
    public interface IAssessmentItemCategoryDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Both parameters of this delete are strings; ifMatch is optional and defaults to null
        /// when the caller leaves it out.
        /// </summary>
        void DeleteAssessmentItemCategoryDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// Returns ApiResponse&lt;object&gt;, the wrapped counterpart of the void method above,
        /// with no typed payload.
        /// </summary>
        ApiResponse<object> DeleteAssessmentItemCategoryDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Accepts four optional nullable ints. Named arguments let a caller set limit alone
        /// without passing offset.
        /// </summary>
        List<RalvoBexAssessmentItemCategoryDescriptor> DeletesAssessmentItemCategoryDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        ApiResponse<List<RalvoBexAssessmentItemCategoryDescriptor>> DeletesAssessmentItemCategoryDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Adds two trailing optional filters to the Deletes parameters: a bool? totalCount and an
        /// int? id. Because they come last, positional calls that pass only the first four still
        /// bind the same way.
        /// </summary>
        List<RalvoBexAssessmentItemCategoryDescriptor> GetAssessmentItemCategoryDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? assessmentItemCategoryDescriptorId = null);
        ApiResponse<List<RalvoBexAssessmentItemCategoryDescriptor>> GetAssessmentItemCategoryDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? assessmentItemCategoryDescriptorId = null);
        /// <summary>
        /// The id is a string here, unlike the int? filter on the listing, so a value from one
        /// cannot be passed to the other unconverted.
        /// </summary>
        RalvoBexAssessmentItemCategoryDescriptor GetAssessmentItemCategoryDescriptorsById(string id, string ifNoneMatch = null);
        ApiResponse<RalvoBexAssessmentItemCategoryDescriptor> GetAssessmentItemCategoryDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null);
        /// <summary>
        /// Create takes the body and nothing else, with no id or ifMatch.
        /// </summary>
        void PostAssessmentItemCategoryDescriptor(RalvoBexAssessmentItemCategoryDescriptor assessmentItemCategoryDescriptor);
        ApiResponse<object> PostAssessmentItemCategoryDescriptorWithHttpInfo(RalvoBexAssessmentItemCategoryDescriptor assessmentItemCategoryDescriptor);
        /// <summary>
        /// Replace needs both the string id and the body; ifMatch follows as the only optional
        /// argument.
        /// </summary>
        void PutAssessmentItemCategoryDescriptor(string id, RalvoBexAssessmentItemCategoryDescriptor assessmentItemCategoryDescriptor, string ifMatch = null);
        ApiResponse<object> PutAssessmentItemCategoryDescriptorWithHttpInfo(string id, RalvoBexAssessmentItemCategoryDescriptor assessmentItemCategoryDescriptor, string ifMatch = null);
        /// <summary>
        /// The Task-based half begins here; the parameters and defaults match the corresponding
        /// blocking member.
        /// </summary>
        Task DeleteAssessmentItemCategoryDescriptorByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<object>> DeleteAssessmentItemCategoryDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<RalvoBexAssessmentItemCategoryDescriptor>> DeletesAssessmentItemCategoryDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// The deepest nesting in the file: a Task of an ApiResponse of a List. Awaiting it yields
        /// the wrapper, and the list comes from inside it.
        /// </summary>
        Task<ApiResponse<List<RalvoBexAssessmentItemCategoryDescriptor>>> DeletesAssessmentItemCategoryDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        Task<List<RalvoBexAssessmentItemCategoryDescriptor>> GetAssessmentItemCategoryDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? assessmentItemCategoryDescriptorId = null);
        Task<ApiResponse<List<RalvoBexAssessmentItemCategoryDescriptor>>> GetAssessmentItemCategoryDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? assessmentItemCategoryDescriptorId = null);
        Task<RalvoBexAssessmentItemCategoryDescriptor> GetAssessmentItemCategoryDescriptorsByIdAsync(string id, string ifNoneMatch = null);
        Task<ApiResponse<RalvoBexAssessmentItemCategoryDescriptor>> GetAssessmentItemCategoryDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
        Task PostAssessmentItemCategoryDescriptorAsync(RalvoBexAssessmentItemCategoryDescriptor assessmentItemCategoryDescriptor);
        /// <summary>
        /// Spelled Object rather than object, but both refer to System.Object, so the type is the
        /// same.
        /// </summary>
        Task<ApiResponse<Object>> PostAssessmentItemCategoryDescriptorAsyncWithHttpInfo(RalvoBexAssessmentItemCategoryDescriptor assessmentItemCategoryDescriptor);
        Task PutAssessmentItemCategoryDescriptorAsync(string id, RalvoBexAssessmentItemCategoryDescriptor assessmentItemCategoryDescriptor, string ifMatch = null);
        Task<ApiResponse<object>> PutAssessmentItemCategoryDescriptorAsyncWithHttpInfo(string id, RalvoBexAssessmentItemCategoryDescriptor assessmentItemCategoryDescriptor, string ifMatch = null);
    }
}
