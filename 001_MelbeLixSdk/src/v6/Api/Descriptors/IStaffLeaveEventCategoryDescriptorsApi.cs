/*
 * Declares the contract for staff leave event category descriptor records, with calls named for
 * list, get by id, create, replace and delete, plus feeds of tracked deletes and key changes. Each
 * of the seven operations has a synchronous form, a synchronous WithHttpInfo form that returns an
 * ApiResponse, and matching Task-based forms. Listing calls accept nullable offset, limit,
 * change-version bounds, a totalCount flag and a snapshot identifier, all defaulting to null. The
 * interface holds no state and imposes no call order.
 */
using System;
using System.Collections.Generic;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Descriptors;

namespace MelbeLix.Sdk.v6.Api.Descriptors {
    /// <summary>
    /// Inherits IApiAccessor; its 28 members pair up so that every plain call has a WithHttpInfo
    /// twin and every synchronous call has an Async twin.
    /// </summary>
    public interface IStaffLeaveEventCategoryDescriptorsApi : IApiAccessor {
        /// <summary>
        /// Both arguments are strings; only ifMatch may be omitted, and the void return means the
        /// ApiResponse is reachable only through the WithHttpInfo overload.
        /// </summary>
        void DeleteStaffLeaveEventCategoryDescriptorById (string id, string ifMatch=null);
        ApiResponse<Object> DeleteStaffLeaveEventCategoryDescriptorByIdWithHttpInfo (string id, string ifMatch=null);
        /// <summary>
        /// Returns tracked delete entries rather than descriptors; minChangeVersion and
        /// maxChangeVersion are long? and can be left null independently of each other.
        /// </summary>
        List<TrackedChangesRalvoBexStaffLeaveEventCategoryDescriptorDelete> DeletesStaffLeaveEventCategoryDescriptors (int? offset=null, int? limit=null, long? minChangeVersion=null, long? maxChangeVersion=null, bool? totalCount=null, string snapshotIdentifier=null);
        ApiResponse<List<TrackedChangesRalvoBexStaffLeaveEventCategoryDescriptorDelete>> DeletesStaffLeaveEventCategoryDescriptorsWithHttpInfo (int? offset=null, int? limit=null, long? minChangeVersion=null, long? maxChangeVersion=null, bool? totalCount=null, string snapshotIdentifier=null);
        /// <summary>
        /// The only list call with an entity filter: the int? staffLeaveEventCategoryDescriptorId
        /// sits sixth, between totalCount and snapshotIdentifier, so adding a parameter there would
        /// shift positional arguments.
        /// </summary>
        List<RalvoBexStaffLeaveEventCategoryDescriptor> GetStaffLeaveEventCategoryDescriptors (int? offset=null, int? limit=null, long? minChangeVersion=null, long? maxChangeVersion=null, bool? totalCount=null, int? staffLeaveEventCategoryDescriptorId=null, string snapshotIdentifier=null);
        ApiResponse<List<RalvoBexStaffLeaveEventCategoryDescriptor>> GetStaffLeaveEventCategoryDescriptorsWithHttpInfo (int? offset=null, int? limit=null, long? minChangeVersion=null, long? maxChangeVersion=null, bool? totalCount=null, int? staffLeaveEventCategoryDescriptorId=null, string snapshotIdentifier=null);
        /// <summary>
        /// Single-record fetch keyed by a string id; it carries ifNoneMatch and snapshotIdentifier,
        /// both optional.
        /// </summary>
        RalvoBexStaffLeaveEventCategoryDescriptor GetStaffLeaveEventCategoryDescriptorsById (string id, string ifNoneMatch=null, string snapshotIdentifier=null);
        ApiResponse<RalvoBexStaffLeaveEventCategoryDescriptor> GetStaffLeaveEventCategoryDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch=null, string snapshotIdentifier=null);
        List<TrackedChangesRalvoBexStaffLeaveEventCategoryDescriptorKeyChange> KeyChangesStaffLeaveEventCategoryDescriptors (int? offset=null, int? limit=null, long? minChangeVersion=null, long? maxChangeVersion=null, bool? totalCount=null, string snapshotIdentifier=null);
        ApiResponse<List<TrackedChangesRalvoBexStaffLeaveEventCategoryDescriptorKeyChange>> KeyChangesStaffLeaveEventCategoryDescriptorsWithHttpInfo (int? offset=null, int? limit=null, long? minChangeVersion=null, long? maxChangeVersion=null, bool? totalCount=null, string snapshotIdentifier=null);
        /// <summary>
        /// Create takes just the body; no identifier or precondition string is part of the
        /// signature.
        /// </summary>
        void PostStaffLeaveEventCategoryDescriptor (RalvoBexStaffLeaveEventCategoryDescriptor staffLeaveEventCategoryDescriptor);
        ApiResponse<Object> PostStaffLeaveEventCategoryDescriptorWithHttpInfo (RalvoBexStaffLeaveEventCategoryDescriptor staffLeaveEventCategoryDescriptor);
        /// <summary>
        /// Replace needs both the string id and the body, with ifMatch as the sole optional
        /// argument at the end.
        /// </summary>
        void PutStaffLeaveEventCategoryDescriptor (string id, RalvoBexStaffLeaveEventCategoryDescriptor staffLeaveEventCategoryDescriptor, string ifMatch=null);
        ApiResponse<Object> PutStaffLeaveEventCategoryDescriptorWithHttpInfo (string id, RalvoBexStaffLeaveEventCategoryDescriptor staffLeaveEventCategoryDescriptor, string ifMatch=null);
        /// <summary>
        /// Async half of the contract: parameter lists match the synchronous methods exactly, with
        /// void becoming Task and other results wrapped in Task&lt;T&gt;.
        /// </summary>
        System.Threading.Tasks.Task DeleteStaffLeaveEventCategoryDescriptorByIdAsync (string id, string ifMatch=null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteStaffLeaveEventCategoryDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch=null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStaffLeaveEventCategoryDescriptorDelete>> DeletesStaffLeaveEventCategoryDescriptorsAsync (int? offset=null, int? limit=null, long? minChangeVersion=null, long? maxChangeVersion=null, bool? totalCount=null, string snapshotIdentifier=null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStaffLeaveEventCategoryDescriptorDelete>>> DeletesStaffLeaveEventCategoryDescriptorsAsyncWithHttpInfo (int? offset=null, int? limit=null, long? minChangeVersion=null, long? maxChangeVersion=null, bool? totalCount=null, string snapshotIdentifier=null);
        System.Threading.Tasks.Task<List<RalvoBexStaffLeaveEventCategoryDescriptor>> GetStaffLeaveEventCategoryDescriptorsAsync (int? offset=null, int? limit=null, long? minChangeVersion=null, long? maxChangeVersion=null, bool? totalCount=null, int? staffLeaveEventCategoryDescriptorId=null, string snapshotIdentifier=null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStaffLeaveEventCategoryDescriptor>>> GetStaffLeaveEventCategoryDescriptorsAsyncWithHttpInfo (int? offset=null, int? limit=null, long? minChangeVersion=null, long? maxChangeVersion=null, bool? totalCount=null, int? staffLeaveEventCategoryDescriptorId=null, string snapshotIdentifier=null);
        System.Threading.Tasks.Task<RalvoBexStaffLeaveEventCategoryDescriptor> GetStaffLeaveEventCategoryDescriptorsByIdAsync (string id, string ifNoneMatch=null, string snapshotIdentifier=null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexStaffLeaveEventCategoryDescriptor>> GetStaffLeaveEventCategoryDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch=null, string snapshotIdentifier=null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStaffLeaveEventCategoryDescriptorKeyChange>> KeyChangesStaffLeaveEventCategoryDescriptorsAsync (int? offset=null, int? limit=null, long? minChangeVersion=null, long? maxChangeVersion=null, bool? totalCount=null, string snapshotIdentifier=null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStaffLeaveEventCategoryDescriptorKeyChange>>> KeyChangesStaffLeaveEventCategoryDescriptorsAsyncWithHttpInfo (int? offset=null, int? limit=null, long? minChangeVersion=null, long? maxChangeVersion=null, bool? totalCount=null, string snapshotIdentifier=null);
        System.Threading.Tasks.Task PostStaffLeaveEventCategoryDescriptorAsync (RalvoBexStaffLeaveEventCategoryDescriptor staffLeaveEventCategoryDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostStaffLeaveEventCategoryDescriptorAsyncWithHttpInfo (RalvoBexStaffLeaveEventCategoryDescriptor staffLeaveEventCategoryDescriptor);
        /// <summary>
        /// Async replace; like its synchronous counterpart it keeps ifMatch last and defaults it to
        /// null.
        /// </summary>
        System.Threading.Tasks.Task PutStaffLeaveEventCategoryDescriptorAsync (string id, RalvoBexStaffLeaveEventCategoryDescriptor staffLeaveEventCategoryDescriptor, string ifMatch=null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutStaffLeaveEventCategoryDescriptorAsyncWithHttpInfo (string id, RalvoBexStaffLeaveEventCategoryDescriptor staffLeaveEventCategoryDescriptor, string ifMatch=null);
        }
}
