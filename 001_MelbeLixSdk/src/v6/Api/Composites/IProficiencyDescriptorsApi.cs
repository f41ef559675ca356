/*
 * Declares the client-side contract for proficiency descriptors, with the same seven operations
 * and the same four-way shape as the other descriptor interfaces in this namespace. The four forms
 * are synchronous plain, synchronous WithHttpInfo returning ApiResponse<T>, and the two matching
 * Task-returning async forms, for 28 members. Read-style members take nullable paging,
 * change-version and snapshot arguments, while write-style members take the model and, for replace
 * and delete, a string id. Adding a member here forces every implementing class to add it too.
 */
using MelbeLix.Sdk.Client;
using System.Threading.Tasks;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints.
    /// </summary>
    public interface IProficiencyDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// The string id is required, and the optional ifMatch defaults to null.
        /// </summary>
        void DeleteProficiencyDescriptorById(string id, string ifMatch = default);
        ApiResponse<object> DeleteProficiencyDescriptorByIdWithHttpInfo(string id, string ifMatch = default);
        /// <summary>
        /// Every filter is nullable with a null default, so calling it with no arguments is legal
        /// and passes six nulls. The version bounds are long? to allow values above the int range.
        /// </summary>
        System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Composites.TrackedChangesRalvoBexProficiencyDescriptorDelete> DeletesProficiencyDescriptors(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);
        ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Composites.TrackedChangesRalvoBexProficiencyDescriptorDelete>> DeletesProficiencyDescriptorsWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);
        /// <summary>
        /// The seventh parameter, proficiencyDescriptorId, is an int? filter. For example,
        /// GetProficiencyDescriptors(0, 25) binds offset 0 and limit 25 and leaves the version
        /// window, totalCount, the id filter and the snapshot as null.
        /// </summary>
        System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Composites.RalvoBexProficiencyDescriptor> GetProficiencyDescriptors(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, int? proficiencyDescriptorId = default, string snapshotIdentifier = default);
        ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Composites.RalvoBexProficiencyDescriptor>> GetProficiencyDescriptorsWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, int? proficiencyDescriptorId = default, string snapshotIdentifier = default);
        /// <summary>
        /// This single-item read is keyed by a string id and takes optional ifNoneMatch and
        /// snapshotIdentifier. It returns the model itself rather than a list.
        /// </summary>
        MelbeLix.Sdk.v6.Models.Composites.RalvoBexProficiencyDescriptor GetProficiencyDescriptorsById(string id, string ifNoneMatch = default, string snapshotIdentifier = default);
        ApiResponse<MelbeLix.Sdk.v6.Models.Composites.RalvoBexProficiencyDescriptor> GetProficiencyDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = default, string snapshotIdentifier = default);
        /// <summary>
        /// Mirrors the deletion listing's parameters exactly and differs only in the record type
        /// held by the list.
        /// </summary>
        System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Composites.TrackedChangesRalvoBexProficiencyDescriptorKeyChange> KeyChangesProficiencyDescriptors(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);
        ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Composites.TrackedChangesRalvoBexProficiencyDescriptorKeyChange>> KeyChangesProficiencyDescriptorsWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);
        /// <summary>
        /// Create takes only the model, with no id or concurrency argument.
        /// </summary>
        void PostProficiencyDescriptor(MelbeLix.Sdk.v6.Models.Composites.RalvoBexProficiencyDescriptor proficiencyDescriptor);
        ApiResponse<object> PostProficiencyDescriptorWithHttpInfo(MelbeLix.Sdk.v6.Models.Composites.RalvoBexProficiencyDescriptor proficiencyDescriptor);
        /// <summary>
        /// Replace places the id before the model and the optional ifMatch after it.
        /// </summary>
        void PutProficiencyDescriptor(string id, MelbeLix.Sdk.v6.Models.Composites.RalvoBexProficiencyDescriptor proficiencyDescriptor, string ifMatch = default);
        ApiResponse<object> PutProficiencyDescriptorWithHttpInfo(string id, MelbeLix.Sdk.v6.Models.Composites.RalvoBexProficiencyDescriptor proficiencyDescriptor, string ifMatch = default);
        /// <summary>
        /// From here the fourteen synchronous members are repeated as tasks, with an Async or
        /// AsyncWithHttpInfo suffix and unchanged parameter lists. Any change to a synchronous
        /// signature should be mirrored in its two async forms so that the sets stay parallel.
        /// </summary>
        Task DeleteProficiencyDescriptorByIdAsync(string id, string ifMatch = default);
        Task<ApiResponse<object>> DeleteProficiencyDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = default);
        Task<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Composites.TrackedChangesRalvoBexProficiencyDescriptorDelete>> DeletesProficiencyDescriptorsAsync(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);
        Task<ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Composites.TrackedChangesRalvoBexProficiencyDescriptorDelete>>> DeletesProficiencyDescriptorsAsyncWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);
        Task<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Composites.RalvoBexProficiencyDescriptor>> GetProficiencyDescriptorsAsync(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, int? proficiencyDescriptorId = default, string snapshotIdentifier = default);
        Task<ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Composites.RalvoBexProficiencyDescriptor>>> GetProficiencyDescriptorsAsyncWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, int? proficiencyDescriptorId = default, string snapshotIdentifier = default);
        Task<MelbeLix.Sdk.v6.Models.Composites.RalvoBexProficiencyDescriptor> GetProficiencyDescriptorsByIdAsync(string id, string ifNoneMatch = default, string snapshotIdentifier = default);
        /// <summary>
        /// Nests the wrapper inside the task, so the caller awaits first and then works with the
        /// ApiResponse of a single model.
        /// </summary>
        Task<ApiResponse<MelbeLix.Sdk.v6.Models.Composites.RalvoBexProficiencyDescriptor>> GetProficiencyDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = default, string snapshotIdentifier = default);
        Task<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Composites.TrackedChangesRalvoBexProficiencyDescriptorKeyChange>> KeyChangesProficiencyDescriptorsAsync(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);
        Task<ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Composites.TrackedChangesRalvoBexProficiencyDescriptorKeyChange>>> KeyChangesProficiencyDescriptorsAsyncWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);
        Task PostProficiencyDescriptorAsync(MelbeLix.Sdk.v6.Models.Composites.RalvoBexProficiencyDescriptor proficiencyDescriptor);
        Task<ApiResponse<object>> PostProficiencyDescriptorAsyncWithHttpInfo(MelbeLix.Sdk.v6.Models.Composites.RalvoBexProficiencyDescriptor proficiencyDescriptor);
        Task PutProficiencyDescriptorAsync(string id, MelbeLix.Sdk.v6.Models.Composites.RalvoBexProficiencyDescriptor proficiencyDescriptor, string ifMatch = default);
        Task<ApiResponse<object>> PutProficiencyDescriptorAsyncWithHttpInfo(string id, MelbeLix.Sdk.v6.Models.Composites.RalvoBexProficiencyDescriptor proficiencyDescriptor, string ifMatch = default);
    }
}
