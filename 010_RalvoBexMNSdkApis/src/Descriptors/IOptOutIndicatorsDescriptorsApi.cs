/*
 * Defines the client contract for MnOptOutIndicatorsDescriptor records. Seven operations are each
 * exposed as a synchronous call, a synchronous WithHttpInfo call returning ApiResponse, an async
 * call, and an async WithHttpInfo call. The deletion and key-change feeds take offset, limit, two
 * long? change-version bounds, totalCount and snapshotIdentifier. The plain list query adds an
 * int? optOutIndicatorsDescriptorId ahead of snapshotIdentifier. Single-record reads, updates and
 * deletes take a string id, and all optional arguments default to null.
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
    /// As with the sibling descriptor interfaces, every member here inherits the IApiAccessor
    /// contract through this interface. Implementations must supply all four shapes of each
    /// operation.
    /// </summary>
    public interface IOptOutIndicatorsDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Deletes by string id, with an optional ifMatch defaulting to null. The void form
        /// discards the reply, and the WithHttpInfo form returns it as ApiResponse&lt;Object&gt;.
        /// </summary>
        void DeleteOptOutIndicatorsDescriptorById(string id, string ifMatch = default);
        ApiResponse<Object> DeleteOptOutIndicatorsDescriptorByIdWithHttpInfo(string id, string ifMatch = default);

        /// <summary>
        /// Deletion feed returning TrackedChangesMnOptOutIndicatorsDescriptorDelete items. The
        /// totalCount flag is a bool?, so null, false and true are three distinct values the
        /// implementation receives.
        /// </summary>
        List<RalvoBex.MN.Sdk.Models.Descriptors.TrackedChangesMnOptOutIndicatorsDescriptorDelete> DeletesOptOutIndicatorsDescriptors(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);
        ApiResponse<List<RalvoBex.MN.Sdk.Models.Descriptors.TrackedChangesMnOptOutIndicatorsDescriptorDelete>> DeletesOptOutIndicatorsDescriptorsWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);

        /// <summary>
        /// This list query is the only one taking the int? optOutIndicatorsDescriptorId filter.
        /// Because it sits before snapshotIdentifier, calls passing a snapshot should name the
        /// argument rather than rely on position.
        /// </summary>
        List<RalvoBex.MN.Sdk.Models.Descriptors.MnOptOutIndicatorsDescriptor> GetOptOutIndicatorsDescriptors(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, int? optOutIndicatorsDescriptorId = default, string snapshotIdentifier = default);
        ApiResponse<List<RalvoBex.MN.Sdk.Models.Descriptors.MnOptOutIndicatorsDescriptor>> GetOptOutIndicatorsDescriptorsWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, int? optOutIndicatorsDescriptorId = default, string snapshotIdentifier = default);

        /// <summary>
        /// Single-record read by string id, returning the model itself. Both ifNoneMatch and
        /// snapshotIdentifier are optional strings.
        /// </summary>
        RalvoBex.MN.Sdk.Models.Descriptors.MnOptOutIndicatorsDescriptor GetOptOutIndicatorsDescriptorsById(string id, string ifNoneMatch = default, string snapshotIdentifier = default);
        ApiResponse<RalvoBex.MN.Sdk.Models.Descriptors.MnOptOutIndicatorsDescriptor> GetOptOutIndicatorsDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = default, string snapshotIdentifier = default);

        /// <summary>
        /// Key-change feed sharing the exact parameter list of the deletion feed, with items typed
        /// TrackedChangesMnOptOutIndicatorsDescriptorKeyChange.
        /// </summary>
        List<RalvoBex.MN.Sdk.Models.Descriptors.TrackedChangesMnOptOutIndicatorsDescriptorKeyChange> KeyChangesOptOutIndicatorsDescriptors(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);
        ApiResponse<List<RalvoBex.MN.Sdk.Models.Descriptors.TrackedChangesMnOptOutIndicatorsDescriptorKeyChange>> KeyChangesOptOutIndicatorsDescriptorsWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);

        /// <summary>
        /// Create takes just the MnOptOutIndicatorsDescriptor body and returns void. Use the
        /// WithHttpInfo form when the reply matters.
        /// </summary>
        void PostOptOutIndicatorsDescriptor(MnOptOutIndicatorsDescriptor optOutIndicatorsDescriptor);
        ApiResponse<Object> PostOptOutIndicatorsDescriptorWithHttpInfo(RalvoBex.MN.Sdk.Models.Descriptors.MnOptOutIndicatorsDescriptor optOutIndicatorsDescriptor);

        /// <summary>
        /// Update takes the id and body separately, then the optional ifMatch. Nothing in the
        /// signature ensures the id matches the body.
        /// </summary>
        void PutOptOutIndicatorsDescriptor(string id, MnOptOutIndicatorsDescriptor optOutIndicatorsDescriptor, string ifMatch = default);
        ApiResponse<Object> PutOptOutIndicatorsDescriptorWithHttpInfo(string id, RalvoBex.MN.Sdk.Models.Descriptors.MnOptOutIndicatorsDescriptor optOutIndicatorsDescriptor, string ifMatch = default);

        /// <summary>
        /// Async versions start here, one for each sync member above with identical parameters.
        /// None takes a CancellationToken.
        /// </summary>
        Task DeleteOptOutIndicatorsDescriptorByIdAsync(string id, string ifMatch = default);

        Task<ApiResponse<Object>> DeleteOptOutIndicatorsDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = default);

        Task<List<RalvoBex.MN.Sdk.Models.Descriptors.TrackedChangesMnOptOutIndicatorsDescriptorDelete>> DeletesOptOutIndicatorsDescriptorsAsync(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);

        Task<ApiResponse<List<RalvoBex.MN.Sdk.Models.Descriptors.TrackedChangesMnOptOutIndicatorsDescriptorDelete>>> DeletesOptOutIndicatorsDescriptorsAsyncWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);

        /// <summary>
        /// Async list query, keeping the id filter in sixth position and snapshotIdentifier in
        /// seventh, as in the sync form.
        /// </summary>
        Task<List<RalvoBex.MN.Sdk.Models.Descriptors.MnOptOutIndicatorsDescriptor>> GetOptOutIndicatorsDescriptorsAsync(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, int? optOutIndicatorsDescriptorId = default, string snapshotIdentifier = default);

        Task<ApiResponse<List<RalvoBex.MN.Sdk.Models.Descriptors.MnOptOutIndicatorsDescriptor>>> GetOptOutIndicatorsDescriptorsAsyncWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, int? optOutIndicatorsDescriptorId = default, string snapshotIdentifier = default);

        Task<RalvoBex.MN.Sdk.Models.Descriptors.MnOptOutIndicatorsDescriptor> GetOptOutIndicatorsDescriptorsByIdAsync(string id, string ifNoneMatch = default, string snapshotIdentifier = default);

        Task<ApiResponse<RalvoBex.MN.Sdk.Models.Descriptors.MnOptOutIndicatorsDescriptor>> GetOptOutIndicatorsDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = default, string snapshotIdentifier = default);

        Task<List<RalvoBex.MN.Sdk.Models.Descriptors.TrackedChangesMnOptOutIndicatorsDescriptorKeyChange>> KeyChangesOptOutIndicatorsDescriptorsAsync(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);

        Task<ApiResponse<List<RalvoBex.MN.Sdk.Models.Descriptors.TrackedChangesMnOptOutIndicatorsDescriptorKeyChange>>> KeyChangesOptOutIndicatorsDescriptorsAsyncWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);

        /// <summary>
        /// Async create. The Task completes with no value, while the WithHttpInfo form below
        /// completes with ApiResponse&lt;Object&gt;.
        /// </summary>
        Task PostOptOutIndicatorsDescriptorAsync(RalvoBex.MN.Sdk.Models.Descriptors.MnOptOutIndicatorsDescriptor optOutIndicatorsDescriptor);

        Task<ApiResponse<Object>> PostOptOutIndicatorsDescriptorAsyncWithHttpInfo(RalvoBex.MN.Sdk.Models.Descriptors.MnOptOutIndicatorsDescriptor optOutIndicatorsDescriptor);

        /// <summary>
        /// Async update with the same id, body, ifMatch order as the sync Put.
        /// </summary>
        Task PutOptOutIndicatorsDescriptorAsync(string id, RalvoBex.MN.Sdk.Models.Descriptors.MnOptOutIndicatorsDescriptor optOutIndicatorsDescriptor, string ifMatch = default);

        Task<ApiResponse<Object>> PutOptOutIndicatorsDescriptorAsyncWithHttpInfo(string id, RalvoBex.MN.Sdk.Models.Descriptors.MnOptOutIndicatorsDescriptor optOutIndicatorsDescriptor, string ifMatch = default);

    }
}
