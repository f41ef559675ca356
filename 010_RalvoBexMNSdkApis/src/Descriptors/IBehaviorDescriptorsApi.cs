/*
 * Declares twenty-eight members on top of IApiAccessor: seven operations, each offered in four
 * shapes. The plain shape returns the payload or nothing. The WithHttpInfo shape returns
 * ApiResponse of that same type, or ApiResponse<Object> where there is no payload. The two Async
 * shapes return Task or Task of those results. Every filter and concurrency argument is nullable
 * with a null default, so callers pass only what they need. Every implementing class must supply
 * all twenty-eight members, so adding one here breaks each implementer until it follows.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Descriptors;

namespace RalvoBex.MN.Sdk.Apis.Descriptors
{
    /// <summary>
    /// The operations of BehaviorDescriptorsApi (declared by the class, which implements this interface).
    /// </summary>
    public interface IBehaviorDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// The id is a string, unlike the int? id filter on the list read. The null default for
        /// ifMatch is compiled into each call made through this interface, so changing it takes
        /// effect only when callers are rebuilt.
        /// </summary>
        void DeleteBehaviorDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// Where the plain delete returns nothing, this shape returns ApiResponse&lt;Object&gt;, so
        /// a caller that needs anything back from the call must use this shape or its async twin.
        /// </summary>
        ApiResponse<Object> DeleteBehaviorDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// The Task-returning shapes take no CancellationToken, so a caller cannot cancel them
        /// through this interface.
        /// </summary>
        System.Threading.Tasks.Task DeleteBehaviorDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteBehaviorDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Paging takes int? offset and limit, while the change-version bounds are long?; all six
        /// arguments may be left null.
        /// </summary>
        List<TrackedChangesRalvoBexBehaviorDescriptorDelete> DeletesBehaviorDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexBehaviorDescriptorDelete>> DeletesBehaviorDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexBehaviorDescriptorDelete>> DeletesBehaviorDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexBehaviorDescriptorDelete>>> DeletesBehaviorDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Adds an int? id filter in sixth position, ahead of snapshotIdentifier. Code that passes
        /// snapshotIdentifier by position to the change queries therefore fails to compile here,
        /// and naming it works for all of them, e.g. GetBehaviorDescriptors(0, 25,
        /// snapshotIdentifier: s).
        /// </summary>
        List<RalvoBexBehaviorDescriptor> GetBehaviorDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? behaviorDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexBehaviorDescriptor>> GetBehaviorDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? behaviorDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<RalvoBexBehaviorDescriptor>> GetBehaviorDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? behaviorDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexBehaviorDescriptor>>> GetBehaviorDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? behaviorDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes ifNoneMatch, where delete and put take ifMatch; both are optional strings, and
        /// snapshotIdentifier stays last as on the list reads.
        /// </summary>
        RalvoBexBehaviorDescriptor GetBehaviorDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexBehaviorDescriptor> GetBehaviorDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexBehaviorDescriptor> GetBehaviorDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexBehaviorDescriptor>> GetBehaviorDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Has exactly the argument list of the deletes query, so one set of paging and version
        /// values can be passed to both unchanged.
        /// </summary>
        List<TrackedChangesRalvoBexBehaviorDescriptorKeyChange> KeyChangesBehaviorDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexBehaviorDescriptorKeyChange>> KeyChangesBehaviorDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexBehaviorDescriptorKeyChange>> KeyChangesBehaviorDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexBehaviorDescriptorKeyChange>>> KeyChangesBehaviorDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes only the model, and the plain shape returns nothing, so any result of the write is
        /// reachable only through a WithHttpInfo shape.
        /// </summary>
        void PostBehaviorDescriptor(RalvoBexBehaviorDescriptor behaviorDescriptor);
        ApiResponse<Object> PostBehaviorDescriptorWithHttpInfo(RalvoBexBehaviorDescriptor behaviorDescriptor);
        System.Threading.Tasks.Task PostBehaviorDescriptorAsync(RalvoBexBehaviorDescriptor behaviorDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostBehaviorDescriptorAsyncWithHttpInfo(RalvoBexBehaviorDescriptor behaviorDescriptor);
        /// <summary>
        /// Argument order is id, model, then the optional ifMatch in all four shapes, so only the
        /// last may be omitted.
        /// </summary>
        void PutBehaviorDescriptor(string id, RalvoBexBehaviorDescriptor behaviorDescriptor, string ifMatch = null);
        ApiResponse<Object> PutBehaviorDescriptorWithHttpInfo(string id, RalvoBexBehaviorDescriptor behaviorDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task PutBehaviorDescriptorAsync(string id, RalvoBexBehaviorDescriptor behaviorDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutBehaviorDescriptorAsyncWithHttpInfo(string id, RalvoBexBehaviorDescriptor behaviorDescriptor, string ifMatch = null);
    }
}
