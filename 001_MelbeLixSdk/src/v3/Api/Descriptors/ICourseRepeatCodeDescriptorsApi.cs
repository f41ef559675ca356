/*
 * Declares the client contract for course repeat code descriptor records. It covers six
 * operations: delete by id, list deleted records, list records, fetch by id, create, and replace
 * by id. Each operation is offered synchronously and as a Task, and each of those with and without
 * an ApiResponse wrapper, giving 24 members. Every optional argument defaults to null, and the
 * interface itself holds no state.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Descriptors;

namespace MelbeLix.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Any implementation must also satisfy IApiAccessor, because this interface extends it.
    /// </summary>
    public interface ICourseRepeatCodeDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// The id is a string, and ifMatch may be left out. The void form reports nothing back, so
        /// use the WithHttpInfo form to see the response.
        /// </summary>
        void DeleteCourseRepeatCodeDescriptorById(string id, string ifMatch = null);
        ApiResponse<object> DeleteCourseRepeatCodeDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Accepts offset, limit and two change-version bounds, all optional. There is no
        /// totalCount or id filter, which separates this signature from the plain list call below.
        /// </summary>
        List<RalvoBexCourseRepeatCodeDescriptor> DeletesCourseRepeatCodeDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        ApiResponse<List<RalvoBexCourseRepeatCodeDescriptor>> DeletesCourseRepeatCodeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Adds totalCount and an int? courseRepeatCodeDescriptorId to the four arguments the
        /// deleted-records list takes. Omitting all six is allowed.
        /// </summary>
        List<RalvoBexCourseRepeatCodeDescriptor> GetCourseRepeatCodeDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? courseRepeatCodeDescriptorId = null);
        ApiResponse<List<RalvoBexCourseRepeatCodeDescriptor>> GetCourseRepeatCodeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? courseRepeatCodeDescriptorId = null);
        /// <summary>
        /// Fetches one record by its string id, with an optional ifNoneMatch defaulting to null.
        /// </summary>
        RalvoBexCourseRepeatCodeDescriptor GetCourseRepeatCodeDescriptorsById(string id, string ifNoneMatch = null);
        ApiResponse<RalvoBexCourseRepeatCodeDescriptor> GetCourseRepeatCodeDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null);
        /// <summary>
        /// Create takes only the model and has no id parameter. Its void result means response
        /// details come only through the WithHttpInfo form.
        /// </summary>
        void PostCourseRepeatCodeDescriptor(RalvoBexCourseRepeatCodeDescriptor courseRepeatCodeDescriptor);
        ApiResponse<object> PostCourseRepeatCodeDescriptorWithHttpInfo(RalvoBexCourseRepeatCodeDescriptor courseRepeatCodeDescriptor);
        /// <summary>
        /// Replace takes the id and the full model together, plus an optional ifMatch.
        /// </summary>
        void PutCourseRepeatCodeDescriptor(string id, RalvoBexCourseRepeatCodeDescriptor courseRepeatCodeDescriptor, string ifMatch = null);
        ApiResponse<object> PutCourseRepeatCodeDescriptorWithHttpInfo(string id, RalvoBexCourseRepeatCodeDescriptor courseRepeatCodeDescriptor, string ifMatch = null);
        /// <summary>
        /// The Task-returning members use the imported Task type and keep every sync parameter list
        /// unchanged, so moving a caller to async needs no argument changes.
        /// </summary>
        Task DeleteCourseRepeatCodeDescriptorByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<object>> DeleteCourseRepeatCodeDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<RalvoBexCourseRepeatCodeDescriptor>> DeletesCourseRepeatCodeDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        Task<ApiResponse<List<RalvoBexCourseRepeatCodeDescriptor>>> DeletesCourseRepeatCodeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        Task<List<RalvoBexCourseRepeatCodeDescriptor>> GetCourseRepeatCodeDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? courseRepeatCodeDescriptorId = null);
        Task<ApiResponse<List<RalvoBexCourseRepeatCodeDescriptor>>> GetCourseRepeatCodeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? courseRepeatCodeDescriptorId = null);
        Task<RalvoBexCourseRepeatCodeDescriptor> GetCourseRepeatCodeDescriptorsByIdAsync(string id, string ifNoneMatch = null);
        Task<ApiResponse<RalvoBexCourseRepeatCodeDescriptor>> GetCourseRepeatCodeDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
        Task PostCourseRepeatCodeDescriptorAsync(RalvoBexCourseRepeatCodeDescriptor courseRepeatCodeDescriptor);
        Task<ApiResponse<object>> PostCourseRepeatCodeDescriptorAsyncWithHttpInfo(RalvoBexCourseRepeatCodeDescriptor courseRepeatCodeDescriptor);
        Task PutCourseRepeatCodeDescriptorAsync(string id, RalvoBexCourseRepeatCodeDescriptor courseRepeatCodeDescriptor, string ifMatch = null);
        /// <summary>
        /// Closes the set with the async, wrapped form of replace.
        /// </summary>
        Task<ApiResponse<object>> PutCourseRepeatCodeDescriptorAsyncWithHttpInfo(string id, RalvoBexCourseRepeatCodeDescriptor courseRepeatCodeDescriptor, string ifMatch = null);
    }
}
