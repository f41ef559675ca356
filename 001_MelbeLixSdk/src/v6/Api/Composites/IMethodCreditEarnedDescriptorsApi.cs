/*
 * Declares the client contract for MethodCreditEarnedDescriptor resources, typed as
 * RalvoBexMethodCreditEarnedDescriptor and its TrackedChanges wrappers. Seven operations cover
 * delete by id, a deletions feed, a list read, a read by id, a key-changes feed, Post and Put.
 * Each operation has four forms: blocking or Task-returning, and payload-only or wrapped in
 * ApiResponse by the WithHttpInfo suffix. It extends IApiAccessor, shares no state of its own, and
 * leaves every optional argument defaulting to null.
 */
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// Operations for MethodCreditEarnedDescriptors
    /// </summary>
    public interface IMethodCreditEarnedDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Takes a required string id and an optional ifMatch and returns void. A caller who needs
        /// the response must use the WithHttpInfo form below.
        /// </summary>
        void DeleteMethodCreditEarnedDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// Returns ApiResponse&lt;Object&gt; for the same arguments, because the delete has no
        /// typed payload.
        /// </summary>
        ApiResponse<Object> DeleteMethodCreditEarnedDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// The deletions feed returns a list of
        /// TrackedChangesRalvoBexMethodCreditEarnedDescriptorDelete. Its nullable offset and limit
        /// page the list, its nullable long change-version bounds set a window, and totalCount is a
        /// nullable bool.
        /// </summary>
        System.Collections.Generic.List<TrackedChangesRalvoBexMethodCreditEarnedDescriptorDelete> DeletesMethodCreditEarnedDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns the same list, wrapped in ApiResponse&lt;List&lt;...&gt;&gt;.
        /// </summary>
        ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexMethodCreditEarnedDescriptorDelete>> DeletesMethodCreditEarnedDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The list read is the only list call with a resource filter,
        /// methodCreditEarnedDescriptorId, and that filter is a nullable int. The by-id members
        /// take the id as a string instead.
        /// </summary>
        System.Collections.Generic.List<RalvoBexMethodCreditEarnedDescriptor> GetMethodCreditEarnedDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? methodCreditEarnedDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<System.Collections.Generic.List<RalvoBexMethodCreditEarnedDescriptor>> GetMethodCreditEarnedDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? methodCreditEarnedDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns one RalvoBexMethodCreditEarnedDescriptor, not a list. ifNoneMatch and
        /// snapshotIdentifier are optional.
        /// </summary>
        RalvoBexMethodCreditEarnedDescriptor GetMethodCreditEarnedDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexMethodCreditEarnedDescriptor> GetMethodCreditEarnedDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// The key-changes feed takes the same six arguments in the same order as the deletions
        /// feed, and only its element type differs.
        /// </summary>
        System.Collections.Generic.List<TrackedChangesRalvoBexMethodCreditEarnedDescriptorKeyChange> KeyChangesMethodCreditEarnedDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexMethodCreditEarnedDescriptorKeyChange>> KeyChangesMethodCreditEarnedDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Post has a single parameter, the body: no id and no ifMatch.
        /// </summary>
        void PostMethodCreditEarnedDescriptor(RalvoBexMethodCreditEarnedDescriptor methodCreditEarnedDescriptor);
        ApiResponse<Object> PostMethodCreditEarnedDescriptorWithHttpInfo(RalvoBexMethodCreditEarnedDescriptor methodCreditEarnedDescriptor);
        /// <summary>
        /// Put sends the string id apart from the body and ends with an optional ifMatch, in the
        /// same position as in the delete by id.
        /// </summary>
        void PutMethodCreditEarnedDescriptor(string id, RalvoBexMethodCreditEarnedDescriptor methodCreditEarnedDescriptor, string ifMatch = null);
        ApiResponse<Object> PutMethodCreditEarnedDescriptorWithHttpInfo(string id, RalvoBexMethodCreditEarnedDescriptor methodCreditEarnedDescriptor, string ifMatch = null);
        /// <summary>
        /// The Task-returning half mirrors the fourteen blocking members with the same arguments. A
        /// void result becomes a plain Task, and none of these members takes a CancellationToken.
        /// </summary>
        System.Threading.Tasks.Task DeleteMethodCreditEarnedDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteMethodCreditEarnedDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<TrackedChangesRalvoBexMethodCreditEarnedDescriptorDelete>> DeletesMethodCreditEarnedDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexMethodCreditEarnedDescriptorDelete>>> DeletesMethodCreditEarnedDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBexMethodCreditEarnedDescriptor>> GetMethodCreditEarnedDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? methodCreditEarnedDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Awaiting this yields the ApiResponse-wrapped list that the blocking WithHttpInfo list
        /// read returns directly.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<RalvoBexMethodCreditEarnedDescriptor>>> GetMethodCreditEarnedDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? methodCreditEarnedDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexMethodCreditEarnedDescriptor> GetMethodCreditEarnedDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexMethodCreditEarnedDescriptor>> GetMethodCreditEarnedDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<TrackedChangesRalvoBexMethodCreditEarnedDescriptorKeyChange>> KeyChangesMethodCreditEarnedDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexMethodCreditEarnedDescriptorKeyChange>>> KeyChangesMethodCreditEarnedDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostMethodCreditEarnedDescriptorAsync(RalvoBexMethodCreditEarnedDescriptor methodCreditEarnedDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostMethodCreditEarnedDescriptorAsyncWithHttpInfo(RalvoBexMethodCreditEarnedDescriptor methodCreditEarnedDescriptor);
        System.Threading.Tasks.Task PutMethodCreditEarnedDescriptorAsync(string id, RalvoBexMethodCreditEarnedDescriptor methodCreditEarnedDescriptor, string ifMatch = null);
        /// <summary>
        /// Like every async WithHttpInfo member, this resolves to the same ApiResponse type as its
        /// blocking partner, here ApiResponse&lt;Object&gt;.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutMethodCreditEarnedDescriptorAsyncWithHttpInfo(string id, RalvoBexMethodCreditEarnedDescriptor methodCreditEarnedDescriptor, string ifMatch = null);
    }
}
