/*
 * Declares the client contract for a second descriptor resource, matching
 * ICourseGPAApplicabilityDescriptorsApi member for member with only the model and tracked-change
 * types swapped. Its seven operations (delete by id, list deletions, list, get by id, list key
 * changes, create, replace) each have a plain and a WithHttpInfo form, both synchronous and async,
 * for twenty-eight members. The plain forms give the payload or nothing, and the WithHttpInfo
 * forms wrap the same type in ApiResponse. Every optional argument is nullable with a null
 * default, so callers can pass any subset by name.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Descriptors;

namespace MelbeLix.Sdk.v6.Api.Descriptors
{
    /// <summary>
    /// Any implementer must also meet IApiAccessor. Because each operation's four forms share one
    /// argument list, editing one signature means editing its three siblings too, or callers
    /// switching between sync and async would break.
    /// </summary>
    public interface ICourseIdentificationSystemDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Takes a string id and an optional ifMatch string, returning void, so no response data
        /// reaches the caller.
        /// </summary>
        void DeleteCourseIdentificationSystemDescriptorById(string id, string ifMatch = null);

        /// <summary>
        /// Takes the same inputs as the plain delete but yields ApiResponse&lt;Object&gt; in place
        /// of void.
        /// </summary>
        ApiResponse<Object> DeleteCourseIdentificationSystemDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Returns TrackedChanges...Delete items. All six arguments are nullable: offset and limit
        /// as int?, the min and max change versions as long?, totalCount as bool? and
        /// snapshotIdentifier as string.
        /// </summary>
        List<TrackedChangesRalvoBexCourseIdentificationSystemDescriptorDelete> DeletesCourseIdentificationSystemDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexCourseIdentificationSystemDescriptorDelete>> DeletesCourseIdentificationSystemDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Adds an int? courseIdentificationSystemDescriptorId in sixth position, ahead of
        /// snapshotIdentifier. A call such as GetCourseIdentificationSystemDescriptors(0, 25, null,
        /// null, null, "s") does not compile, because "s" lands on the int? parameter.
        /// </summary>
        List<RalvoBexCourseIdentificationSystemDescriptor> GetCourseIdentificationSystemDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? courseIdentificationSystemDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexCourseIdentificationSystemDescriptor>> GetCourseIdentificationSystemDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? courseIdentificationSystemDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Uses a string id for the single-record lookup, unlike the int? filter on the list call,
        /// with optional ifNoneMatch and snapshotIdentifier strings.
        /// </summary>
        RalvoBexCourseIdentificationSystemDescriptor GetCourseIdentificationSystemDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexCourseIdentificationSystemDescriptor> GetCourseIdentificationSystemDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns KeyChange items and shares the deletion list's exact argument list, so both can
        /// be paged with the same values.
        /// </summary>
        List<TrackedChangesRalvoBexCourseIdentificationSystemDescriptorKeyChange> KeyChangesCourseIdentificationSystemDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexCourseIdentificationSystemDescriptorKeyChange>> KeyChangesCourseIdentificationSystemDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Needs only the model, since creation takes no id or ifMatch.
        /// </summary>
        void PostCourseIdentificationSystemDescriptor(RalvoBexCourseIdentificationSystemDescriptor courseIdentificationSystemDescriptor);

        ApiResponse<Object> PostCourseIdentificationSystemDescriptorWithHttpInfo(RalvoBexCourseIdentificationSystemDescriptor courseIdentificationSystemDescriptor);
        /// <summary>
        /// Puts the string id before the model and ifMatch after it; the async forms keep that
        /// order.
        /// </summary>
        void PutCourseIdentificationSystemDescriptor(string id, RalvoBexCourseIdentificationSystemDescriptor courseIdentificationSystemDescriptor, string ifMatch = null);

        ApiResponse<Object> PutCourseIdentificationSystemDescriptorWithHttpInfo(string id, RalvoBexCourseIdentificationSystemDescriptor courseIdentificationSystemDescriptor, string ifMatch = null);
        /// <summary>
        /// Starts the async half. Each member returns Task or Task&lt;T&gt;, where T matches its
        /// synchronous twin's return type, with identical arguments.
        /// </summary>
        Task DeleteCourseIdentificationSystemDescriptorByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteCourseIdentificationSystemDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<TrackedChangesRalvoBexCourseIdentificationSystemDescriptorDelete>> DeletesCourseIdentificationSystemDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexCourseIdentificationSystemDescriptorDelete>>> DeletesCourseIdentificationSystemDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Keeps the same sixth-position int? filter as the synchronous list call.
        /// </summary>
        Task<List<RalvoBexCourseIdentificationSystemDescriptor>> GetCourseIdentificationSystemDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? courseIdentificationSystemDescriptorId = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexCourseIdentificationSystemDescriptor>>> GetCourseIdentificationSystemDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? courseIdentificationSystemDescriptorId = null, string snapshotIdentifier = null);
        Task<RalvoBexCourseIdentificationSystemDescriptor> GetCourseIdentificationSystemDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexCourseIdentificationSystemDescriptor>> GetCourseIdentificationSystemDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<List<TrackedChangesRalvoBexCourseIdentificationSystemDescriptorKeyChange>> KeyChangesCourseIdentificationSystemDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexCourseIdentificationSystemDescriptorKeyChange>>> KeyChangesCourseIdentificationSystemDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// As with the synchronous create, it takes the model alone.
        /// </summary>
        Task PostCourseIdentificationSystemDescriptorAsync(RalvoBexCourseIdentificationSystemDescriptor courseIdentificationSystemDescriptor);

        Task<ApiResponse<Object>> PostCourseIdentificationSystemDescriptorAsyncWithHttpInfo(RalvoBexCourseIdentificationSystemDescriptor courseIdentificationSystemDescriptor);
        /// <summary>
        /// Returns a bare Task, so awaiting it gives completion only; use the WithHttpInfo form
        /// below to receive ApiResponse&lt;Object&gt;.
        /// </summary>
        Task PutCourseIdentificationSystemDescriptorAsync(string id, RalvoBexCourseIdentificationSystemDescriptor courseIdentificationSystemDescriptor, string ifMatch = null);

        Task<ApiResponse<Object>> PutCourseIdentificationSystemDescriptorAsyncWithHttpInfo(string id, RalvoBexCourseIdentificationSystemDescriptor courseIdentificationSystemDescriptor, string ifMatch = null);
    }
}
