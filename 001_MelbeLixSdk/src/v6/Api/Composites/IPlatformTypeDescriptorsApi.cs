/*
 * Declares the client contract for RalvoBexPlatformTypeDescriptor resources: delete by id, list,
 * read by id, list delete and key-change records, create and replace. The members are grouped as
 * synchronous calls first, then their asynchronous counterparts, and each operation has a plain
 * form and a WithHttpInfo form. The WithHttpInfo forms return ApiResponse<T> around the same
 * payload, and that payload is ApiResponse<object> where the plain call returns nothing. Every
 * optional argument defaults to null, and the contract implies no shared state or required call
 * order.
 */
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// Inherits the IApiAccessor contract, so implementers must satisfy both interfaces. Every
    /// member added here must be implemented by every class that implements this interface.
    /// </summary>
    public interface IPlatformTypeDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Identifies the record by a string id, while GetPlatformTypeDescriptors filters by an
        /// int? platformTypeDescriptorId. ifMatch is optional and is null when omitted.
        /// </summary>
        void DeletePlatformTypeDescriptorById (string id, string ifMatch = null);
        ApiResponse<object> DeletePlatformTypeDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Returns TrackedChangesRalvoBexPlatformTypeDescriptorDelete entries rather than
        /// descriptors. minChangeVersion and maxChangeVersion are long?, and offset and limit are
        /// int?. Every one of them may be left null, for example
        /// DeletesPlatformTypeDescriptors(minChangeVersion: 100) supplies only the lower version.
        /// </summary>
        System.Collections.Generic.List<TrackedChangesRalvoBexPlatformTypeDescriptorDelete> DeletesPlatformTypeDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexPlatformTypeDescriptorDelete>> DeletesPlatformTypeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Has one more parameter than the deletes and key-changes listings:
        /// platformTypeDescriptorId, placed sixth. Code that passes arguments by position must keep
        /// snapshotIdentifier seventh.
        /// </summary>
        System.Collections.Generic.List<RalvoBexPlatformTypeDescriptor> GetPlatformTypeDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? platformTypeDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<System.Collections.Generic.List<RalvoBexPlatformTypeDescriptor>> GetPlatformTypeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? platformTypeDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Uses ifNoneMatch rather than ifMatch. Both optional strings default to null.
        /// </summary>
        RalvoBexPlatformTypeDescriptor GetPlatformTypeDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexPlatformTypeDescriptor> GetPlatformTypeDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns TrackedChangesRalvoBexPlatformTypeDescriptorKeyChange entries and shares its
        /// six-parameter list with the deletes listing above.
        /// </summary>
        System.Collections.Generic.List<TrackedChangesRalvoBexPlatformTypeDescriptorKeyChange> KeyChangesPlatformTypeDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexPlatformTypeDescriptorKeyChange>> KeyChangesPlatformTypeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        void PostPlatformTypeDescriptor (RalvoBexPlatformTypeDescriptor platformTypeDescriptor);
        ApiResponse<object> PostPlatformTypeDescriptorWithHttpInfo (RalvoBexPlatformTypeDescriptor platformTypeDescriptor);
        /// <summary>
        /// Needs both the id and the full body. The creation call above takes only the body.
        /// </summary>
        void PutPlatformTypeDescriptor (string id, RalvoBexPlatformTypeDescriptor platformTypeDescriptor, string ifMatch = null);
        ApiResponse<object> PutPlatformTypeDescriptorWithHttpInfo (string id, RalvoBexPlatformTypeDescriptor platformTypeDescriptor, string ifMatch = null);
        /// <summary>
        /// Written with the imported Task name, the same type the neighbouring members name in
        /// full. The async members keep the parameters of their synchronous twins, so edits should
        /// be mirrored.
        /// </summary>
        Task DeletePlatformTypeDescriptorByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> DeletePlatformTypeDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<TrackedChangesRalvoBexPlatformTypeDescriptorDelete>> DeletesPlatformTypeDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexPlatformTypeDescriptorDelete>>> DeletesPlatformTypeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The async listing keeps the same seven parameters in the same order as the synchronous
        /// listing, including the extra platformTypeDescriptorId filter.
        /// </summary>
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBexPlatformTypeDescriptor>> GetPlatformTypeDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? platformTypeDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<RalvoBexPlatformTypeDescriptor>>> GetPlatformTypeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? platformTypeDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexPlatformTypeDescriptor> GetPlatformTypeDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexPlatformTypeDescriptor>> GetPlatformTypeDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<TrackedChangesRalvoBexPlatformTypeDescriptorKeyChange>> KeyChangesPlatformTypeDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexPlatformTypeDescriptorKeyChange>>> KeyChangesPlatformTypeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostPlatformTypeDescriptorAsync (RalvoBexPlatformTypeDescriptor platformTypeDescriptor);
        System.Threading.Tasks.Task<ApiResponse<object>> PostPlatformTypeDescriptorAsyncWithHttpInfo (RalvoBexPlatformTypeDescriptor platformTypeDescriptor);
        System.Threading.Tasks.Task PutPlatformTypeDescriptorAsync (string id, RalvoBexPlatformTypeDescriptor platformTypeDescriptor, string ifMatch = null);
        /// <summary>
        /// Defaults such as ifMatch = null are compiled into callers, so altering them here does
        /// not reach existing binaries until those binaries are recompiled.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<object>> PutPlatformTypeDescriptorAsyncWithHttpInfo (string id, RalvoBexPlatformTypeDescriptor platformTypeDescriptor, string ifMatch = null);
    }
}
