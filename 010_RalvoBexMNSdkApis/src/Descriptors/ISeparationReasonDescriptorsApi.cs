/*
 * Declares every call a client for separation reason descriptors must provide: delete one by id,
 * page through deletion records, page through descriptors, fetch one by id, page through
 * key-change records, create and update. Each of these seven operations appears four times: a
 * synchronous call returning the payload or nothing, a synchronous WithHttpInfo call wrapping that
 * result in ApiResponse, and Task-returning asynchronous versions of both. The three paged queries
 * share one ordered set of optional filters, and calls that address a single record take its id as
 * a string.
 */
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Descriptors;
using System;
using System.Collections.Generic;

namespace RalvoBex.MN.Sdk.Apis.Descriptors
{
    /// <summary>
    /// Any implementing class must supply all 28 members, so adding a member here breaks every
    /// implementation; keeping the four-form pattern means one new operation adds four members.
    /// </summary>
    public interface ISeparationReasonDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Returns void, so a caller that needs anything from the delete's response has to use the
        /// WithHttpInfo form declared next.
        /// </summary>
        void DeleteSeparationReasonDescriptorById(string id, string ifMatch = null);

        /// <summary>
        /// Typed ApiResponse&lt;Object&gt; rather than a concrete model because the matching plain
        /// call returns nothing.
        /// </summary>
        ApiResponse<Object> DeleteSeparationReasonDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Every parameter is nullable with a null default, so callers can name only the filters
        /// they need; the version bounds are long while offset and limit are int.
        /// </summary>
        List<TrackedChangesRalvoBexSeparationReasonDescriptorDelete> DeletesSeparationReasonDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Callers passing arguments by position rely on this order, which the plain form and the
        /// key-change queries share; inserting a parameter mid-list would silently rebind any later
        /// positional argument of a compatible type.
        /// </summary>
        ApiResponse<List<TrackedChangesRalvoBexSeparationReasonDescriptorDelete>> DeletesSeparationReasonDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The only paged query with a record filter: separationReasonDescriptorId is int? and sits
        /// before snapshotIdentifier, whereas the single-record calls identify a record by a string
        /// id.
        /// </summary>
        List<RalvoBexSeparationReasonDescriptor> GetSeparationReasonDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? separationReasonDescriptorId = null, string snapshotIdentifier = null);

        ApiResponse<List<RalvoBexSeparationReasonDescriptor>> GetSeparationReasonDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? separationReasonDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes ifNoneMatch where delete and update take ifMatch, and also accepts
        /// snapshotIdentifier, which no write call accepts.
        /// </summary>
        RalvoBexSeparationReasonDescriptor GetSeparationReasonDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        ApiResponse<RalvoBexSeparationReasonDescriptor> GetSeparationReasonDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Same parameters in the same order as the deletion query, so one set of paging and
        /// version values can drive both.
        /// </summary>
        List<TrackedChangesRalvoBexSeparationReasonDescriptorKeyChange> KeyChangesSeparationReasonDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        ApiResponse<List<TrackedChangesRalvoBexSeparationReasonDescriptorKeyChange>> KeyChangesSeparationReasonDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create takes only the model; unlike update it has no id or ifMatch argument.
        /// </summary>
        void PostSeparationReasonDescriptor(RalvoBexSeparationReasonDescriptor separationReasonDescriptor);

        ApiResponse<Object> PostSeparationReasonDescriptorWithHttpInfo(RalvoBexSeparationReasonDescriptor separationReasonDescriptor);
        /// <summary>
        /// Both id and ifMatch are strings, so passing them in swapped positions still compiles;
        /// named arguments avoid that mix-up.
        /// </summary>
        void PutSeparationReasonDescriptor(string id, RalvoBexSeparationReasonDescriptor separationReasonDescriptor, string ifMatch = null);

        ApiResponse<Object> PutSeparationReasonDescriptorWithHttpInfo(string id, RalvoBexSeparationReasonDescriptor separationReasonDescriptor, string ifMatch = null);
        /// <summary>
        /// From here the asynchronous members repeat the synchronous list in the same order with
        /// the same parameters, returning Task where the sync form returns void and Task&lt;T&gt;
        /// where it returns T.
        /// </summary>
        System.Threading.Tasks.Task DeleteSeparationReasonDescriptorByIdAsync(string id, string ifMatch = null);

        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteSeparationReasonDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexSeparationReasonDescriptorDelete>> DeletesSeparationReasonDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexSeparationReasonDescriptorDelete>>> DeletesSeparationReasonDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<RalvoBexSeparationReasonDescriptor>> GetSeparationReasonDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? separationReasonDescriptorId = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexSeparationReasonDescriptor>>> GetSeparationReasonDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? separationReasonDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexSeparationReasonDescriptor> GetSeparationReasonDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<RalvoBexSeparationReasonDescriptor>> GetSeparationReasonDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexSeparationReasonDescriptorKeyChange>> KeyChangesSeparationReasonDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexSeparationReasonDescriptorKeyChange>>> KeyChangesSeparationReasonDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Like the synchronous create, the returned Task carries no result; the WithHttpInfo form
        /// is the one that yields an ApiResponse&lt;Object&gt;.
        /// </summary>
        System.Threading.Tasks.Task PostSeparationReasonDescriptorAsync(RalvoBexSeparationReasonDescriptor separationReasonDescriptor);

        System.Threading.Tasks.Task<ApiResponse<Object>> PostSeparationReasonDescriptorAsyncWithHttpInfo(RalvoBexSeparationReasonDescriptor separationReasonDescriptor);
        System.Threading.Tasks.Task PutSeparationReasonDescriptorAsync(string id, RalvoBexSeparationReasonDescriptor separationReasonDescriptor, string ifMatch = null);

        System.Threading.Tasks.Task<ApiResponse<Object>> PutSeparationReasonDescriptorAsyncWithHttpInfo(string id, RalvoBexSeparationReasonDescriptor separationReasonDescriptor, string ifMatch = null);
    }
}
