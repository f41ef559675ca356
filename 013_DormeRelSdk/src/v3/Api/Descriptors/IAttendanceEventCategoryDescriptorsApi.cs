/*
 * Sets out the calls a client exposes for the attendance event category descriptor resource:
 * remove one by string id, read the list of removed entries, page through or fetch descriptors,
 * add one and overwrite one. The first twelve members block and the last twelve return Task, in
 * the same order and with the same parameters. Within each half, members come in pairs. The
 * WithHttpInfo partner returns ApiResponse around the plain member's result, or around object
 * where the plain member is void. Optional arguments are nullable and default to null.
 */
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v3.Models.Descriptors;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DormeRel.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Implementers take on IApiAccessor as a second contract alongside these members.
    /// </summary>
    public interface IAttendanceEventCategoryDescriptorsApi : IApiAccessor
    {
        void DeleteAttendanceEventCategoryDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// Returns ApiResponse&lt;object&gt; because the plain delete above has no result type to
        /// wrap.
        /// </summary>
        ApiResponse<object> DeleteAttendanceEventCategoryDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// offset and limit are nullable ints, while minChangeVersion and maxChangeVersion are
        /// nullable longs, so version arguments can exceed the int range.
        /// </summary>
        System.Collections.Generic.List<DeletedResource> DeletesAttendanceEventCategoryDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<System.Collections.Generic.List<DeletedResource>> DeletesAttendanceEventCategoryDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// totalCount is a nullable bool, so null, false and true are three distinct inputs. The
        /// descriptor-id argument is an int, not the string id used by single-resource calls.
        /// </summary>
        System.Collections.Generic.List<RalvoBexAttendanceEventCategoryDescriptor> GetAttendanceEventCategoryDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? attendanceEventCategoryDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<System.Collections.Generic.List<RalvoBexAttendanceEventCategoryDescriptor>> GetAttendanceEventCategoryDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? attendanceEventCategoryDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// snapshotIdentifier appears on every read, including this single fetch, but on none of
        /// the Post, Put or delete-by-id members.
        /// </summary>
        RalvoBexAttendanceEventCategoryDescriptor GetAttendanceEventCategoryDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexAttendanceEventCategoryDescriptor> GetAttendanceEventCategoryDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        void PostAttendanceEventCategoryDescriptor(RalvoBexAttendanceEventCategoryDescriptor attendanceEventCategoryDescriptor);
        ApiResponse<object> PostAttendanceEventCategoryDescriptorWithHttpInfo(RalvoBexAttendanceEventCategoryDescriptor attendanceEventCategoryDescriptor);
        /// <summary>
        /// Replacing needs both the string id and the full model; ifMatch stays optional, as in the
        /// delete.
        /// </summary>
        void PutAttendanceEventCategoryDescriptor(string id, RalvoBexAttendanceEventCategoryDescriptor attendanceEventCategoryDescriptor, string ifMatch = null);
        ApiResponse<object> PutAttendanceEventCategoryDescriptorWithHttpInfo(string id, RalvoBexAttendanceEventCategoryDescriptor attendanceEventCategoryDescriptor, string ifMatch = null);
        Task DeleteAttendanceEventCategoryDescriptorByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<object>> DeleteAttendanceEventCategoryDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// The blocking listing above spells out System.Collections.Generic.List, while this one
        /// uses the imported List; both name the same type.
        /// </summary>
        Task<List<DeletedResource>> DeletesAttendanceEventCategoryDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<DeletedResource>>> DeletesAttendanceEventCategoryDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        Task<List<RalvoBexAttendanceEventCategoryDescriptor>> GetAttendanceEventCategoryDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? attendanceEventCategoryDescriptorId = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexAttendanceEventCategoryDescriptor>>> GetAttendanceEventCategoryDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? attendanceEventCategoryDescriptorId = null, string snapshotIdentifier = null);
        Task<RalvoBexAttendanceEventCategoryDescriptor> GetAttendanceEventCategoryDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexAttendanceEventCategoryDescriptor>> GetAttendanceEventCategoryDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Like its blocking counterpart, the async create has no id parameter; the target is
        /// carried only by the model argument.
        /// </summary>
        Task PostAttendanceEventCategoryDescriptorAsync(RalvoBexAttendanceEventCategoryDescriptor attendanceEventCategoryDescriptor);
        Task<ApiResponse<object>> PostAttendanceEventCategoryDescriptorAsyncWithHttpInfo(RalvoBexAttendanceEventCategoryDescriptor attendanceEventCategoryDescriptor);
        Task PutAttendanceEventCategoryDescriptorAsync(string id, RalvoBexAttendanceEventCategoryDescriptor attendanceEventCategoryDescriptor, string ifMatch = null);
        Task<ApiResponse<object>> PutAttendanceEventCategoryDescriptorAsyncWithHttpInfo(string id, RalvoBexAttendanceEventCategoryDescriptor attendanceEventCategoryDescriptor, string ifMatch = null);
    }
}
