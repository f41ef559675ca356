/*
 * Describes the client surface for course identification system descriptors: delete by string id,
 * a Deletes listing with four optional int? filters, a Get listing that adds totalCount and a
 * numeric id filter, get by string id, Post and Put. Each operation appears as a plain method, a
 * WithHttpInfo method returning ApiResponse, and the two Async equivalents returning Task, so the
 * interface declares twenty-four members. Within each group of four, signatures differ only in
 * return type and name, and optional arguments default to null.
 */
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Descriptors;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace MelbeLix.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Inherits IApiAccessor, so any class implementing this interface also implements that one.
    /// </summary>
    public interface ICourseIdentificationSystemDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// The only required input is the string id; ifMatch defaults to null.
        /// </summary>
        void DeleteCourseIdentificationSystemDescriptorById(string id, string ifMatch = null);

        ApiResponse<object> DeleteCourseIdentificationSystemDescriptorByIdWithHttpInfo(string id, string ifMatch = null);

        /// <summary>
        /// Returns List&lt;RalvoBexCourseIdentificationSystemDescriptor&gt; from four optional int?
        /// filters that default to null, so a bare call passes none of them.
        /// </summary>
        List<RalvoBexCourseIdentificationSystemDescriptor> DeletesCourseIdentificationSystemDescriptors(
            int? offset = default,
            int? limit = default,
            int? minChangeVersion = default,
            int? maxChangeVersion = default);

        /// <summary>
        /// Wrapped form of the Deletes listing: same parameters, with the list returned inside
        /// ApiResponse.
        /// </summary>
        ApiResponse<List<RalvoBexCourseIdentificationSystemDescriptor>> DeletesCourseIdentificationSystemDescriptorsWithHttpInfo(
            int? offset = default,
            int? limit = default,
            int? minChangeVersion = default,
            int? maxChangeVersion = default);

        /// <summary>
        /// Parameter order is offset, limit, minChangeVersion, maxChangeVersion, totalCount, then
        /// the int? id; positional callers depend on that order, so insert nothing before existing
        /// parameters.
        /// </summary>
        List<RalvoBexCourseIdentificationSystemDescriptor> GetCourseIdentificationSystemDescriptors(
            int? offset = default,
            int? limit = default,
            int? minChangeVersion = default,
            int? maxChangeVersion = default,
            bool? totalCount = default,
            int? courseIdentificationSystemDescriptorId = default);

        ApiResponse<List<RalvoBexCourseIdentificationSystemDescriptor>> GetCourseIdentificationSystemDescriptorsWithHttpInfo(
            int? offset = default,
            int? limit = default,
            int? minChangeVersion = default,
            int? maxChangeVersion = default,
            bool? totalCount = default,
            int? courseIdentificationSystemDescriptorId = default);

        /// <summary>
        /// Looks up by string id with an optional ifNoneMatch, whereas delete and Put carry
        /// ifMatch.
        /// </summary>
        RalvoBexCourseIdentificationSystemDescriptor GetCourseIdentificationSystemDescriptorsById(string id, string ifNoneMatch = null);

        ApiResponse<RalvoBexCourseIdentificationSystemDescriptor> GetCourseIdentificationSystemDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null);

        void PostCourseIdentificationSystemDescriptor(RalvoBexCourseIdentificationSystemDescriptor courseIdentificationSystemDescriptor);

        ApiResponse<object> PostCourseIdentificationSystemDescriptorWithHttpInfo(RalvoBexCourseIdentificationSystemDescriptor courseIdentificationSystemDescriptor);

        /// <summary>
        /// Requires the id and the body together; ifMatch comes last and may be omitted.
        /// </summary>
        void PutCourseIdentificationSystemDescriptor(string id, RalvoBexCourseIdentificationSystemDescriptor courseIdentificationSystemDescriptor, string ifMatch = null);

        ApiResponse<object> PutCourseIdentificationSystemDescriptorWithHttpInfo(string id, RalvoBexCourseIdentificationSystemDescriptor courseIdentificationSystemDescriptor, string ifMatch = null);

        /// <summary>
        /// Async delete returns a bare Task, matching the void synchronous delete.
        /// </summary>
        Task DeleteCourseIdentificationSystemDescriptorByIdAsync(string id, string ifMatch = null);

        Task<ApiResponse<object>> DeleteCourseIdentificationSystemDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);

        Task<List<RalvoBexCourseIdentificationSystemDescriptor>> DeletesCourseIdentificationSystemDescriptorsAsync(
            int? offset = default,
            int? limit = default,
            int? minChangeVersion = default,
            int? maxChangeVersion = default);

        Task<ApiResponse<List<RalvoBexCourseIdentificationSystemDescriptor>>> DeletesCourseIdentificationSystemDescriptorsAsyncWithHttpInfo(
            int? offset = default,
            int? limit = default,
            int? minChangeVersion = default,
            int? maxChangeVersion = default);

        /// <summary>
        /// totalCount is bool? and null by default, so omitting it is not the same as passing
        /// false.
        /// </summary>
        Task<List<RalvoBexCourseIdentificationSystemDescriptor>> GetCourseIdentificationSystemDescriptorsAsync(
            int? offset = default,
            int? limit = default,
            int? minChangeVersion = default,
            int? maxChangeVersion = default,
            bool? totalCount = default,
            int? courseIdentificationSystemDescriptorId = default);

        Task<ApiResponse<List<RalvoBexCourseIdentificationSystemDescriptor>>> GetCourseIdentificationSystemDescriptorsAsyncWithHttpInfo(
            int? offset = default,
            int? limit = default,
            int? minChangeVersion = default,
            int? maxChangeVersion = default,
            bool? totalCount = default,
            int? courseIdentificationSystemDescriptorId = default);

        Task<RalvoBexCourseIdentificationSystemDescriptor> GetCourseIdentificationSystemDescriptorsByIdAsync(string id, string ifNoneMatch = null);

        Task<ApiResponse<RalvoBexCourseIdentificationSystemDescriptor>> GetCourseIdentificationSystemDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);

        /// <summary>
        /// Async Post: the body is the only parameter, and the Task carries no result.
        /// </summary>
        Task PostCourseIdentificationSystemDescriptorAsync(RalvoBexCourseIdentificationSystemDescriptor courseIdentificationSystemDescriptor);

        Task<ApiResponse<object>> PostCourseIdentificationSystemDescriptorAsyncWithHttpInfo(RalvoBexCourseIdentificationSystemDescriptor courseIdentificationSystemDescriptor);

        Task PutCourseIdentificationSystemDescriptorAsync(string id, RalvoBexCourseIdentificationSystemDescriptor courseIdentificationSystemDescriptor, string ifMatch = null);

        /// <summary>
        /// Last async member; like the synchronous wrapped Put, it produces
        /// ApiResponse&lt;object&gt;, here inside a Task.
        /// </summary>
        Task<ApiResponse<object>> PutCourseIdentificationSystemDescriptorAsyncWithHttpInfo(string id, RalvoBexCourseIdentificationSystemDescriptor courseIdentificationSystemDescriptor, string ifMatch = null);
    }
}
