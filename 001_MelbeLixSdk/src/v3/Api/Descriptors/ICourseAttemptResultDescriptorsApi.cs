/*
 * Declares the client contract for course attempt result descriptors as six operations, each
 * offered four ways: a plain method, a WithHttpInfo variant that returns an ApiResponse wrapper,
 * and Async forms of both that return Task. The operations are delete by string id, a Deletes
 * listing, a filtered Get listing, get by string id, Post of a body, and Put of a body at an id.
 * The twelve synchronous members come first, and the twelve asynchronous ones repeat them in the
 * same order with the same parameters, so a signature change must be carried to all four siblings
 * and to every implementer.
 */
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Descriptors;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace MelbeLix.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Extends IApiAccessor, so an implementer must provide that interface's members as well as the
    /// twenty-four declared here.
    /// </summary>
    public interface ICourseAttemptResultDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// ifMatch is optional and is null when omitted; the id here is a string, while the listing
        /// filter for a descriptor id is an int?.
        /// </summary>
        void DeleteCourseAttemptResultDescriptorById(string id, string ifMatch = null);

        /// <summary>
        /// Uses ApiResponse&lt;object&gt; because the plain delete returns void and has no typed
        /// value to wrap.
        /// </summary>
        ApiResponse<object> DeleteCourseAttemptResultDescriptorByIdWithHttpInfo(string id, string ifMatch = null);

        /// <summary>
        /// Returns a descriptor list rather than void; all four filters are int? defaulting to
        /// null, so leaving one out is different from passing 0.
        /// </summary>
        List<RalvoBexCourseAttemptResultDescriptor> DeletesCourseAttemptResultDescriptors(
            int? offset = default,
            int? limit = default,
            int? minChangeVersion = default,
            int? maxChangeVersion = default);

        ApiResponse<List<RalvoBexCourseAttemptResultDescriptor>> DeletesCourseAttemptResultDescriptorsWithHttpInfo(
            int? offset = default,
            int? limit = default,
            int? minChangeVersion = default,
            int? maxChangeVersion = default);

        /// <summary>
        /// Takes the same first four parameters, in the same order, as the Deletes listing, then
        /// adds totalCount and an id filter; new parameters belong at the end so positional calls
        /// keep their meaning.
        /// </summary>
        List<RalvoBexCourseAttemptResultDescriptor> GetCourseAttemptResultDescriptors(
            int? offset = default,
            int? limit = default,
            int? minChangeVersion = default,
            int? maxChangeVersion = default,
            bool? totalCount = default,
            int? courseAttemptResultDescriptorId = default);

        ApiResponse<List<RalvoBexCourseAttemptResultDescriptor>> GetCourseAttemptResultDescriptorsWithHttpInfo(
            int? offset = default,
            int? limit = default,
            int? minChangeVersion = default,
            int? maxChangeVersion = default,
            bool? totalCount = default,
            int? courseAttemptResultDescriptorId = default);

        /// <summary>
        /// Takes ifNoneMatch, whereas the delete and Put methods take ifMatch.
        /// </summary>
        RalvoBexCourseAttemptResultDescriptor GetCourseAttemptResultDescriptorsById(string id, string ifNoneMatch = null);

        ApiResponse<RalvoBexCourseAttemptResultDescriptor> GetCourseAttemptResultDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null);

        /// <summary>
        /// Takes only the body, with no id and no ifMatch, unlike Put.
        /// </summary>
        void PostCourseAttemptResultDescriptor(RalvoBexCourseAttemptResultDescriptor courseAttemptResultDescriptor);

        ApiResponse<object> PostCourseAttemptResultDescriptorWithHttpInfo(RalvoBexCourseAttemptResultDescriptor courseAttemptResultDescriptor);

        void PutCourseAttemptResultDescriptor(string id, RalvoBexCourseAttemptResultDescriptor courseAttemptResultDescriptor, string ifMatch = null);

        ApiResponse<object> PutCourseAttemptResultDescriptorWithHttpInfo(string id, RalvoBexCourseAttemptResultDescriptor courseAttemptResultDescriptor, string ifMatch = null);

        /// <summary>
        /// The async methods mirror the synchronous ones above one for one; none of them takes a
        /// cancellation token.
        /// </summary>
        Task DeleteCourseAttemptResultDescriptorByIdAsync(string id, string ifMatch = null);

        Task<ApiResponse<object>> DeleteCourseAttemptResultDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);

        Task<List<RalvoBexCourseAttemptResultDescriptor>> DeletesCourseAttemptResultDescriptorsAsync(
            int? offset = default,
            int? limit = default,
            int? minChangeVersion = default,
            int? maxChangeVersion = default);

        Task<ApiResponse<List<RalvoBexCourseAttemptResultDescriptor>>> DeletesCourseAttemptResultDescriptorsAsyncWithHttpInfo(
            int? offset = default,
            int? limit = default,
            int? minChangeVersion = default,
            int? maxChangeVersion = default);

        Task<List<RalvoBexCourseAttemptResultDescriptor>> GetCourseAttemptResultDescriptorsAsync(
            int? offset = default,
            int? limit = default,
            int? minChangeVersion = default,
            int? maxChangeVersion = default,
            bool? totalCount = default,
            int? courseAttemptResultDescriptorId = default);

        Task<ApiResponse<List<RalvoBexCourseAttemptResultDescriptor>>> GetCourseAttemptResultDescriptorsAsyncWithHttpInfo(
            int? offset = default,
            int? limit = default,
            int? minChangeVersion = default,
            int? maxChangeVersion = default,
            bool? totalCount = default,
            int? courseAttemptResultDescriptorId = default);

        Task<RalvoBexCourseAttemptResultDescriptor> GetCourseAttemptResultDescriptorsByIdAsync(string id, string ifNoneMatch = null);

        Task<ApiResponse<RalvoBexCourseAttemptResultDescriptor>> GetCourseAttemptResultDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);

        Task PostCourseAttemptResultDescriptorAsync(RalvoBexCourseAttemptResultDescriptor courseAttemptResultDescriptor);

        Task<ApiResponse<object>> PostCourseAttemptResultDescriptorAsyncWithHttpInfo(RalvoBexCourseAttemptResultDescriptor courseAttemptResultDescriptor);

        Task PutCourseAttemptResultDescriptorAsync(string id, RalvoBexCourseAttemptResultDescriptor courseAttemptResultDescriptor, string ifMatch = null);

        /// <summary>
        /// Async wrapped members are named with Async before WithHttpInfo, as this one is.
        /// </summary>
        Task<ApiResponse<object>> PutCourseAttemptResultDescriptorAsyncWithHttpInfo(string id, RalvoBexCourseAttemptResultDescriptor courseAttemptResultDescriptor, string ifMatch = null);
    }
}
