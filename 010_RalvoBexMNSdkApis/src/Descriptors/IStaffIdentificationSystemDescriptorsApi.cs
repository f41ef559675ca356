/*
 * Declares the client contract for staff identification system descriptor records, with seven
 * operations: delete by id, list deleted entries, list records, read one by id, list key changes,
 * create and replace. Every operation has a synchronous form, a synchronous WithHttpInfo form
 * wrapping its result in ApiResponse, and Async counterparts of both returning Task. The
 * collection queries take the same nullable paging, change-version, total-count and snapshot
 * arguments, each defaulting to null.
 */
using System.Collections.Generic;
using RestSharp;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Descriptors;

namespace RalvoBex.MN.Sdk.Apis.Descriptors
{
    /// <summary>
    /// Any class implementing this must also implement IApiAccessor. Because callers may pass the
    /// optional arguments by position, changing a parameter's position or type silently shifts
    /// values between slots rather than only failing to compile where the types still line up.
    /// </summary>
    public interface IStaffIdentificationSystemDescriptorsApi : IApiAccessor
    {
        void DeleteStaffIdentificationSystemDescriptorById(string id, string ifMatch = null);
        ApiResponse<object> DeleteStaffIdentificationSystemDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Shared window arguments: offset and limit as int?, minChangeVersion and maxChangeVersion
        /// as long?, a totalCount flag, then snapshotIdentifier. A call like
        /// DeletesStaffIdentificationSystemDescriptors(limit: 25) leaves the other five null;
        /// naming arguments avoids swapping the paired int? or long? slots.
        /// </summary>
        List<TrackedChangesRalvoBexStaffIdentificationSystemDescriptorDelete> DeletesStaffIdentificationSystemDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexStaffIdentificationSystemDescriptorDelete>> DeletesStaffIdentificationSystemDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Adds an int? staffIdentificationSystemDescriptorId filter between totalCount and
        /// snapshotIdentifier, so snapshotIdentifier is seventh here but sixth in the deletes and
        /// key-changes calls.
        /// </summary>
        List<RalvoBexStaffIdentificationSystemDescriptor> GetStaffIdentificationSystemDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? staffIdentificationSystemDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexStaffIdentificationSystemDescriptor>> GetStaffIdentificationSystemDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? staffIdentificationSystemDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// The id here is a string while the list filter above is an int?, so one cannot be passed
        /// where the other is expected without conversion.
        /// </summary>
        RalvoBexStaffIdentificationSystemDescriptor GetStaffIdentificationSystemDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexStaffIdentificationSystemDescriptor> GetStaffIdentificationSystemDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        List<TrackedChangesRalvoBexStaffIdentificationSystemDescriptorKeyChange> KeyChangesStaffIdentificationSystemDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexStaffIdentificationSystemDescriptorKeyChange>> KeyChangesStaffIdentificationSystemDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        void PostStaffIdentificationSystemDescriptor(RalvoBexStaffIdentificationSystemDescriptor staffIdentificationSystemDescriptor);
        ApiResponse<object> PostStaffIdentificationSystemDescriptorWithHttpInfo(RalvoBexStaffIdentificationSystemDescriptor staffIdentificationSystemDescriptor);
        /// <summary>
        /// Replace takes the id apart from the record body, then an optional ifMatch string
        /// defaulting to null.
        /// </summary>
        void PutStaffIdentificationSystemDescriptor(string id, RalvoBexStaffIdentificationSystemDescriptor staffIdentificationSystemDescriptor, string ifMatch = null);
        ApiResponse<object> PutStaffIdentificationSystemDescriptorWithHttpInfo(string id, RalvoBexStaffIdentificationSystemDescriptor staffIdentificationSystemDescriptor, string ifMatch = null);
        /// <summary>
        /// The Async block mirrors the synchronous members one for one, with the same parameter
        /// lists and results wrapped in Task.
        /// </summary>
        System.Threading.Tasks.Task DeleteStaffIdentificationSystemDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteStaffIdentificationSystemDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStaffIdentificationSystemDescriptorDelete>> DeletesStaffIdentificationSystemDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStaffIdentificationSystemDescriptorDelete>>> DeletesStaffIdentificationSystemDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Keeps the seven-parameter order, with the int? filter ahead of snapshotIdentifier.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexStaffIdentificationSystemDescriptor>> GetStaffIdentificationSystemDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? staffIdentificationSystemDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStaffIdentificationSystemDescriptor>>> GetStaffIdentificationSystemDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? staffIdentificationSystemDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexStaffIdentificationSystemDescriptor> GetStaffIdentificationSystemDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexStaffIdentificationSystemDescriptor>> GetStaffIdentificationSystemDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStaffIdentificationSystemDescriptorKeyChange>> KeyChangesStaffIdentificationSystemDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStaffIdentificationSystemDescriptorKeyChange>>> KeyChangesStaffIdentificationSystemDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Async create, like its synchronous form, takes only the record.
        /// </summary>
        System.Threading.Tasks.Task PostStaffIdentificationSystemDescriptorAsync(RalvoBexStaffIdentificationSystemDescriptor staffIdentificationSystemDescriptor);
        System.Threading.Tasks.Task<ApiResponse<object>> PostStaffIdentificationSystemDescriptorAsyncWithHttpInfo(RalvoBexStaffIdentificationSystemDescriptor staffIdentificationSystemDescriptor);
        System.Threading.Tasks.Task PutStaffIdentificationSystemDescriptorAsync(string id, RalvoBexStaffIdentificationSystemDescriptor staffIdentificationSystemDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> PutStaffIdentificationSystemDescriptorAsyncWithHttpInfo(string id, RalvoBexStaffIdentificationSystemDescriptor staffIdentificationSystemDescriptor, string ifMatch = null);
    }
}
