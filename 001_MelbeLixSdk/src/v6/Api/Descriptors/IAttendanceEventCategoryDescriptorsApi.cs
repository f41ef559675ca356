/*
 * Declares seven operations on RalvoBexAttendanceEventCategoryDescriptor records: delete by id,
 * list deletions, list records, get by id, list key changes, create and replace. Each operation
 * appears four times: a plain method, a WithHttpInfo method that returns ApiResponse of the plain
 * result type, and async Task forms of both. Code written against this interface can be given any
 * implementing class. Any change to a signature here must be repeated in every implementation.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using MelbeLix.Sdk.Client;

using MelbeLix.Sdk.v6.Models.Descriptors;

namespace MelbeLix.Sdk.v6.Api.Descriptors
{
  /// <summary>
  /// Inheriting IApiAccessor means every implementing class must also satisfy that interface's
  /// members, so a class cannot implement these descriptor operations on their own.
  /// </summary>
  public interface IAttendanceEventCategoryDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Default values such as ifMatch = null come from the declaration the call is compiled
        /// against. A caller holding this interface type therefore gets null here, even if an
        /// implementing class declares a different default.
        /// </summary>
        void DeleteAttendanceEventCategoryDescriptorById (string id, string ifMatch = null);
        /// <summary>
        /// Where the plain form returns nothing, the WithHttpInfo form returns
        /// ApiResponse&lt;Object&gt;. Through this interface, that is the only way to get a result
        /// object back from a delete.
        /// </summary>
        ApiResponse<Object> DeleteAttendanceEventCategoryDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// All six arguments are nullable and default to null. A call such as
        /// DeletesAttendanceEventCategoryDescriptors(limit: 25, minChangeVersion: 100) therefore
        /// leaves offset, maxChangeVersion, totalCount and snapshotIdentifier unset.
        /// </summary>
        List<TrackedChangesRalvoBexAttendanceEventCategoryDescriptorDelete> DeletesAttendanceEventCategoryDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexAttendanceEventCategoryDescriptorDelete>> DeletesAttendanceEventCategoryDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Unlike the deletions and key-change lists, this list takes an extra int?
        /// attendanceEventCategoryDescriptorId placed before snapshotIdentifier, so its sixth
        /// positional argument is an int rather than a string. A positional call copied from
        /// DeletesAttendanceEventCategoryDescriptors fails to compile here, and named arguments
        /// avoid the mismatch.
        /// </summary>
        List<RalvoBexAttendanceEventCategoryDescriptor> GetAttendanceEventCategoryDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? attendanceEventCategoryDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexAttendanceEventCategoryDescriptor>> GetAttendanceEventCategoryDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? attendanceEventCategoryDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// The single-record lookup takes its id as a string, while the list filter above takes an
        /// int?. It also accepts ifNoneMatch rather than the ifMatch that delete and replace take.
        /// </summary>
        RalvoBexAttendanceEventCategoryDescriptor GetAttendanceEventCategoryDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexAttendanceEventCategoryDescriptor> GetAttendanceEventCategoryDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        List<TrackedChangesRalvoBexAttendanceEventCategoryDescriptorKeyChange> KeyChangesAttendanceEventCategoryDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexAttendanceEventCategoryDescriptorKeyChange>> KeyChangesAttendanceEventCategoryDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Creation takes only the record, with no id and no conditional argument. Replace, by
        /// contrast, needs both an id and the record.
        /// </summary>
        void PostAttendanceEventCategoryDescriptor (RalvoBexAttendanceEventCategoryDescriptor attendanceEventCategoryDescriptor);
        ApiResponse<Object> PostAttendanceEventCategoryDescriptorWithHttpInfo (RalvoBexAttendanceEventCategoryDescriptor attendanceEventCategoryDescriptor);
        void PutAttendanceEventCategoryDescriptor (string id, RalvoBexAttendanceEventCategoryDescriptor attendanceEventCategoryDescriptor, string ifMatch = null);
        ApiResponse<Object> PutAttendanceEventCategoryDescriptorWithHttpInfo (string id, RalvoBexAttendanceEventCategoryDescriptor attendanceEventCategoryDescriptor, string ifMatch = null);
        #region Asynchronous Operations
        /// <summary>
        /// The returned Task carries no value when awaited. The matching AsyncWithHttpInfo member
        /// returns Task&lt;ApiResponse&lt;Object&gt;&gt; instead.
        /// </summary>
        System.Threading.Tasks.Task DeleteAttendanceEventCategoryDescriptorByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteAttendanceEventCategoryDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexAttendanceEventCategoryDescriptorDelete>> DeletesAttendanceEventCategoryDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexAttendanceEventCategoryDescriptorDelete>>> DeletesAttendanceEventCategoryDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<RalvoBexAttendanceEventCategoryDescriptor>> GetAttendanceEventCategoryDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? attendanceEventCategoryDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexAttendanceEventCategoryDescriptor>>> GetAttendanceEventCategoryDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? attendanceEventCategoryDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexAttendanceEventCategoryDescriptor> GetAttendanceEventCategoryDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexAttendanceEventCategoryDescriptor>> GetAttendanceEventCategoryDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexAttendanceEventCategoryDescriptorKeyChange>> KeyChangesAttendanceEventCategoryDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexAttendanceEventCategoryDescriptorKeyChange>>> KeyChangesAttendanceEventCategoryDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostAttendanceEventCategoryDescriptorAsync (RalvoBexAttendanceEventCategoryDescriptor attendanceEventCategoryDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostAttendanceEventCategoryDescriptorAsyncWithHttpInfo (RalvoBexAttendanceEventCategoryDescriptor attendanceEventCategoryDescriptor);
        System.Threading.Tasks.Task PutAttendanceEventCategoryDescriptorAsync (string id, RalvoBexAttendanceEventCategoryDescriptor attendanceEventCategoryDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutAttendanceEventCategoryDescriptorAsyncWithHttpInfo (string id, RalvoBexAttendanceEventCategoryDescriptor attendanceEventCategoryDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
