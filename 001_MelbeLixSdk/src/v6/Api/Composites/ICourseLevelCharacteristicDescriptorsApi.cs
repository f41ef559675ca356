/*
 * Declares the client contract for course level characteristic descriptors. It covers seven
 * operations: delete by id, list deletions, list records, fetch by id, list key changes, create
 * and replace. Each operation appears as a payload-only blocking call, a blocking call returning
 * an ApiResponse wrapper, and an awaitable Task form of each, for 28 members. Paged reads share
 * nullable offset, limit, minChangeVersion, maxChangeVersion, totalCount and snapshotIdentifier
 * parameters defaulting to null, and the record list alone adds an int? id filter. No fields or
 * required call order are declared.
 */
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// Also binds implementers to IApiAccessor. The synchronous members are listed first, with
    /// their asynchronous counterparts after them in matching order.
    /// </summary>
    public interface ICourseLevelCharacteristicDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Returns void, so the outcome is not reported through a return value. The WithHttpInfo
        /// twin returns ApiResponse&lt;object&gt;.
        /// </summary>
        void DeleteCourseLevelCharacteristicDescriptorById(string id, string ifMatch = null);
        ApiResponse<object> DeleteCourseLevelCharacteristicDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Yields TrackedChanges…Delete entries, not descriptor models. The last parameter is
        /// snapshotIdentifier, sixth in position.
        /// </summary>
        System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Composites.TrackedChangesRalvoBexCourseLevelCharacteristicDescriptorDelete> DeletesCourseLevelCharacteristicDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Composites.TrackedChangesRalvoBexCourseLevelCharacteristicDescriptorDelete>> DeletesCourseLevelCharacteristicDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The added int? courseLevelCharacteristicDescriptorId sits sixth, before
        /// snapshotIdentifier, which becomes seventh. Naming arguments avoids confusing this list
        /// with the two tracked-change lists, where snapshotIdentifier is sixth.
        /// </summary>
        System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Composites.RalvoBexCourseLevelCharacteristicDescriptor> GetCourseLevelCharacteristicDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? courseLevelCharacteristicDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Composites.RalvoBexCourseLevelCharacteristicDescriptor>> GetCourseLevelCharacteristicDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? courseLevelCharacteristicDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Fetches one model by string id, a different type from the int? filter above. ifNoneMatch
        /// and snapshotIdentifier are optional.
        /// </summary>
        MelbeLix.Sdk.v6.Models.Composites.RalvoBexCourseLevelCharacteristicDescriptor GetCourseLevelCharacteristicDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<MelbeLix.Sdk.v6.Models.Composites.RalvoBexCourseLevelCharacteristicDescriptor> GetCourseLevelCharacteristicDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Shares the deletion list's parameters exactly, so the same paging and change-version
        /// window applies to both. The element type is KeyChange.
        /// </summary>
        System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Composites.TrackedChangesRalvoBexCourseLevelCharacteristicDescriptorKeyChange> KeyChangesCourseLevelCharacteristicDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Composites.TrackedChangesRalvoBexCourseLevelCharacteristicDescriptorKeyChange>> KeyChangesCourseLevelCharacteristicDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes only the model, with no id or ifMatch.
        /// </summary>
        void PostCourseLevelCharacteristicDescriptor(MelbeLix.Sdk.v6.Models.Composites.RalvoBexCourseLevelCharacteristicDescriptor courseLevelCharacteristicDescriptor);
        ApiResponse<object> PostCourseLevelCharacteristicDescriptorWithHttpInfo(MelbeLix.Sdk.v6.Models.Composites.RalvoBexCourseLevelCharacteristicDescriptor courseLevelCharacteristicDescriptor);
        /// <summary>
        /// Takes a string id and the model separately, plus an optional ifMatch.
        /// </summary>
        void PutCourseLevelCharacteristicDescriptor(string id, MelbeLix.Sdk.v6.Models.Composites.RalvoBexCourseLevelCharacteristicDescriptor courseLevelCharacteristicDescriptor, string ifMatch = null);
        ApiResponse<object> PutCourseLevelCharacteristicDescriptorWithHttpInfo(string id, MelbeLix.Sdk.v6.Models.Composites.RalvoBexCourseLevelCharacteristicDescriptor courseLevelCharacteristicDescriptor, string ifMatch = null);
        /// <summary>
        /// The asynchronous members start here. They repeat each synchronous signature with void
        /// turned into Task and T into Task&lt;T&gt;.
        /// </summary>
        System.Threading.Tasks.Task DeleteCourseLevelCharacteristicDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteCourseLevelCharacteristicDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Composites.TrackedChangesRalvoBexCourseLevelCharacteristicDescriptorDelete>> DeletesCourseLevelCharacteristicDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Awaiting yields an ApiResponse, and the deletion list must then be read from it.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Composites.TrackedChangesRalvoBexCourseLevelCharacteristicDescriptorDelete>>> DeletesCourseLevelCharacteristicDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Composites.RalvoBexCourseLevelCharacteristicDescriptor>> GetCourseLevelCharacteristicDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? courseLevelCharacteristicDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Keeps the synchronous parameter order, including the int? id filter before
        /// snapshotIdentifier.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Composites.RalvoBexCourseLevelCharacteristicDescriptor>>> GetCourseLevelCharacteristicDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? courseLevelCharacteristicDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.v6.Models.Composites.RalvoBexCourseLevelCharacteristicDescriptor> GetCourseLevelCharacteristicDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<MelbeLix.Sdk.v6.Models.Composites.RalvoBexCourseLevelCharacteristicDescriptor>> GetCourseLevelCharacteristicDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Composites.TrackedChangesRalvoBexCourseLevelCharacteristicDescriptorKeyChange>> KeyChangesCourseLevelCharacteristicDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Composites.TrackedChangesRalvoBexCourseLevelCharacteristicDescriptorKeyChange>>> KeyChangesCourseLevelCharacteristicDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// A plain Task with no result; only the WithHttpInfo twin below yields a value.
        /// </summary>
        System.Threading.Tasks.Task PostCourseLevelCharacteristicDescriptorAsync(MelbeLix.Sdk.v6.Models.Composites.RalvoBexCourseLevelCharacteristicDescriptor courseLevelCharacteristicDescriptor);
        System.Threading.Tasks.Task<ApiResponse<object>> PostCourseLevelCharacteristicDescriptorAsyncWithHttpInfo(MelbeLix.Sdk.v6.Models.Composites.RalvoBexCourseLevelCharacteristicDescriptor courseLevelCharacteristicDescriptor);
        System.Threading.Tasks.Task PutCourseLevelCharacteristicDescriptorAsync(string id, MelbeLix.Sdk.v6.Models.Composites.RalvoBexCourseLevelCharacteristicDescriptor courseLevelCharacteristicDescriptor, string ifMatch = null);
        /// <summary>
        /// The last member; it completes the asynchronous mirror of
        /// PutCourseLevelCharacteristicDescriptorWithHttpInfo with the same id, model and optional
        /// ifMatch.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<object>> PutCourseLevelCharacteristicDescriptorAsyncWithHttpInfo(string id, MelbeLix.Sdk.v6.Models.Composites.RalvoBexCourseLevelCharacteristicDescriptor courseLevelCharacteristicDescriptor, string ifMatch = null);
    }
}
