/*
 * Gives the client contract for visa descriptors as seven operations (delete by id, list
 * deletions, list, get by id, list key changes, post, put). Each is available plain or
 * WithHttpInfo, which adds the ApiResponse wrapper, and each of those is available sync or as an
 * Async Task. List-style reads share optional offset, limit, min/max change version, totalCount
 * and snapshotIdentifier arguments. The by-id and write calls use a string id and a
 * RalvoBexVisaDescriptor body. There is no shared state, so everything beyond these signatures
 * lives in the implementing class.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// The visa models carry a RalvoBex prefix, not the Edfixcrdc or Ne prefixes of the sibling
    /// interfaces, so type names differ even where members line up.
    /// </summary>
    public interface IVisaDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// The string id here differs in type from the int? visaDescriptorId filter on the list
        /// query; ifMatch falls back to null.
        /// </summary>
        void DeleteVisaDescriptorById(string id, string ifMatch = default);

        /// <summary>
        /// Exposes the ApiResponse&lt;object&gt; wrapper for a delete whose plain form returns
        /// void.
        /// </summary>
        ApiResponse<object> DeleteVisaDescriptorByIdWithHttpInfo(string id, string ifMatch = default);

        /// <summary>
        /// Returns TrackedChanges…Delete items, and all six arguments are optional and null by
        /// default.
        /// </summary>
        List<TrackedChangesRalvoBexVisaDescriptorDelete> DeletesVisaDescriptors(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);

        ApiResponse<List<TrackedChangesRalvoBexVisaDescriptorDelete>> DeletesVisaDescriptorsWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);

        /// <summary>
        /// One more parameter than the deletion and key-change queries: visaDescriptorId sits in
        /// sixth place, pushing snapshotIdentifier to seventh, which matters to positional callers.
        /// </summary>
        List<RalvoBexVisaDescriptor> GetVisaDescriptors(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, int? visaDescriptorId = default, string snapshotIdentifier = default);

        ApiResponse<List<RalvoBexVisaDescriptor>> GetVisaDescriptorsWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, int? visaDescriptorId = default, string snapshotIdentifier = default);

        /// <summary>
        /// Uses ifNoneMatch plus snapshotIdentifier, whereas put and delete use ifMatch and have no
        /// snapshot argument.
        /// </summary>
        RalvoBexVisaDescriptor GetVisaDescriptorsById(string id, string ifNoneMatch = default, string snapshotIdentifier = default);

        ApiResponse<RalvoBexVisaDescriptor> GetVisaDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = default, string snapshotIdentifier = default);

        /// <summary>
        /// Same six optional arguments as DeletesVisaDescriptors, but the results are KeyChange
        /// entries.
        /// </summary>
        List<TrackedChangesRalvoBexVisaDescriptorKeyChange> KeyChangesVisaDescriptors(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);

        ApiResponse<List<TrackedChangesRalvoBexVisaDescriptorKeyChange>> KeyChangesVisaDescriptorsWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);

        /// <summary>
        /// Accepts only the body; there is no id or ifMatch, in contrast to PutVisaDescriptor.
        /// </summary>
        void PostVisaDescriptor(RalvoBexVisaDescriptor visaDescriptor);

        ApiResponse<object> PostVisaDescriptorWithHttpInfo(RalvoBexVisaDescriptor visaDescriptor);

        /// <summary>
        /// Requires id and body; ifMatch alone is optional.
        /// </summary>
        void PutVisaDescriptor(string id, RalvoBexVisaDescriptor visaDescriptor, string ifMatch = default);

        ApiResponse<object> PutVisaDescriptorWithHttpInfo(string id, RalvoBexVisaDescriptor visaDescriptor, string ifMatch = default);

        /// <summary>
        /// The async members copy the synchronous list above with identical parameters and
        /// defaults, naming each with Async ahead of WithHttpInfo.
        /// </summary>
        Task DeleteVisaDescriptorByIdAsync(string id, string ifMatch = default);

        Task<ApiResponse<object>> DeleteVisaDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = default);

        Task<List<TrackedChangesRalvoBexVisaDescriptorDelete>> DeletesVisaDescriptorsAsync(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);

        Task<ApiResponse<List<TrackedChangesRalvoBexVisaDescriptorDelete>>> DeletesVisaDescriptorsAsyncWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);

        Task<List<RalvoBexVisaDescriptor>> GetVisaDescriptorsAsync(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, int? visaDescriptorId = default, string snapshotIdentifier = default);

        Task<ApiResponse<List<RalvoBexVisaDescriptor>>> GetVisaDescriptorsAsyncWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, int? visaDescriptorId = default, string snapshotIdentifier = default);

        Task<RalvoBexVisaDescriptor> GetVisaDescriptorsByIdAsync(string id, string ifNoneMatch = default, string snapshotIdentifier = default);

        Task<ApiResponse<RalvoBexVisaDescriptor>> GetVisaDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = default, string snapshotIdentifier = default);

        Task<List<TrackedChangesRalvoBexVisaDescriptorKeyChange>> KeyChangesVisaDescriptorsAsync(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);

        Task<ApiResponse<List<TrackedChangesRalvoBexVisaDescriptorKeyChange>>> KeyChangesVisaDescriptorsAsyncWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);

        Task PostVisaDescriptorAsync(RalvoBexVisaDescriptor visaDescriptor);

        Task<ApiResponse<object>> PostVisaDescriptorAsyncWithHttpInfo(RalvoBexVisaDescriptor visaDescriptor);

        Task PutVisaDescriptorAsync(string id, RalvoBexVisaDescriptor visaDescriptor, string ifMatch = default);

        Task<ApiResponse<object>> PutVisaDescriptorAsyncWithHttpInfo(string id, RalvoBexVisaDescriptor visaDescriptor, string ifMatch = default);
    }
}
