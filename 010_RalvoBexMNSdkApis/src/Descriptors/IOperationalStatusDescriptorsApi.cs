/*
 * Gives callers blocking and Task-based access to RalvoBexOperationalStatusDescriptor records.
 * There are seven operations: delete by id, list of deletions, list, get by id, list of key
 * changes, create and update. Each appears as four members, so a change to one operation's
 * parameters has to be made in four places. The plain forms hand back the payload or nothing,
 * while the WithHttpInfo forms hand back a generic ApiResponse whose type argument is that
 * payload, or Object for calls without one. Every optional parameter is written with default, so
 * omitted arguments reach the implementation as null.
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
    /// Contract for the operational status descriptor endpoints. It follows the same four-way
    /// pattern and the same parameter order as the other descriptor interfaces, with model types
    /// that carry the RalvoBex prefix.
    /// </summary>
    public interface IOperationalStatusDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Delete takes the string id first and an optional ifMatch that is null when omitted.
        /// Neither the void form nor the ApiResponse&lt;Object&gt; form returns the deleted record.
        /// </summary>
        void DeleteOperationalStatusDescriptorById(string id, string ifMatch = default);
        ApiResponse<Object> DeleteOperationalStatusDescriptorByIdWithHttpInfo(string id, string ifMatch = default);

        /// <summary>
        /// Returns deletion entries typed TrackedChangesRalvoBexOperationalStatusDescriptorDelete.
        /// A change-version window is given by the pair of long? bounds, and either bound may be
        /// left null independently of the other.
        /// </summary>
        List<RalvoBex.MN.Sdk.Models.Descriptors.TrackedChangesRalvoBexOperationalStatusDescriptorDelete> DeletesOperationalStatusDescriptors(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);
        ApiResponse<List<RalvoBex.MN.Sdk.Models.Descriptors.TrackedChangesRalvoBexOperationalStatusDescriptorDelete>> DeletesOperationalStatusDescriptorsWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);

        /// <summary>
        /// The sixth parameter here is the int? operationalStatusDescriptorId filter, and
        /// snapshotIdentifier moves to seventh. A positional call copied from the Deletes or
        /// KeyChanges query would put a string where an int? is expected.
        /// </summary>
        List<RalvoBex.MN.Sdk.Models.Descriptors.RalvoBexOperationalStatusDescriptor> GetOperationalStatusDescriptors(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, int? operationalStatusDescriptorId = default, string snapshotIdentifier = default);
        ApiResponse<List<RalvoBex.MN.Sdk.Models.Descriptors.RalvoBexOperationalStatusDescriptor>> GetOperationalStatusDescriptorsWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, int? operationalStatusDescriptorId = default, string snapshotIdentifier = default);

        /// <summary>
        /// Returns a single RalvoBexOperationalStatusDescriptor for a string id. The integer-typed
        /// id filter of the list query and this string id are different parameter types, so values
        /// are not interchangeable without conversion.
        /// </summary>
        RalvoBex.MN.Sdk.Models.Descriptors.RalvoBexOperationalStatusDescriptor GetOperationalStatusDescriptorsById(string id, string ifNoneMatch = default, string snapshotIdentifier = default);
        ApiResponse<RalvoBex.MN.Sdk.Models.Descriptors.RalvoBexOperationalStatusDescriptor> GetOperationalStatusDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = default, string snapshotIdentifier = default);

        /// <summary>
        /// Key-change feed with exactly the parameters of the deletion feed, returning
        /// TrackedChangesRalvoBexOperationalStatusDescriptorKeyChange items. One paging loop can
        /// drive both feeds by swapping the method.
        /// </summary>
        List<RalvoBex.MN.Sdk.Models.Descriptors.TrackedChangesRalvoBexOperationalStatusDescriptorKeyChange> KeyChangesOperationalStatusDescriptors(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);
        ApiResponse<List<RalvoBex.MN.Sdk.Models.Descriptors.TrackedChangesRalvoBexOperationalStatusDescriptorKeyChange>> KeyChangesOperationalStatusDescriptorsWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);

        /// <summary>
        /// Create accepts only the descriptor body. There is no ifMatch here, unlike delete and
        /// update, and the void result gives the caller nothing back.
        /// </summary>
        void PostOperationalStatusDescriptor(RalvoBexOperationalStatusDescriptor operationalStatusDescriptor);
        ApiResponse<Object> PostOperationalStatusDescriptorWithHttpInfo(RalvoBex.MN.Sdk.Models.Descriptors.RalvoBexOperationalStatusDescriptor operationalStatusDescriptor);

        /// <summary>
        /// Update passes the id separately from the body, followed by an optional ifMatch. The body
        /// type is the same RalvoBexOperationalStatusDescriptor used by create and get.
        /// </summary>
        void PutOperationalStatusDescriptor(string id, RalvoBexOperationalStatusDescriptor operationalStatusDescriptor, string ifMatch = default);
        ApiResponse<Object> PutOperationalStatusDescriptorWithHttpInfo(string id, RalvoBex.MN.Sdk.Models.Descriptors.RalvoBexOperationalStatusDescriptor operationalStatusDescriptor, string ifMatch = default);

        /// <summary>
        /// The asynchronous members begin here, keeping the argument lists of the synchronous ones
        /// unchanged. The void operations become Task, and the rest become Task of the same result.
        /// </summary>
        Task DeleteOperationalStatusDescriptorByIdAsync(string id, string ifMatch = default);

        Task<ApiResponse<Object>> DeleteOperationalStatusDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = default);

        Task<List<RalvoBex.MN.Sdk.Models.Descriptors.TrackedChangesRalvoBexOperationalStatusDescriptorDelete>> DeletesOperationalStatusDescriptorsAsync(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);

        Task<ApiResponse<List<RalvoBex.MN.Sdk.Models.Descriptors.TrackedChangesRalvoBexOperationalStatusDescriptorDelete>>> DeletesOperationalStatusDescriptorsAsyncWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);

        /// <summary>
        /// Async list query, with the id filter still sixth and snapshotIdentifier last. Keep this
        /// order matched to the sync version when editing either.
        /// </summary>
        Task<List<RalvoBex.MN.Sdk.Models.Descriptors.RalvoBexOperationalStatusDescriptor>> GetOperationalStatusDescriptorsAsync(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, int? operationalStatusDescriptorId = default, string snapshotIdentifier = default);

        Task<ApiResponse<List<RalvoBex.MN.Sdk.Models.Descriptors.RalvoBexOperationalStatusDescriptor>>> GetOperationalStatusDescriptorsAsyncWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, int? operationalStatusDescriptorId = default, string snapshotIdentifier = default);

        /// <summary>
        /// Async single-record fetch. Awaiting it yields the descriptor itself, while the
        /// WithHttpInfo form below yields it inside ApiResponse.
        /// </summary>
        Task<RalvoBex.MN.Sdk.Models.Descriptors.RalvoBexOperationalStatusDescriptor> GetOperationalStatusDescriptorsByIdAsync(string id, string ifNoneMatch = default, string snapshotIdentifier = default);

        Task<ApiResponse<RalvoBex.MN.Sdk.Models.Descriptors.RalvoBexOperationalStatusDescriptor>> GetOperationalStatusDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = default, string snapshotIdentifier = default);

        Task<List<RalvoBex.MN.Sdk.Models.Descriptors.TrackedChangesRalvoBexOperationalStatusDescriptorKeyChange>> KeyChangesOperationalStatusDescriptorsAsync(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);

        Task<ApiResponse<List<RalvoBex.MN.Sdk.Models.Descriptors.TrackedChangesRalvoBexOperationalStatusDescriptorKeyChange>>> KeyChangesOperationalStatusDescriptorsAsyncWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);

        /// <summary>
        /// Async create with the body as its only argument, completing with no result.
        /// </summary>
        Task PostOperationalStatusDescriptorAsync(RalvoBex.MN.Sdk.Models.Descriptors.RalvoBexOperationalStatusDescriptor operationalStatusDescriptor);

        Task<ApiResponse<Object>> PostOperationalStatusDescriptorAsyncWithHttpInfo(RalvoBex.MN.Sdk.Models.Descriptors.RalvoBexOperationalStatusDescriptor operationalStatusDescriptor);

        /// <summary>
        /// Async update. The ifMatch argument stays optional and last, as in every other update and
        /// delete member of this interface.
        /// </summary>
        Task PutOperationalStatusDescriptorAsync(string id, RalvoBex.MN.Sdk.Models.Descriptors.RalvoBexOperationalStatusDescriptor operationalStatusDescriptor, string ifMatch = default);

        Task<ApiResponse<Object>> PutOperationalStatusDescriptorAsyncWithHttpInfo(string id, RalvoBex.MN.Sdk.Models.Descriptors.RalvoBexOperationalStatusDescriptor operationalStatusDescriptor, string ifMatch = default);

    }
}
