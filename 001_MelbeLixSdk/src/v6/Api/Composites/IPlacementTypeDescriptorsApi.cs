/*
 * Declares the client contract for NePlacementTypeDescriptor resources: remove one by id, list
 * them, fetch one by id, list delete records and key-change records, create one and replace one.
 * Every operation comes in four forms. There is a synchronous call that returns the payload and a
 * synchronous WithHttpInfo call that returns it wrapped in ApiResponse<T>. There are also
 * Task-based asynchronous versions of both, with the same parameters. Calls with no payload return
 * void or Task, and their WithHttpInfo forms return ApiResponse<object>.
 */
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// Extending IApiAccessor means an implementation must satisfy that interface too. Adding or
    /// changing any member here breaks every class that implements this one until it is updated.
    /// </summary>
    public interface IPlacementTypeDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// The id is a string here and in the by-id read and the replace call, while the list
        /// filter below takes an int?, so callers holding one form must convert it. ifMatch
        /// defaults to null and can be omitted.
        /// </summary>
        void DeletePlacementTypeDescriptorById (string id, string ifMatch = null);
        ApiResponse<object> DeletePlacementTypeDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Yields TrackedChangesNePlacementTypeDescriptorDelete records, not descriptors. All six
        /// parameters are nullable with null defaults, so a call such as
        /// DeletesPlacementTypeDescriptors(limit: 25) leaves the other five null. totalCount is a
        /// bool? flag, not a number.
        /// </summary>
        System.Collections.Generic.List<TrackedChangesNePlacementTypeDescriptorDelete> DeletesPlacementTypeDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<System.Collections.Generic.List<TrackedChangesNePlacementTypeDescriptorDelete>> DeletesPlacementTypeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Differs from the deletes and key-changes listings only by the placementTypeDescriptorId
        /// filter, which sits before snapshotIdentifier. Positional callers passing all seven
        /// arguments depend on that order.
        /// </summary>
        System.Collections.Generic.List<NePlacementTypeDescriptor> GetPlacementTypeDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? placementTypeDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<System.Collections.Generic.List<NePlacementTypeDescriptor>> GetPlacementTypeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? placementTypeDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes ifNoneMatch, where the delete and replace calls take ifMatch.
        /// </summary>
        NePlacementTypeDescriptor GetPlacementTypeDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<NePlacementTypeDescriptor> GetPlacementTypeDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Collections.Generic.List<TrackedChangesNePlacementTypeDescriptorKeyChange> KeyChangesPlacementTypeDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<System.Collections.Generic.List<TrackedChangesNePlacementTypeDescriptorKeyChange>> KeyChangesPlacementTypeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes only the body, with no id or ifMatch, unlike PutPlacementTypeDescriptor below,
        /// which needs both an id and the body.
        /// </summary>
        void PostPlacementTypeDescriptor (NePlacementTypeDescriptor placementTypeDescriptor);
        ApiResponse<object> PostPlacementTypeDescriptorWithHttpInfo (NePlacementTypeDescriptor placementTypeDescriptor);
        void PutPlacementTypeDescriptor (string id, NePlacementTypeDescriptor placementTypeDescriptor, string ifMatch = null);
        ApiResponse<object> PutPlacementTypeDescriptorWithHttpInfo (string id, NePlacementTypeDescriptor placementTypeDescriptor, string ifMatch = null);
        /// <summary>
        /// Task here is the same System.Threading.Tasks.Task that the other async members spell out
        /// in full. Each async member repeats the parameter list of its synchronous twin, so a
        /// signature change belongs in both.
        /// </summary>
        Task DeletePlacementTypeDescriptorByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> DeletePlacementTypeDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<TrackedChangesNePlacementTypeDescriptorDelete>> DeletesPlacementTypeDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<TrackedChangesNePlacementTypeDescriptorDelete>>> DeletesPlacementTypeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<NePlacementTypeDescriptor>> GetPlacementTypeDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? placementTypeDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<NePlacementTypeDescriptor>>> GetPlacementTypeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? placementTypeDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<NePlacementTypeDescriptor> GetPlacementTypeDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<NePlacementTypeDescriptor>> GetPlacementTypeDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<TrackedChangesNePlacementTypeDescriptorKeyChange>> KeyChangesPlacementTypeDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<TrackedChangesNePlacementTypeDescriptorKeyChange>>> KeyChangesPlacementTypeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostPlacementTypeDescriptorAsync (NePlacementTypeDescriptor placementTypeDescriptor);
        System.Threading.Tasks.Task<ApiResponse<object>> PostPlacementTypeDescriptorAsyncWithHttpInfo (NePlacementTypeDescriptor placementTypeDescriptor);
        /// <summary>
        /// C# copies optional-parameter defaults into each call site at compile time, so changing a
        /// null default in this interface reaches callers only after they are rebuilt.
        /// </summary>
        System.Threading.Tasks.Task PutPlacementTypeDescriptorAsync (string id, NePlacementTypeDescriptor placementTypeDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> PutPlacementTypeDescriptorAsyncWithHttpInfo (string id, NePlacementTypeDescriptor placementTypeDescriptor, string ifMatch = null);
    }
}
