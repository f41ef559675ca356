/*
 * Defines the operations a course GPA applicability descriptor client exposes: removing one by id,
 * listing through Deletes, listing through Get with filters, fetching one by id, and sending a
 * body through Post or Put. Each operation comes in four shapes: plain, ApiResponse-wrapped, and
 * the async Task forms of those two. They are declared as twelve synchronous members followed by
 * twelve asynchronous mirrors in the same order. Parameter lists, names and defaults match across
 * the four shapes of an operation.
 */
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Descriptors;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace MelbeLix.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Derives from IApiAccessor; an implementing class must provide these twenty-four methods plus
    /// that interface's members.
    /// </summary>
    public interface ICourseGPAApplicabilityDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// ifMatch is the only optional argument and is null when not given.
        /// </summary>
        void DeleteCourseGPAApplicabilityDescriptorById(string id, string ifMatch = null);

        ApiResponse<object> DeleteCourseGPAApplicabilityDescriptorByIdWithHttpInfo(string id, string ifMatch = null);

        /// <summary>
        /// Takes four nullable int filters, each null by default; passing limit: 0 is an explicit
        /// value, distinct from leaving it unset.
        /// </summary>
        List<RalvoBexCourseGPAApplicabilityDescriptor> DeletesCourseGPAApplicabilityDescriptors(
            int? offset = default,
            int? limit = default,
            int? minChangeVersion = default,
            int? maxChangeVersion = default);

        ApiResponse<List<RalvoBexCourseGPAApplicabilityDescriptor>> DeletesCourseGPAApplicabilityDescriptorsWithHttpInfo(
            int? offset = default,
            int? limit = default,
            int? minChangeVersion = default,
            int? maxChangeVersion = default);

        /// <summary>
        /// The filter list starts with the same four parameters as Deletes, then totalCount and
        /// courseGPAApplicabilityDescriptorId; since all six default to null, a call with no
        /// arguments is valid.
        /// </summary>
        List<RalvoBexCourseGPAApplicabilityDescriptor> GetCourseGPAApplicabilityDescriptors(
            int? offset = default,
            int? limit = default,
            int? minChangeVersion = default,
            int? maxChangeVersion = default,
            bool? totalCount = default,
            int? courseGPAApplicabilityDescriptorId = default);

        ApiResponse<List<RalvoBexCourseGPAApplicabilityDescriptor>> GetCourseGPAApplicabilityDescriptorsWithHttpInfo(
            int? offset = default,
            int? limit = default,
            int? minChangeVersion = default,
            int? maxChangeVersion = default,
            bool? totalCount = default,
            int? courseGPAApplicabilityDescriptorId = default);

        /// <summary>
        /// Single-item read keyed by a string id, unlike the int? id filter above; ifNoneMatch
        /// defaults to null.
        /// </summary>
        RalvoBexCourseGPAApplicabilityDescriptor GetCourseGPAApplicabilityDescriptorsById(string id, string ifNoneMatch = null);

        ApiResponse<RalvoBexCourseGPAApplicabilityDescriptor> GetCourseGPAApplicabilityDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null);

        /// <summary>
        /// Post has a single required parameter, the descriptor body, and returns nothing.
        /// </summary>
        void PostCourseGPAApplicabilityDescriptor(RalvoBexCourseGPAApplicabilityDescriptor courseGPAApplicabilityDescriptor);

        ApiResponse<object> PostCourseGPAApplicabilityDescriptorWithHttpInfo(RalvoBexCourseGPAApplicabilityDescriptor courseGPAApplicabilityDescriptor);

        /// <summary>
        /// Put adds the string id before the body and an optional ifMatch after it.
        /// </summary>
        void PutCourseGPAApplicabilityDescriptor(string id, RalvoBexCourseGPAApplicabilityDescriptor courseGPAApplicabilityDescriptor, string ifMatch = null);

        ApiResponse<object> PutCourseGPAApplicabilityDescriptorWithHttpInfo(string id, RalvoBexCourseGPAApplicabilityDescriptor courseGPAApplicabilityDescriptor, string ifMatch = null);

        /// <summary>
        /// Starts the asynchronous half, which repeats the synchronous members above in the same
        /// order.
        /// </summary>
        Task DeleteCourseGPAApplicabilityDescriptorByIdAsync(string id, string ifMatch = null);

        Task<ApiResponse<object>> DeleteCourseGPAApplicabilityDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);

        Task<List<RalvoBexCourseGPAApplicabilityDescriptor>> DeletesCourseGPAApplicabilityDescriptorsAsync(
            int? offset = default,
            int? limit = default,
            int? minChangeVersion = default,
            int? maxChangeVersion = default);

        Task<ApiResponse<List<RalvoBexCourseGPAApplicabilityDescriptor>>> DeletesCourseGPAApplicabilityDescriptorsAsyncWithHttpInfo(
            int? offset = default,
            int? limit = default,
            int? minChangeVersion = default,
            int? maxChangeVersion = default);

        /// <summary>
        /// Takes the same six optional filters as the synchronous Get listing; the Task yields the
        /// list directly.
        /// </summary>
        Task<List<RalvoBexCourseGPAApplicabilityDescriptor>> GetCourseGPAApplicabilityDescriptorsAsync(
            int? offset = default,
            int? limit = default,
            int? minChangeVersion = default,
            int? maxChangeVersion = default,
            bool? totalCount = default,
            int? courseGPAApplicabilityDescriptorId = default);

        Task<ApiResponse<List<RalvoBexCourseGPAApplicabilityDescriptor>>> GetCourseGPAApplicabilityDescriptorsAsyncWithHttpInfo(
            int? offset = default,
            int? limit = default,
            int? minChangeVersion = default,
            int? maxChangeVersion = default,
            bool? totalCount = default,
            int? courseGPAApplicabilityDescriptorId = default);

        Task<RalvoBexCourseGPAApplicabilityDescriptor> GetCourseGPAApplicabilityDescriptorsByIdAsync(string id, string ifNoneMatch = null);

        Task<ApiResponse<RalvoBexCourseGPAApplicabilityDescriptor>> GetCourseGPAApplicabilityDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);

        Task PostCourseGPAApplicabilityDescriptorAsync(RalvoBexCourseGPAApplicabilityDescriptor courseGPAApplicabilityDescriptor);

        Task<ApiResponse<object>> PostCourseGPAApplicabilityDescriptorAsyncWithHttpInfo(RalvoBexCourseGPAApplicabilityDescriptor courseGPAApplicabilityDescriptor);

        Task PutCourseGPAApplicabilityDescriptorAsync(string id, RalvoBexCourseGPAApplicabilityDescriptor courseGPAApplicabilityDescriptor, string ifMatch = null);

        /// <summary>
        /// Async wrapped Put; the Task result is ApiResponse&lt;object&gt;, as with the other
        /// operations that return no value.
        /// </summary>
        Task<ApiResponse<object>> PutCourseGPAApplicabilityDescriptorAsyncWithHttpInfo(string id, RalvoBexCourseGPAApplicabilityDescriptor courseGPAApplicabilityDescriptor, string ifMatch = null);
    }
}
