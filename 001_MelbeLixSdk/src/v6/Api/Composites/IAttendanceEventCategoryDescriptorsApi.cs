/*
 * Declares the contract for reading, tracking and writing attendance event category descriptor
 * resources. Every operation comes in four forms: a blocking call that returns the model or
 * nothing, a blocking WithHttpInfo call that returns the same payload wrapped in ApiResponse, and
 * Task-returning twins of both. The list, delete-tracking and key-change queries share the offset
 * and limit paging arguments and a pair of long change-version bounds. Single-record operations
 * are keyed on a string id, and all optional arguments are nullable with a default of null, so a
 * caller can name only the ones it needs.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// Implementers must also satisfy IApiAccessor. Adding a member here obliges every implementing
    /// class to add it, and each operation below is declared as four matching members with
    /// identical parameter lists.
    /// </summary>
    public interface IAttendanceEventCategoryDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Returns void, so the ApiResponse wrapper is reachable only through the WithHttpInfo
        /// variant; ifMatch may be omitted.
        /// </summary>
        void DeleteAttendanceEventCategoryDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// The payload is typed only as Object, so a caller gets nothing typed beyond the
        /// ApiResponse itself.
        /// </summary>
        ApiResponse<Object> DeleteAttendanceEventCategoryDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Returns TrackedChanges delete records rather than descriptors; the change-version bounds
        /// are long, while offset and limit are int.
        /// </summary>
        List<TrackedChangesRalvoBexAttendanceEventCategoryDescriptorDelete> DeletesAttendanceEventCategoryDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexAttendanceEventCategoryDescriptorDelete>> DeletesAttendanceEventCategoryDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The only filter beyond the shared set is attendanceEventCategoryDescriptorId, an int?,
        /// whereas the by-id lookup takes a string id, so one cannot be passed for the other.
        /// </summary>
        List<RalvoBexAttendanceEventCategoryDescriptor> GetAttendanceEventCategoryDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? attendanceEventCategoryDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexAttendanceEventCategoryDescriptor>> GetAttendanceEventCategoryDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? attendanceEventCategoryDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns a single model instead of a list; snapshotIdentifier is accepted here and by
        /// every query in this interface, but not by Post or Put.
        /// </summary>
        RalvoBexAttendanceEventCategoryDescriptor GetAttendanceEventCategoryDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexAttendanceEventCategoryDescriptor> GetAttendanceEventCategoryDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes exactly the same parameters as the Deletes query and differs only in yielding
        /// KeyChange records, so code that pages through both can reuse one set of argument values.
        /// </summary>
        List<TrackedChangesRalvoBexAttendanceEventCategoryDescriptorKeyChange> KeyChangesAttendanceEventCategoryDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexAttendanceEventCategoryDescriptorKeyChange>> KeyChangesAttendanceEventCategoryDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Post and Put take the same model type; Put adds the target string id and an optional
        /// ifMatch, while Post has no id and no optional parameters.
        /// </summary>
        void PostAttendanceEventCategoryDescriptor(RalvoBexAttendanceEventCategoryDescriptor attendanceEventCategoryDescriptor);
        ApiResponse<Object> PostAttendanceEventCategoryDescriptorWithHttpInfo(RalvoBexAttendanceEventCategoryDescriptor attendanceEventCategoryDescriptor);
        void PutAttendanceEventCategoryDescriptor(string id, RalvoBexAttendanceEventCategoryDescriptor attendanceEventCategoryDescriptor, string ifMatch = null);
        ApiResponse<Object> PutAttendanceEventCategoryDescriptorWithHttpInfo(string id, RalvoBexAttendanceEventCategoryDescriptor attendanceEventCategoryDescriptor, string ifMatch = null);
        /// <summary>
        /// From here on each member is the Task-returning twin of a blocking member above. In C#,
        /// default values declared on an interface apply to calls made through an interface
        /// reference, whatever the implementing class declares, so defaults here and above must
        /// change together.
        /// </summary>
        Task DeleteAttendanceEventCategoryDescriptorByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteAttendanceEventCategoryDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<TrackedChangesRalvoBexAttendanceEventCategoryDescriptorDelete>> DeletesAttendanceEventCategoryDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexAttendanceEventCategoryDescriptorDelete>>> DeletesAttendanceEventCategoryDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<List<RalvoBexAttendanceEventCategoryDescriptor>> GetAttendanceEventCategoryDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? attendanceEventCategoryDescriptorId = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexAttendanceEventCategoryDescriptor>>> GetAttendanceEventCategoryDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? attendanceEventCategoryDescriptorId = null, string snapshotIdentifier = null);
        Task<RalvoBexAttendanceEventCategoryDescriptor> GetAttendanceEventCategoryDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexAttendanceEventCategoryDescriptor>> GetAttendanceEventCategoryDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<List<TrackedChangesRalvoBexAttendanceEventCategoryDescriptorKeyChange>> KeyChangesAttendanceEventCategoryDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexAttendanceEventCategoryDescriptorKeyChange>>> KeyChangesAttendanceEventCategoryDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task PostAttendanceEventCategoryDescriptorAsync(RalvoBexAttendanceEventCategoryDescriptor attendanceEventCategoryDescriptor);
        Task<ApiResponse<Object>> PostAttendanceEventCategoryDescriptorAsyncWithHttpInfo(RalvoBexAttendanceEventCategoryDescriptor attendanceEventCategoryDescriptor);
        Task PutAttendanceEventCategoryDescriptorAsync(string id, RalvoBexAttendanceEventCategoryDescriptor attendanceEventCategoryDescriptor, string ifMatch = null);
        Task<ApiResponse<Object>> PutAttendanceEventCategoryDescriptorAsyncWithHttpInfo(string id, RalvoBexAttendanceEventCategoryDescriptor attendanceEventCategoryDescriptor, string ifMatch = null);
    }
}
