/*
 * Declares the client contract for administrative funding control descriptors as seven operations:
 * delete by id, list deletions, list, get by id, list key changes, create and replace. Each
 * operation appears in four forms, a plain synchronous call, a synchronous WithHttpInfo call, an
 * Async call and an AsyncWithHttpInfo call, so the interface has 28 members. Every argument other
 * than id and the model is nullable and defaults to null, so a caller passes only the filters it
 * wants. The model and change-record types come from the Composites models namespace, and
 * ApiResponse comes from the client namespace.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;
namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// Any implementation must also satisfy IApiAccessor, so code holding this interface can reach
    /// the members of both contracts through one reference.
    /// </summary>
    public interface IAdministrativeFundingControlDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Returns nothing, so success is only the absence of an exception; the WithHttpInfo twin
        /// on the next line returns ApiResponse&lt;object&gt; for callers that need the response
        /// wrapper. ifMatch may be omitted.
        /// </summary>
        void DeleteAdministrativeFundingControlDescriptorById(string id, string ifMatch = null);
        ApiResponse<object> DeleteAdministrativeFundingControlDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Returns TrackedChanges…Delete records, a different type from the descriptor model.
        /// Unlike the list call below, it takes no descriptor id filter. For example,
        /// DeletesAdministrativeFundingControlDescriptors(limit: 25) leaves offset, both change
        /// versions, totalCount and snapshotIdentifier null.
        /// </summary>
        List<TrackedChangesRalvoBexAdministrativeFundingControlDescriptorDelete> DeletesAdministrativeFundingControlDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexAdministrativeFundingControlDescriptorDelete>> DeletesAdministrativeFundingControlDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes the same filters as the deletes call plus
        /// administrativeFundingControlDescriptorId, which is an int? here while the by-id members
        /// take a string id, so the two identifiers cannot be swapped for each other.
        /// </summary>
        List<RalvoBexAdministrativeFundingControlDescriptor> GetAdministrativeFundingControlDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? administrativeFundingControlDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexAdministrativeFundingControlDescriptor>> GetAdministrativeFundingControlDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? administrativeFundingControlDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// This is the only member that takes ifNoneMatch rather than ifMatch. It returns a single
        /// model instead of a list.
        /// </summary>
        RalvoBexAdministrativeFundingControlDescriptor GetAdministrativeFundingControlDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexAdministrativeFundingControlDescriptor> GetAdministrativeFundingControlDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes exactly the same parameter list as the deletes call but returns KeyChange records,
        /// so callers that page through both streams can share one set of paging and version
        /// values.
        /// </summary>
        List<TrackedChangesRalvoBexAdministrativeFundingControlDescriptorKeyChange> KeyChangesAdministrativeFundingControlDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexAdministrativeFundingControlDescriptorKeyChange>> KeyChangesAdministrativeFundingControlDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes only the model, with no id and no ifMatch, so the model is the only input the
        /// caller supplies.
        /// </summary>
        void PostAdministrativeFundingControlDescriptor(RalvoBexAdministrativeFundingControlDescriptor administrativeFundingControlDescriptor);
        ApiResponse<object> PostAdministrativeFundingControlDescriptorWithHttpInfo(RalvoBexAdministrativeFundingControlDescriptor administrativeFundingControlDescriptor);
        /// <summary>
        /// Unlike the create call, this takes both the string id and the model, and ifMatch is
        /// optional.
        /// </summary>
        void PutAdministrativeFundingControlDescriptor(string id, RalvoBexAdministrativeFundingControlDescriptor administrativeFundingControlDescriptor, string ifMatch = null);
        ApiResponse<object> PutAdministrativeFundingControlDescriptorWithHttpInfo(string id, RalvoBexAdministrativeFundingControlDescriptor administrativeFundingControlDescriptor, string ifMatch = null);
        /// <summary>
        /// From here on, each Task-returning member repeats a synchronous member's name, parameters
        /// and defaults. A change to one parameter list has to be made in all four forms of that
        /// operation, or the forms stop matching.
        /// </summary>
        Task DeleteAdministrativeFundingControlDescriptorByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<object>> DeleteAdministrativeFundingControlDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// The asynchronous form of the deletes listing, with the same six optional filters.
        /// </summary>
        Task<List<TrackedChangesRalvoBexAdministrativeFundingControlDescriptorDelete>> DeletesAdministrativeFundingControlDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexAdministrativeFundingControlDescriptorDelete>>> DeletesAdministrativeFundingControlDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The asynchronous list call keeps the int? descriptor id filter from its synchronous
        /// form.
        /// </summary>
        Task<List<RalvoBexAdministrativeFundingControlDescriptor>> GetAdministrativeFundingControlDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? administrativeFundingControlDescriptorId = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexAdministrativeFundingControlDescriptor>>> GetAdministrativeFundingControlDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? administrativeFundingControlDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// The asynchronous single-item read still takes ifNoneMatch.
        /// </summary>
        Task<RalvoBexAdministrativeFundingControlDescriptor> GetAdministrativeFundingControlDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexAdministrativeFundingControlDescriptor>> GetAdministrativeFundingControlDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// The asynchronous key-change listing returns the KeyChange records inside a Task.
        /// </summary>
        Task<List<TrackedChangesRalvoBexAdministrativeFundingControlDescriptorKeyChange>> KeyChangesAdministrativeFundingControlDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexAdministrativeFundingControlDescriptorKeyChange>>> KeyChangesAdministrativeFundingControlDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The asynchronous create completes as a plain Task, and its WithHttpInfo twin below
        /// yields ApiResponse&lt;object&gt;.
        /// </summary>
        Task PostAdministrativeFundingControlDescriptorAsync(RalvoBexAdministrativeFundingControlDescriptor administrativeFundingControlDescriptor);
        Task<ApiResponse<object>> PostAdministrativeFundingControlDescriptorAsyncWithHttpInfo(RalvoBexAdministrativeFundingControlDescriptor administrativeFundingControlDescriptor);
        /// <summary>
        /// The asynchronous replace keeps the id, model and optional ifMatch order of the
        /// synchronous call.
        /// </summary>
        Task PutAdministrativeFundingControlDescriptorAsync(string id, RalvoBexAdministrativeFundingControlDescriptor administrativeFundingControlDescriptor, string ifMatch = null);
        Task<ApiResponse<object>> PutAdministrativeFundingControlDescriptorAsyncWithHttpInfo(string id, RalvoBexAdministrativeFundingControlDescriptor administrativeFundingControlDescriptor, string ifMatch = null);
    }
}
