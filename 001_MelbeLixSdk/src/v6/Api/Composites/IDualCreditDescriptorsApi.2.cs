/*
 * Declares the client contract for one kind of record: delete one by id, list deleted entries,
 * list or filter records, fetch one by id, list key changes, create, and replace. Each operation
 * appears four times: a blocking call, a blocking call that returns an ApiResponse wrapper, and
 * awaitable Task versions of both. Callers can take just the payload or the wrapped response as
 * well. All optional arguments default to null, so a caller passes only the ones it sets.
 */
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// Extends IApiAccessor, so any implementation must meet that interface's members as well as
    /// the operations declared here. Adding a member here breaks every existing implementer until
    /// it supplies a body.
    /// </summary>
    public interface IDualCreditDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Returns nothing, so the caller sees no result value from this call. The WithHttpInfo
        /// twin below returns an ApiResponse&lt;Object&gt; in its place.
        /// </summary>
        void DeleteDualCreditDescriptorById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteDualCreditDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// offset and limit are int? while minChangeVersion and maxChangeVersion are long?, so
        /// version bounds above the int range can be passed. Every argument may be left null.
        /// </summary>
        List<TrackedChangesNeDualCreditDescriptorDelete> DeletesDualCreditDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesNeDualCreditDescriptorDelete>> DeletesDualCreditDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The list filter dualCreditDescriptorId is int?, while GetDualCreditDescriptorsById takes
        /// its key as a string. A caller holding one form must convert before using the other call.
        /// </summary>
        List<NeDualCreditDescriptor> GetDualCreditDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? dualCreditDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<NeDualCreditDescriptor>> GetDualCreditDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? dualCreditDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// ifNoneMatch and snapshotIdentifier are optional strings. The single record comes back as
        /// NeDualCreditDescriptor, or wrapped in ApiResponse by the twin on the next line.
        /// </summary>
        NeDualCreditDescriptor GetDualCreditDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<NeDualCreditDescriptor> GetDualCreditDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        List<TrackedChangesNeDualCreditDescriptorKeyChange> KeyChangesDualCreditDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesNeDualCreditDescriptorKeyChange>> KeyChangesDualCreditDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Post takes only the body, with no id and no ifMatch, whereas Put takes the id separately
        /// from the body. Post, Put and DeleteDualCreditDescriptorById declare no
        /// snapshotIdentifier parameter.
        /// </summary>
        void PostDualCreditDescriptor(NeDualCreditDescriptor dualCreditDescriptor);
        ApiResponse<Object> PostDualCreditDescriptorWithHttpInfo(NeDualCreditDescriptor dualCreditDescriptor);
        void PutDualCreditDescriptor(string id, NeDualCreditDescriptor dualCreditDescriptor, string ifMatch = null);
        ApiResponse<Object> PutDualCreditDescriptorWithHttpInfo(string id, NeDualCreditDescriptor dualCreditDescriptor, string ifMatch = null);
        /// <summary>
        /// From here the async forms mirror the blocking ones parameter for parameter. Task
        /// replaces void and Task&lt;T&gt; replaces T, so a parameter added to one form has to be
        /// added to its three siblings to keep the four in step.
        /// </summary>
        Task DeleteDualCreditDescriptorByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteDualCreditDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<TrackedChangesNeDualCreditDescriptorDelete>> DeletesDualCreditDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesNeDualCreditDescriptorDelete>>> DeletesDualCreditDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<List<NeDualCreditDescriptor>> GetDualCreditDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? dualCreditDescriptorId = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<NeDualCreditDescriptor>>> GetDualCreditDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? dualCreditDescriptorId = null, string snapshotIdentifier = null);
        Task<NeDualCreditDescriptor> GetDualCreditDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<NeDualCreditDescriptor>> GetDualCreditDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<List<TrackedChangesNeDualCreditDescriptorKeyChange>> KeyChangesDualCreditDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesNeDualCreditDescriptorKeyChange>>> KeyChangesDualCreditDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task PostDualCreditDescriptorAsync(NeDualCreditDescriptor dualCreditDescriptor);
        Task<ApiResponse<Object>> PostDualCreditDescriptorAsyncWithHttpInfo(NeDualCreditDescriptor dualCreditDescriptor);
        Task PutDualCreditDescriptorAsync(string id, NeDualCreditDescriptor dualCreditDescriptor, string ifMatch = null);
        Task<ApiResponse<Object>> PutDualCreditDescriptorAsyncWithHttpInfo(string id, NeDualCreditDescriptor dualCreditDescriptor, string ifMatch = null);
    }
}
