/*
 * Declares the client contract for MeetingDayDescriptor resources, with every payload typed as
 * EdfixcrdcMeetingDayDescriptor or one of its TrackedChanges wrappers. The twenty-eight members
 * form seven operations, each in four forms: blocking and Task-returning, each with and without an
 * ApiResponse wrapper from the WithHttpInfo suffix. The interface extends IApiAccessor and adds no
 * state, so the members can be called in any order. Every filter, paging and precondition argument
 * is optional and defaults to null.
 */
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// Operations for MeetingDayDescriptors
    /// </summary>
    public interface IMeetingDayDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Delete needs only the string id; ifMatch is optional. The method is void, so nothing
        /// from the response reaches the caller here.
        /// </summary>
        void DeleteMeetingDayDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// Takes the same arguments as the void delete but returns ApiResponse&lt;Object&gt;, since
        /// there is no typed body to return.
        /// </summary>
        ApiResponse<Object> DeleteMeetingDayDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// The deletions feed is paged by nullable offset and limit ints and bounded by nullable
        /// minChangeVersion and maxChangeVersion longs. totalCount is a nullable bool, and
        /// snapshotIdentifier is the last argument.
        /// </summary>
        System.Collections.Generic.List<TrackedChangesEdfixcrdcMeetingDayDescriptorDelete> DeletesMeetingDayDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<System.Collections.Generic.List<TrackedChangesEdfixcrdcMeetingDayDescriptorDelete>> DeletesMeetingDayDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Adds a nullable int meetingDayDescriptorId filter that the feeds lack. That filter is an
        /// int, while the by-id members take a string id.
        /// </summary>
        System.Collections.Generic.List<EdfixcrdcMeetingDayDescriptor> GetMeetingDayDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? meetingDayDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<System.Collections.Generic.List<EdfixcrdcMeetingDayDescriptor>> GetMeetingDayDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? meetingDayDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns a single EdfixcrdcMeetingDayDescriptor. ifNoneMatch and snapshotIdentifier may
        /// both be omitted.
        /// </summary>
        EdfixcrdcMeetingDayDescriptor GetMeetingDayDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<EdfixcrdcMeetingDayDescriptor> GetMeetingDayDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// The key-changes feed reuses the deletions feed's six parameters in the same order, so
        /// one set of paging and version values fits both. Its list elements are
        /// TrackedChangesEdfixcrdcMeetingDayDescriptorKeyChange.
        /// </summary>
        System.Collections.Generic.List<TrackedChangesEdfixcrdcMeetingDayDescriptorKeyChange> KeyChangesMeetingDayDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<System.Collections.Generic.List<TrackedChangesEdfixcrdcMeetingDayDescriptorKeyChange>> KeyChangesMeetingDayDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Post takes only the body: it has no id argument and no ifMatch.
        /// </summary>
        void PostMeetingDayDescriptor(EdfixcrdcMeetingDayDescriptor meetingDayDescriptor);
        ApiResponse<Object> PostMeetingDayDescriptorWithHttpInfo(EdfixcrdcMeetingDayDescriptor meetingDayDescriptor);
        /// <summary>
        /// Put passes the string id apart from the body and accepts the same optional ifMatch as
        /// the delete by id.
        /// </summary>
        void PutMeetingDayDescriptor(string id, EdfixcrdcMeetingDayDescriptor meetingDayDescriptor, string ifMatch = null);
        ApiResponse<Object> PutMeetingDayDescriptorWithHttpInfo(string id, EdfixcrdcMeetingDayDescriptor meetingDayDescriptor, string ifMatch = null);
        /// <summary>
        /// From here the blocking members are repeated as Task-returning ones with identical
        /// arguments. The void results become a plain Task, and no CancellationToken parameter is
        /// offered.
        /// </summary>
        System.Threading.Tasks.Task DeleteMeetingDayDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteMeetingDayDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<TrackedChangesEdfixcrdcMeetingDayDescriptorDelete>> DeletesMeetingDayDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<TrackedChangesEdfixcrdcMeetingDayDescriptorDelete>>> DeletesMeetingDayDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<EdfixcrdcMeetingDayDescriptor>> GetMeetingDayDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? meetingDayDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<EdfixcrdcMeetingDayDescriptor>>> GetMeetingDayDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? meetingDayDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<EdfixcrdcMeetingDayDescriptor> GetMeetingDayDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Awaiting this yields ApiResponse&lt;EdfixcrdcMeetingDayDescriptor&gt;, the same type its
        /// blocking partner returns directly.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<EdfixcrdcMeetingDayDescriptor>> GetMeetingDayDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<TrackedChangesEdfixcrdcMeetingDayDescriptorKeyChange>> KeyChangesMeetingDayDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<TrackedChangesEdfixcrdcMeetingDayDescriptorKeyChange>>> KeyChangesMeetingDayDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostMeetingDayDescriptorAsync(EdfixcrdcMeetingDayDescriptor meetingDayDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostMeetingDayDescriptorAsyncWithHttpInfo(EdfixcrdcMeetingDayDescriptor meetingDayDescriptor);
        System.Threading.Tasks.Task PutMeetingDayDescriptorAsync(string id, EdfixcrdcMeetingDayDescriptor meetingDayDescriptor, string ifMatch = null);
        /// <summary>
        /// This is the last of the fourteen async members. It yields ApiResponse&lt;Object&gt; once
        /// awaited.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutMeetingDayDescriptorAsyncWithHttpInfo(string id, EdfixcrdcMeetingDayDescriptor meetingDayDescriptor, string ifMatch = null);
    }
}
