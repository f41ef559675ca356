/*
 * Declares the client contract for one descriptor resource as seven operations, each offered in
 * four forms: synchronous or Task-returning, and returning either the payload alone or an
 * ApiResponse wrapper. All four forms of an operation share one parameter list. The collection
 * read and the two tracked-change feeds take the same optional paging, change-version and snapshot
 * arguments, while single-item calls take a string id. The interface itself imposes no call order
 * and holds no state.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Descriptors;

namespace MelbeLix.Sdk.v6.Api.Descriptors
{
    /// <summary>
    /// Extends IApiAccessor, so an implementation must satisfy that interface's members as well as
    /// the 28 methods declared here.
    /// </summary>
    public interface IClassroomPositionDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Removal takes the id as a string, unlike the nullable int filter on the list query;
        /// ifMatch is optional and defaults to null, and the void return hands the caller no data.
        /// </summary>
        void DeleteClassroomPositionDescriptorById(string id, string ifMatch = null);
        ApiResponse<object> DeleteClassroomPositionDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Returns deletion records as TrackedChanges...Delete items rather than descriptors; all
        /// six arguments are optional, so a call passing only limit: 25 leaves offset, both
        /// change-version bounds, totalCount and snapshotIdentifier null.
        /// </summary>
        List<TrackedChangesRalvoBexClassroomPositionDescriptorDelete> DeletesClassroomPositionDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexClassroomPositionDescriptorDelete>> DeletesClassroomPositionDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The only list query with an extra filter, classroomPositionDescriptorId, which sits
        /// before snapshotIdentifier; positional callers must account for it, since the
        /// tracked-change methods put snapshotIdentifier sixth instead of seventh.
        /// </summary>
        List<RalvoBexClassroomPositionDescriptor> GetClassroomPositionDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? classroomPositionDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexClassroomPositionDescriptor>> GetClassroomPositionDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? classroomPositionDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// The single-item read pairs the id with ifNoneMatch rather than ifMatch, and it is the
        /// only by-id method here that also accepts snapshotIdentifier.
        /// </summary>
        RalvoBexClassroomPositionDescriptor GetClassroomPositionDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexClassroomPositionDescriptor> GetClassroomPositionDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Key-change feed with the same six optional parameters as the deletes feed, returning
        /// ...KeyChange records instead.
        /// </summary>
        List<TrackedChangesRalvoBexClassroomPositionDescriptorKeyChange> KeyChangesClassroomPositionDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexClassroomPositionDescriptorKeyChange>> KeyChangesClassroomPositionDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Creation takes just the descriptor body, with no id and no ifMatch, in contrast to Put.
        /// </summary>
        void PostClassroomPositionDescriptor(RalvoBexClassroomPositionDescriptor classroomPositionDescriptor);
        ApiResponse<object> PostClassroomPositionDescriptorWithHttpInfo(RalvoBexClassroomPositionDescriptor classroomPositionDescriptor);
        /// <summary>
        /// Update supplies both the string id and the full descriptor plus an optional ifMatch,
        /// following the delete-by-id parameter order with the body inserted second.
        /// </summary>
        void PutClassroomPositionDescriptor(string id, RalvoBexClassroomPositionDescriptor classroomPositionDescriptor, string ifMatch = null);
        ApiResponse<object> PutClassroomPositionDescriptorWithHttpInfo(string id, RalvoBexClassroomPositionDescriptor classroomPositionDescriptor, string ifMatch = null);
        /// <summary>
        /// From here on, each synchronous method above has a Task-returning counterpart with an
        /// identical parameter list; the wrapped forms end in AsyncWithHttpInfo, not
        /// WithHttpInfoAsync.
        /// </summary>
        Task DeleteClassroomPositionDescriptorByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<object>> DeleteClassroomPositionDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<TrackedChangesRalvoBexClassroomPositionDescriptorDelete>> DeletesClassroomPositionDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexClassroomPositionDescriptorDelete>>> DeletesClassroomPositionDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<List<RalvoBexClassroomPositionDescriptor>> GetClassroomPositionDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? classroomPositionDescriptorId = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexClassroomPositionDescriptor>>> GetClassroomPositionDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? classroomPositionDescriptorId = null, string snapshotIdentifier = null);
        Task<RalvoBexClassroomPositionDescriptor> GetClassroomPositionDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexClassroomPositionDescriptor>> GetClassroomPositionDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<List<TrackedChangesRalvoBexClassroomPositionDescriptorKeyChange>> KeyChangesClassroomPositionDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexClassroomPositionDescriptorKeyChange>>> KeyChangesClassroomPositionDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task PostClassroomPositionDescriptorAsync(RalvoBexClassroomPositionDescriptor classroomPositionDescriptor);
        Task<ApiResponse<object>> PostClassroomPositionDescriptorAsyncWithHttpInfo(RalvoBexClassroomPositionDescriptor classroomPositionDescriptor);
        Task PutClassroomPositionDescriptorAsync(string id, RalvoBexClassroomPositionDescriptor classroomPositionDescriptor, string ifMatch = null);
        Task<ApiResponse<object>> PutClassroomPositionDescriptorAsyncWithHttpInfo(string id, RalvoBexClassroomPositionDescriptor classroomPositionDescriptor, string ifMatch = null);
    }
}
