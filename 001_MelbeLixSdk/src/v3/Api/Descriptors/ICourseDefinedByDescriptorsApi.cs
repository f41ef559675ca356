/*
 * Sets out what a client for course-defined-by descriptors must offer: delete by id, a Deletes
 * listing, a filtered Get listing, get by id, Post and Put. Each comes in a plain form, a form
 * returning an ApiResponse wrapper, and asynchronous Task versions of both. Every asynchronous
 * member repeats a synchronous one with identical parameters and defaults, so the two halves must
 * be kept in step when a signature changes.
 */
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Descriptors;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace MelbeLix.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Implementers satisfy this interface and IApiAccessor together; only the twenty-four methods
    /// below are declared here.
    /// </summary>
    public interface ICourseDefinedByDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// id is a string; ifMatch may be left out, in which case it is null.
        /// </summary>
        void DeleteCourseDefinedByDescriptorById(string id, string ifMatch = null);

        ApiResponse<object> DeleteCourseDefinedByDescriptorByIdWithHttpInfo(string id, string ifMatch = null);

        /// <summary>
        /// offset, limit, minChangeVersion and maxChangeVersion are nullable ints defaulting to
        /// null, so callers can set only the filters they need by name.
        /// </summary>
        List<RalvoBexCourseDefinedByDescriptor> DeletesCourseDefinedByDescriptors(
            int? offset = default,
            int? limit = default,
            int? minChangeVersion = default,
            int? maxChangeVersion = default);

        /// <summary>
        /// Takes the same four filters as the plain Deletes call, with the list returned inside an
        /// ApiResponse.
        /// </summary>
        ApiResponse<List<RalvoBexCourseDefinedByDescriptor>> DeletesCourseDefinedByDescriptorsWithHttpInfo(
            int? offset = default,
            int? limit = default,
            int? minChangeVersion = default,
            int? maxChangeVersion = default);

        /// <summary>
        /// Adds totalCount, a bool? that is null rather than false when omitted, and an int?
        /// descriptor id filter after the shared four.
        /// </summary>
        List<RalvoBexCourseDefinedByDescriptor> GetCourseDefinedByDescriptors(
            int? offset = default,
            int? limit = default,
            int? minChangeVersion = default,
            int? maxChangeVersion = default,
            bool? totalCount = default,
            int? courseDefinedByDescriptorId = default);

        ApiResponse<List<RalvoBexCourseDefinedByDescriptor>> GetCourseDefinedByDescriptorsWithHttpInfo(
            int? offset = default,
            int? limit = default,
            int? minChangeVersion = default,
            int? maxChangeVersion = default,
            bool? totalCount = default,
            int? courseDefinedByDescriptorId = default);

        /// <summary>
        /// Reads one descriptor by string id; the optional second argument is ifNoneMatch, not
        /// ifMatch.
        /// </summary>
        RalvoBexCourseDefinedByDescriptor GetCourseDefinedByDescriptorsById(string id, string ifNoneMatch = null);

        ApiResponse<RalvoBexCourseDefinedByDescriptor> GetCourseDefinedByDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null);

        void PostCourseDefinedByDescriptor(RalvoBexCourseDefinedByDescriptor courseDefinedByDescriptor);

        ApiResponse<object> PostCourseDefinedByDescriptorWithHttpInfo(RalvoBexCourseDefinedByDescriptor courseDefinedByDescriptor);

        /// <summary>
        /// Put needs both the id and the body, unlike Post, which takes the body alone.
        /// </summary>
        void PutCourseDefinedByDescriptor(string id, RalvoBexCourseDefinedByDescriptor courseDefinedByDescriptor, string ifMatch = null);

        ApiResponse<object> PutCourseDefinedByDescriptorWithHttpInfo(string id, RalvoBexCourseDefinedByDescriptor courseDefinedByDescriptor, string ifMatch = null);

        Task DeleteCourseDefinedByDescriptorByIdAsync(string id, string ifMatch = null);

        Task<ApiResponse<object>> DeleteCourseDefinedByDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);

        /// <summary>
        /// Task-returning twin of the Deletes listing; awaiting it yields the same list type as the
        /// synchronous call.
        /// </summary>
        Task<List<RalvoBexCourseDefinedByDescriptor>> DeletesCourseDefinedByDescriptorsAsync(
            int? offset = default,
            int? limit = default,
            int? minChangeVersion = default,
            int? maxChangeVersion = default);

        Task<ApiResponse<List<RalvoBexCourseDefinedByDescriptor>>> DeletesCourseDefinedByDescriptorsAsyncWithHttpInfo(
            int? offset = default,
            int? limit = default,
            int? minChangeVersion = default,
            int? maxChangeVersion = default);

        Task<List<RalvoBexCourseDefinedByDescriptor>> GetCourseDefinedByDescriptorsAsync(
            int? offset = default,
            int? limit = default,
            int? minChangeVersion = default,
            int? maxChangeVersion = default,
            bool? totalCount = default,
            int? courseDefinedByDescriptorId = default);

        Task<ApiResponse<List<RalvoBexCourseDefinedByDescriptor>>> GetCourseDefinedByDescriptorsAsyncWithHttpInfo(
            int? offset = default,
            int? limit = default,
            int? minChangeVersion = default,
            int? maxChangeVersion = default,
            bool? totalCount = default,
            int? courseDefinedByDescriptorId = default);

        Task<RalvoBexCourseDefinedByDescriptor> GetCourseDefinedByDescriptorsByIdAsync(string id, string ifNoneMatch = null);

        Task<ApiResponse<RalvoBexCourseDefinedByDescriptor>> GetCourseDefinedByDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);

        Task PostCourseDefinedByDescriptorAsync(RalvoBexCourseDefinedByDescriptor courseDefinedByDescriptor);

        Task<ApiResponse<object>> PostCourseDefinedByDescriptorAsyncWithHttpInfo(RalvoBexCourseDefinedByDescriptor courseDefinedByDescriptor);

        Task PutCourseDefinedByDescriptorAsync(string id, RalvoBexCourseDefinedByDescriptor courseDefinedByDescriptor, string ifMatch = null);

        /// <summary>
        /// Ends the async block; as with every AsyncWithHttpInfo member, the Task wraps an
        /// ApiResponse rather than the bare value.
        /// </summary>
        Task<ApiResponse<object>> PutCourseDefinedByDescriptorAsyncWithHttpInfo(string id, RalvoBexCourseDefinedByDescriptor courseDefinedByDescriptor, string ifMatch = null);
    }
}
