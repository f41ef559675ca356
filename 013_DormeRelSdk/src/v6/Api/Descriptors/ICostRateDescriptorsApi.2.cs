/*
 * Declares the client-side contract for seven operations on RalvoBexCostRateDescriptor records:
 * delete by id, list tracked deletions, list descriptors, fetch one by id, list key changes, Post
 * a body, and Put a body under an id. Each operation comes in four forms: a blocking call, a
 * blocking call wrapped in ApiResponse, a Task-returning call, and a Task of ApiResponse. All four
 * forms of an operation take the same parameters in the same order. Every optional parameter is
 * nullable or a string that defaults to null, so callers pass only what they need.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v6.Models.Descriptors;

namespace DormeRel.Sdk.v6.Api.Descriptors
{
    /// <summary>
    /// Declares 28 members, 14 blocking and 14 Task-based, on top of whatever IApiAccessor itself
    /// requires, and an implementation must provide all of them.
    /// </summary>
    public interface ICostRateDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Only id is required, and ifMatch may be left out. The void return reports nothing beyond
        /// completion, so callers that need the response wrapper use the WithHttpInfo form below.
        /// </summary>
        void DeleteCostRateDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// Same inputs as the void form. The result is typed ApiResponse&lt;Object&gt; because this
        /// operation declares no typed payload.
        /// </summary>
        ApiResponse<Object> DeleteCostRateDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// All six filters are optional and default to null. The list holds
        /// TrackedChangesRalvoBexCostRateDescriptorDelete entries, not descriptors, so it cannot be
        /// passed where List&lt;RalvoBexCostRateDescriptor&gt; is expected.
        /// </summary>
        List<TrackedChangesRalvoBexCostRateDescriptorDelete> DeletesCostRateDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexCostRateDescriptorDelete>> DeletesCostRateDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The parameters match the Deletes list except for costRateDescriptorId, an int? placed
        /// before snapshotIdentifier. A positional call written for Deletes would therefore bind
        /// its sixth argument to the wrong parameter, so pass snapshotIdentifier by name.
        /// </summary>
        List<RalvoBexCostRateDescriptor> GetCostRateDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? costRateDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexCostRateDescriptor>> GetCostRateDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? costRateDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// id is a string here, while the list filter above is an int?, so the two are separate
        /// inputs with separate types. Both ifNoneMatch and snapshotIdentifier are optional.
        /// </summary>
        RalvoBexCostRateDescriptor GetCostRateDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexCostRateDescriptor> GetCostRateDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes exactly the same parameter list as the Deletes query, in the same order, but
        /// returns key-change entries.
        /// </summary>
        List<TrackedChangesRalvoBexCostRateDescriptorKeyChange> KeyChangesCostRateDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexCostRateDescriptorKeyChange>> KeyChangesCostRateDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes only the body. There is no id or ifMatch argument, unlike Put.
        /// </summary>
        void PostCostRateDescriptor(RalvoBexCostRateDescriptor costRateDescriptor);
        ApiResponse<Object> PostCostRateDescriptorWithHttpInfo(RalvoBexCostRateDescriptor costRateDescriptor);
        /// <summary>
        /// id and the body are required, and ifMatch comes last and may be omitted.
        /// </summary>
        void PutCostRateDescriptor(string id, RalvoBexCostRateDescriptor costRateDescriptor, string ifMatch = null);
        ApiResponse<Object> PutCostRateDescriptorWithHttpInfo(string id, RalvoBexCostRateDescriptor costRateDescriptor, string ifMatch = null);
        /// <summary>
        /// The Task-based members from here on mirror the blocking ones one for one, with identical
        /// parameters. A plain Task stands in for void.
        /// </summary>
        Task DeleteCostRateDescriptorByIdAsync(string id, string ifMatch = null);
        /// <summary>
        /// The suffix is AsyncWithHttpInfo rather than WithHttpInfoAsync, so searches or reflection
        /// by name must use that order.
        /// </summary>
        Task<ApiResponse<Object>> DeleteCostRateDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<TrackedChangesRalvoBexCostRateDescriptorDelete>> DeletesCostRateDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexCostRateDescriptorDelete>>> DeletesCostRateDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// As with the blocking form, costRateDescriptorId sits sixth, ahead of snapshotIdentifier.
        /// </summary>
        Task<List<RalvoBexCostRateDescriptor>> GetCostRateDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? costRateDescriptorId = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexCostRateDescriptor>>> GetCostRateDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? costRateDescriptorId = null, string snapshotIdentifier = null);
        Task<RalvoBexCostRateDescriptor> GetCostRateDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexCostRateDescriptor>> GetCostRateDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<List<TrackedChangesRalvoBexCostRateDescriptorKeyChange>> KeyChangesCostRateDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexCostRateDescriptorKeyChange>>> KeyChangesCostRateDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The Task carries no result. Use the AsyncWithHttpInfo form to receive the
        /// ApiResponse&lt;Object&gt;.
        /// </summary>
        Task PostCostRateDescriptorAsync(RalvoBexCostRateDescriptor costRateDescriptor);
        Task<ApiResponse<Object>> PostCostRateDescriptorAsyncWithHttpInfo(RalvoBexCostRateDescriptor costRateDescriptor);
        Task PutCostRateDescriptorAsync(string id, RalvoBexCostRateDescriptor costRateDescriptor, string ifMatch = null);
        Task<ApiResponse<Object>> PutCostRateDescriptorAsyncWithHttpInfo(string id, RalvoBexCostRateDescriptor costRateDescriptor, string ifMatch = null);
    }
}
