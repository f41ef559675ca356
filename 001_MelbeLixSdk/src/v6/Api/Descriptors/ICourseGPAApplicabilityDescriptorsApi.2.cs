/*
 * Declares the client contract for one descriptor resource. It has seven operations: delete by id,
 * list deletions, list records, get one by id, list key changes, create, and replace. Each
 * operation comes in four forms, so there are twenty-eight members. The plain synchronous form
 * returns the payload or nothing, and its WithHttpInfo twin returns the same result wrapped in
 * ApiResponse. The async pair mirrors both as Task and Task<ApiResponse<...>>. Every optional
 * argument is nullable and defaults to null, so a caller may name only the ones it needs.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Descriptors;

namespace MelbeLix.Sdk.v6.Api.Descriptors
{
    /// <summary>
    /// Implementers must also satisfy IApiAccessor. The four forms of each operation share one
    /// parameter list, so a signature edit to one form should be repeated in its three siblings to
    /// keep them interchangeable.
    /// </summary>
    public interface ICourseGPAApplicabilityDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Takes the record's string id and an optional ifMatch string. Because it returns void,
        /// the caller gets nothing back, so use the WithHttpInfo form when the response wrapper is
        /// needed.
        /// </summary>
        void DeleteCourseGPAApplicabilityDescriptorById(string id, string ifMatch = null);

        /// <summary>
        /// Takes the same arguments as the plain delete but returns ApiResponse&lt;Object&gt;,
        /// which is the only way in the synchronous pair to get a result back.
        /// </summary>
        ApiResponse<Object> DeleteCourseGPAApplicabilityDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Returns TrackedChanges...Delete items. Offset and limit are int?, the two change-version
        /// bounds are long?, totalCount is bool? and snapshotIdentifier is a string; all six
        /// default to null.
        /// </summary>
        List<TrackedChangesRalvoBexCourseGPAApplicabilityDescriptorDelete> DeletesCourseGPAApplicabilityDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexCourseGPAApplicabilityDescriptorDelete>> DeletesCourseGPAApplicabilityDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Differs from the deletion and key-change lists by one extra int?
        /// courseGPAApplicabilityDescriptorId placed before snapshotIdentifier. A string passed as
        /// the sixth positional argument therefore fails to compile here, so naming the arguments
        /// is the sturdier habit.
        /// </summary>
        List<RalvoBexCourseGPAApplicabilityDescriptor> GetCourseGPAApplicabilityDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? courseGPAApplicabilityDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexCourseGPAApplicabilityDescriptor>> GetCourseGPAApplicabilityDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? courseGPAApplicabilityDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// The key here is a string id, while the list filter above is an int?, so the two
        /// identifiers are not interchangeable in these signatures.
        /// </summary>
        RalvoBexCourseGPAApplicabilityDescriptor GetCourseGPAApplicabilityDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexCourseGPAApplicabilityDescriptor> GetCourseGPAApplicabilityDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes the same six nullable arguments as the deletion list, in the same order, so one
        /// set of offset, limit and version values can drive both calls.
        /// </summary>
        List<TrackedChangesRalvoBexCourseGPAApplicabilityDescriptorKeyChange> KeyChangesCourseGPAApplicabilityDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexCourseGPAApplicabilityDescriptorKeyChange>> KeyChangesCourseGPAApplicabilityDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes only the model: unlike Put, there is no id and no ifMatch argument.
        /// </summary>
        void PostCourseGPAApplicabilityDescriptor(RalvoBexCourseGPAApplicabilityDescriptor courseGPAApplicabilityDescriptor);

        ApiResponse<Object> PostCourseGPAApplicabilityDescriptorWithHttpInfo(RalvoBexCourseGPAApplicabilityDescriptor courseGPAApplicabilityDescriptor);
        /// <summary>
        /// Takes the string id first, the model second and an optional ifMatch last; that order is
        /// kept in all four Put forms.
        /// </summary>
        void PutCourseGPAApplicabilityDescriptor(string id, RalvoBexCourseGPAApplicabilityDescriptor courseGPAApplicabilityDescriptor, string ifMatch = null);

        ApiResponse<Object> PutCourseGPAApplicabilityDescriptorWithHttpInfo(string id, RalvoBexCourseGPAApplicabilityDescriptor courseGPAApplicabilityDescriptor, string ifMatch = null);
        /// <summary>
        /// The async members start here. Each one returns Task, or Task&lt;T&gt; where T is the
        /// matching synchronous return type, and takes identical arguments, so awaiting it yields
        /// what the synchronous call returns.
        /// </summary>
        Task DeleteCourseGPAApplicabilityDescriptorByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteCourseGPAApplicabilityDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<TrackedChangesRalvoBexCourseGPAApplicabilityDescriptorDelete>> DeletesCourseGPAApplicabilityDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexCourseGPAApplicabilityDescriptorDelete>>> DeletesCourseGPAApplicabilityDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Keeps the extra int? filter in sixth position, just like its synchronous counterpart.
        /// </summary>
        Task<List<RalvoBexCourseGPAApplicabilityDescriptor>> GetCourseGPAApplicabilityDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? courseGPAApplicabilityDescriptorId = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexCourseGPAApplicabilityDescriptor>>> GetCourseGPAApplicabilityDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? courseGPAApplicabilityDescriptorId = null, string snapshotIdentifier = null);
        Task<RalvoBexCourseGPAApplicabilityDescriptor> GetCourseGPAApplicabilityDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexCourseGPAApplicabilityDescriptor>> GetCourseGPAApplicabilityDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<List<TrackedChangesRalvoBexCourseGPAApplicabilityDescriptorKeyChange>> KeyChangesCourseGPAApplicabilityDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexCourseGPAApplicabilityDescriptorKeyChange>>> KeyChangesCourseGPAApplicabilityDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task PostCourseGPAApplicabilityDescriptorAsync(RalvoBexCourseGPAApplicabilityDescriptor courseGPAApplicabilityDescriptor);

        Task<ApiResponse<Object>> PostCourseGPAApplicabilityDescriptorAsyncWithHttpInfo(RalvoBexCourseGPAApplicabilityDescriptor courseGPAApplicabilityDescriptor);
        Task PutCourseGPAApplicabilityDescriptorAsync(string id, RalvoBexCourseGPAApplicabilityDescriptor courseGPAApplicabilityDescriptor, string ifMatch = null);

        Task<ApiResponse<Object>> PutCourseGPAApplicabilityDescriptorAsyncWithHttpInfo(string id, RalvoBexCourseGPAApplicabilityDescriptor courseGPAApplicabilityDescriptor, string ifMatch = null);
    }
}
