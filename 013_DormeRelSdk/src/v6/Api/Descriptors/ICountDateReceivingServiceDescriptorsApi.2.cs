/*
 * Declares the client-side contract for seven operations on WiCountDateReceivingServiceDescriptor
 * records: delete by id, list tracked deletions, list descriptors, fetch one by id, list key
 * changes, Post a body, and Put a body under an id. Each operation appears four times, as a
 * blocking call, a blocking call returning ApiResponse, a Task, and a Task of ApiResponse, always
 * with the same parameters in the same order. Optional arguments are nullable numbers or flags, or
 * strings defaulting to null.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v6.Models.Descriptors;

namespace DormeRel.Sdk.v6.Api.Descriptors
{
    /// <summary>
    /// Declares 28 members, 14 blocking and 14 Task-based. Implementations must provide them all in
    /// addition to the IApiAccessor members.
    /// </summary>
    public interface ICountDateReceivingServiceDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// id is the only required argument, and ifMatch can be left out. Nothing is returned, so
        /// callers needing the response use the WithHttpInfo form.
        /// </summary>
        void DeleteCountDateReceivingServiceDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// Takes the same inputs as the void form, with an ApiResponse&lt;Object&gt; result because
        /// no typed payload is declared.
        /// </summary>
        ApiResponse<Object> DeleteCountDateReceivingServiceDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Every filter is an optional nullable or a null-defaulting string. The entries are
        /// TrackedChangesWiCountDateReceivingServiceDescriptorDelete rather than the descriptor
        /// type.
        /// </summary>
        List<TrackedChangesWiCountDateReceivingServiceDescriptorDelete> DeletesCountDateReceivingServiceDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesWiCountDateReceivingServiceDescriptorDelete>> DeletesCountDateReceivingServiceDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// countDateReceivingServiceDescriptorId, an int?, is inserted sixth, before
        /// snapshotIdentifier. This makes the positional order differ from the Deletes and
        /// KeyChanges queries; naming snapshotIdentifier avoids binding it to the id filter by
        /// mistake.
        /// </summary>
        List<WiCountDateReceivingServiceDescriptor> GetCountDateReceivingServiceDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? countDateReceivingServiceDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<WiCountDateReceivingServiceDescriptor>> GetCountDateReceivingServiceDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? countDateReceivingServiceDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// The id here is a string, while the list filter is an int?, so a value for one does not
        /// type-check for the other without conversion.
        /// </summary>
        WiCountDateReceivingServiceDescriptor GetCountDateReceivingServiceDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<WiCountDateReceivingServiceDescriptor> GetCountDateReceivingServiceDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// The parameter list is identical to the Deletes query: six optional filters ending with
        /// snapshotIdentifier.
        /// </summary>
        List<TrackedChangesWiCountDateReceivingServiceDescriptorKeyChange> KeyChangesCountDateReceivingServiceDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesWiCountDateReceivingServiceDescriptorKeyChange>> KeyChangesCountDateReceivingServiceDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Accepts only the body. Unlike Put, it takes no id and no ifMatch.
        /// </summary>
        void PostCountDateReceivingServiceDescriptor(WiCountDateReceivingServiceDescriptor countDateReceivingServiceDescriptor);
        ApiResponse<Object> PostCountDateReceivingServiceDescriptorWithHttpInfo(WiCountDateReceivingServiceDescriptor countDateReceivingServiceDescriptor);
        /// <summary>
        /// id and body must be supplied, and ifMatch, last in the list, is optional.
        /// </summary>
        void PutCountDateReceivingServiceDescriptor(string id, WiCountDateReceivingServiceDescriptor countDateReceivingServiceDescriptor, string ifMatch = null);
        ApiResponse<Object> PutCountDateReceivingServiceDescriptorWithHttpInfo(string id, WiCountDateReceivingServiceDescriptor countDateReceivingServiceDescriptor, string ifMatch = null);
        /// <summary>
        /// From here the Task-based members repeat the blocking ones one for one, with the same
        /// parameters. A plain Task takes the place of void.
        /// </summary>
        Task DeleteCountDateReceivingServiceDescriptorByIdAsync(string id, string ifMatch = null);
        /// <summary>
        /// The suffix order is AsyncWithHttpInfo, so lookups by name must match that order.
        /// </summary>
        Task<ApiResponse<Object>> DeleteCountDateReceivingServiceDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<TrackedChangesWiCountDateReceivingServiceDescriptorDelete>> DeletesCountDateReceivingServiceDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesWiCountDateReceivingServiceDescriptorDelete>>> DeletesCountDateReceivingServiceDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// costRateDescriptor-style ordering holds here too: countDateReceivingServiceDescriptorId
        /// precedes snapshotIdentifier.
        /// </summary>
        Task<List<WiCountDateReceivingServiceDescriptor>> GetCountDateReceivingServiceDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? countDateReceivingServiceDescriptorId = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<WiCountDateReceivingServiceDescriptor>>> GetCountDateReceivingServiceDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? countDateReceivingServiceDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes the same optional ifNoneMatch and snapshotIdentifier as the blocking by-id call,
        /// with a string id.
        /// </summary>
        Task<WiCountDateReceivingServiceDescriptor> GetCountDateReceivingServiceDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<WiCountDateReceivingServiceDescriptor>> GetCountDateReceivingServiceDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<List<TrackedChangesWiCountDateReceivingServiceDescriptorKeyChange>> KeyChangesCountDateReceivingServiceDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesWiCountDateReceivingServiceDescriptorKeyChange>>> KeyChangesCountDateReceivingServiceDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The returned Task has no value. The AsyncWithHttpInfo variant carries the
        /// ApiResponse&lt;Object&gt;.
        /// </summary>
        Task PostCountDateReceivingServiceDescriptorAsync(WiCountDateReceivingServiceDescriptor countDateReceivingServiceDescriptor);
        Task<ApiResponse<Object>> PostCountDateReceivingServiceDescriptorAsyncWithHttpInfo(WiCountDateReceivingServiceDescriptor countDateReceivingServiceDescriptor);
        /// <summary>
        /// Mirrors the blocking Put: id and body are required, and ifMatch may be omitted.
        /// </summary>
        Task PutCountDateReceivingServiceDescriptorAsync(string id, WiCountDateReceivingServiceDescriptor countDateReceivingServiceDescriptor, string ifMatch = null);
        Task<ApiResponse<Object>> PutCountDateReceivingServiceDescriptorAsyncWithHttpInfo(string id, WiCountDateReceivingServiceDescriptor countDateReceivingServiceDescriptor, string ifMatch = null);
    }
}
