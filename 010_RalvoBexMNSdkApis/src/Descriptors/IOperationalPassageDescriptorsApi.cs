/*
 * Declares the client contract for operational passage descriptors as seven operations: delete by
 * id, list of deletions, list, get by id, list of key changes, create and update. Each operation
 * appears in four shapes: synchronous, synchronous WithHttpInfo, asynchronous, and asynchronous
 * WithHttpInfo. Callers can therefore choose blocking or Task-based use, and the bare result or a
 * generic ApiResponse around it. The three list queries share one set of paging and change-version
 * parameters. The single-record calls take a string id, and the write calls take a
 * MnOperationalPassageDescriptor body.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Descriptors;
using RestSharp;

namespace RalvoBex.MN.Sdk.Apis.Descriptors
{
    /// <summary>
    /// Inherits IApiAccessor, so any implementation also carries what that interface declares.
    /// Every member below is one of the four shapes of one operation, so changing a parameter list
    /// means changing all four shapes of that operation together to keep them aligned.
    /// </summary>
    public interface IOperationalPassageDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Synchronous delete by string id returns nothing, and the optional ifMatch defaults to
        /// null. The WithHttpInfo twin below takes the same arguments but returns
        /// ApiResponse&lt;Object&gt; instead of void.
        /// </summary>
        void DeleteOperationalPassageDescriptorById(string id, string ifMatch = default);
        ApiResponse<Object> DeleteOperationalPassageDescriptorByIdWithHttpInfo(string id, string ifMatch = default);

        /// <summary>
        /// Lists deletion records as TrackedChangesMnOperationalPassageDescriptorDelete items. All
        /// six parameters default to null, so a bare call passes no paging, no change-version
        /// window and no snapshot. Offset and limit are int?, while minChangeVersion and
        /// maxChangeVersion are long?.
        /// </summary>
        List<RalvoBex.MN.Sdk.Models.Descriptors.TrackedChangesMnOperationalPassageDescriptorDelete> DeletesOperationalPassageDescriptors(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);
        ApiResponse<List<RalvoBex.MN.Sdk.Models.Descriptors.TrackedChangesMnOperationalPassageDescriptorDelete>> DeletesOperationalPassageDescriptorsWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);

        /// <summary>
        /// Unlike the Deletes and KeyChanges queries, this list query inserts an int?
        /// operationalPassageDescriptorId before snapshotIdentifier. The sixth positional argument
        /// is therefore the id filter here but the snapshot there, and named arguments avoid mixing
        /// them up. The filter is an int?, while the by-id calls below take a string id.
        /// </summary>
        List<RalvoBex.MN.Sdk.Models.Descriptors.MnOperationalPassageDescriptor> GetOperationalPassageDescriptors(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, int? operationalPassageDescriptorId = default, string snapshotIdentifier = default);
        ApiResponse<List<RalvoBex.MN.Sdk.Models.Descriptors.MnOperationalPassageDescriptor>> GetOperationalPassageDescriptorsWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, int? operationalPassageDescriptorId = default, string snapshotIdentifier = default);

        /// <summary>
        /// Fetches one record by string id and returns it directly rather than as a list.
        /// ifNoneMatch and snapshotIdentifier are both optional strings defaulting to null.
        /// </summary>
        RalvoBex.MN.Sdk.Models.Descriptors.MnOperationalPassageDescriptor GetOperationalPassageDescriptorsById(string id, string ifNoneMatch = default, string snapshotIdentifier = default);
        ApiResponse<RalvoBex.MN.Sdk.Models.Descriptors.MnOperationalPassageDescriptor> GetOperationalPassageDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = default, string snapshotIdentifier = default);

        /// <summary>
        /// Same parameter list and order as DeletesOperationalPassageDescriptors, but each item is
        /// a TrackedChangesMnOperationalPassageDescriptorKeyChange, so both feeds can be paged with
        /// identical arguments.
        /// </summary>
        List<RalvoBex.MN.Sdk.Models.Descriptors.TrackedChangesMnOperationalPassageDescriptorKeyChange> KeyChangesOperationalPassageDescriptors(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);
        ApiResponse<List<RalvoBex.MN.Sdk.Models.Descriptors.TrackedChangesMnOperationalPassageDescriptorKeyChange>> KeyChangesOperationalPassageDescriptorsWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);

        /// <summary>
        /// Create takes only the body, with no id and no ifMatch. The sync form returns void, so a
        /// caller needing anything from the reply must use the WithHttpInfo form.
        /// </summary>
        void PostOperationalPassageDescriptor(MnOperationalPassageDescriptor operationalPassageDescriptor);
        ApiResponse<Object> PostOperationalPassageDescriptorWithHttpInfo(RalvoBex.MN.Sdk.Models.Descriptors.MnOperationalPassageDescriptor operationalPassageDescriptor);

        /// <summary>
        /// Update takes the id and the body as separate arguments. The signature does not tie the
        /// id to any field of the body, so keeping them consistent rests with the caller or the
        /// implementation.
        /// </summary>
        void PutOperationalPassageDescriptor(string id, MnOperationalPassageDescriptor operationalPassageDescriptor, string ifMatch = default);
        ApiResponse<Object> PutOperationalPassageDescriptorWithHttpInfo(string id, RalvoBex.MN.Sdk.Models.Descriptors.MnOperationalPassageDescriptor operationalPassageDescriptor, string ifMatch = default);

        /// <summary>
        /// The async counterparts start here and mirror the synchronous members above one for one,
        /// returning Task or Task&lt;T&gt; in place of void or T. None accepts a CancellationToken,
        /// so a started call cannot be cancelled through this interface.
        /// </summary>
        Task DeleteOperationalPassageDescriptorByIdAsync(string id, string ifMatch = default);

        Task<ApiResponse<Object>> DeleteOperationalPassageDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = default);

        Task<List<RalvoBex.MN.Sdk.Models.Descriptors.TrackedChangesMnOperationalPassageDescriptorDelete>> DeletesOperationalPassageDescriptorsAsync(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);

        Task<ApiResponse<List<RalvoBex.MN.Sdk.Models.Descriptors.TrackedChangesMnOperationalPassageDescriptorDelete>>> DeletesOperationalPassageDescriptorsAsyncWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);

        /// <summary>
        /// Async list query with the same seven parameters, in the same order, as the sync
        /// GetOperationalPassageDescriptors, including the int? id filter in sixth place.
        /// </summary>
        Task<List<RalvoBex.MN.Sdk.Models.Descriptors.MnOperationalPassageDescriptor>> GetOperationalPassageDescriptorsAsync(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, int? operationalPassageDescriptorId = default, string snapshotIdentifier = default);

        Task<ApiResponse<List<RalvoBex.MN.Sdk.Models.Descriptors.MnOperationalPassageDescriptor>>> GetOperationalPassageDescriptorsAsyncWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, int? operationalPassageDescriptorId = default, string snapshotIdentifier = default);

        Task<RalvoBex.MN.Sdk.Models.Descriptors.MnOperationalPassageDescriptor> GetOperationalPassageDescriptorsByIdAsync(string id, string ifNoneMatch = default, string snapshotIdentifier = default);

        Task<ApiResponse<RalvoBex.MN.Sdk.Models.Descriptors.MnOperationalPassageDescriptor>> GetOperationalPassageDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = default, string snapshotIdentifier = default);

        Task<List<RalvoBex.MN.Sdk.Models.Descriptors.TrackedChangesMnOperationalPassageDescriptorKeyChange>> KeyChangesOperationalPassageDescriptorsAsync(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);

        Task<ApiResponse<List<RalvoBex.MN.Sdk.Models.Descriptors.TrackedChangesMnOperationalPassageDescriptorKeyChange>>> KeyChangesOperationalPassageDescriptorsAsyncWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);

        Task PostOperationalPassageDescriptorAsync(RalvoBex.MN.Sdk.Models.Descriptors.MnOperationalPassageDescriptor operationalPassageDescriptor);

        Task<ApiResponse<Object>> PostOperationalPassageDescriptorAsyncWithHttpInfo(RalvoBex.MN.Sdk.Models.Descriptors.MnOperationalPassageDescriptor operationalPassageDescriptor);

        /// <summary>
        /// Async update keeps the id, body, ifMatch order of the sync Put and completes with no
        /// result. The WithHttpInfo form below yields ApiResponse&lt;Object&gt;.
        /// </summary>
        Task PutOperationalPassageDescriptorAsync(string id, RalvoBex.MN.Sdk.Models.Descriptors.MnOperationalPassageDescriptor operationalPassageDescriptor, string ifMatch = default);

        Task<ApiResponse<Object>> PutOperationalPassageDescriptorAsyncWithHttpInfo(string id, RalvoBex.MN.Sdk.Models.Descriptors.MnOperationalPassageDescriptor operationalPassageDescriptor, string ifMatch = default);

    }
}
