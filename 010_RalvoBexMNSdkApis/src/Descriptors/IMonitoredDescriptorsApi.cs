/*
 * Declares the client contract for monitored descriptors, with the same seven operations and four
 * call shapes as the other descriptor interfaces in this namespace. Reads return
 * RalvoBexMonitoredDescriptor or TrackedChanges records, and writes take a
 * RalvoBexMonitoredDescriptor body. Each plain result has a WithHttpInfo variant wrapped in
 * ApiResponse, and each synchronous member has a Task-returning async twin. The interface also
 * inherits IApiAccessor.
 */
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Descriptors;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RalvoBex.MN.Sdk.Apis.Descriptors
{
    public interface IMonitoredDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// The delete call needs only the string id. ifMatch stays null unless the caller supplies
        /// it.
        /// </summary>
        void DeleteMonitoredDescriptorById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteMonitoredDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// The change-version bounds are long?, not int?, so they cover a 64-bit range. Leaving one
        /// null omits that bound from the call rather than sending zero.
        /// </summary>
        List<TrackedChangesRalvoBexMonitoredDescriptorDelete> DeletesMonitoredDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexMonitoredDescriptorDelete>> DeletesMonitoredDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Adds monitoredDescriptorId as an int? filter, unlike the two TrackedChanges queries. Its
        /// position is sixth, before snapshotIdentifier.
        /// </summary>
        List<RalvoBexMonitoredDescriptor> GetMonitoredDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? monitoredDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexMonitoredDescriptor>> GetMonitoredDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? monitoredDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// The result type is a single RalvoBexMonitoredDescriptor, not a list. The id is a string
        /// even though the list filter above is an int.
        /// </summary>
        RalvoBexMonitoredDescriptor GetMonitoredDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexMonitoredDescriptor> GetMonitoredDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Yields TrackedChangesRalvoBexMonitoredDescriptorKeyChange entries and takes the same six
        /// optional arguments as DeletesMonitoredDescriptors.
        /// </summary>
        List<TrackedChangesRalvoBexMonitoredDescriptorKeyChange> KeyChangesMonitoredDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexMonitoredDescriptorKeyChange>> KeyChangesMonitoredDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The create call has no id or ifMatch argument. The body object is its only input.
        /// </summary>
        void PostMonitoredDescriptor(RalvoBexMonitoredDescriptor monitoredDescriptor);
        ApiResponse<Object> PostMonitoredDescriptorWithHttpInfo(RalvoBexMonitoredDescriptor monitoredDescriptor);
        /// <summary>
        /// The id, body and ifMatch come in that order. Only ifMatch is optional, so id and body
        /// must both be supplied.
        /// </summary>
        void PutMonitoredDescriptor(string id, RalvoBexMonitoredDescriptor monitoredDescriptor, string ifMatch = null);
        ApiResponse<Object> PutMonitoredDescriptorWithHttpInfo(string id, RalvoBexMonitoredDescriptor monitoredDescriptor, string ifMatch = null);
        /// <summary>
        /// The async block starts here and repeats each synchronous signature with a Task or
        /// Task&lt;T&gt; return type.
        /// </summary>
        Task DeleteMonitoredDescriptorByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteMonitoredDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<TrackedChangesRalvoBexMonitoredDescriptorDelete>> DeletesMonitoredDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexMonitoredDescriptorDelete>>> DeletesMonitoredDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<List<RalvoBexMonitoredDescriptor>> GetMonitoredDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? monitoredDescriptorId = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexMonitoredDescriptor>>> GetMonitoredDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? monitoredDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// The async counterpart of GetMonitoredDescriptorsById, keeping ifNoneMatch and
        /// snapshotIdentifier as optional arguments.
        /// </summary>
        Task<RalvoBexMonitoredDescriptor> GetMonitoredDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexMonitoredDescriptor>> GetMonitoredDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<List<TrackedChangesRalvoBexMonitoredDescriptorKeyChange>> KeyChangesMonitoredDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexMonitoredDescriptorKeyChange>>> KeyChangesMonitoredDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task PostMonitoredDescriptorAsync(RalvoBexMonitoredDescriptor monitoredDescriptor);
        Task<ApiResponse<Object>> PostMonitoredDescriptorAsyncWithHttpInfo(RalvoBexMonitoredDescriptor monitoredDescriptor);
        Task PutMonitoredDescriptorAsync(string id, RalvoBexMonitoredDescriptor monitoredDescriptor, string ifMatch = null);
        /// <summary>
        /// This final member makes 28 in the interface: seven operations, each in plain,
        /// WithHttpInfo, async and async WithHttpInfo form.
        /// </summary>
        Task<ApiResponse<Object>> PutMonitoredDescriptorAsyncWithHttpInfo(string id, RalvoBexMonitoredDescriptor monitoredDescriptor, string ifMatch = null);
    }
}
