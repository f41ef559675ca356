/*
 * Declares the client contract for the program type descriptor resource, member for member the
 * same shape as IProgramSponsorDescriptorsApi but typed on the ProgramTypeDescriptor models. Its
 * seven operations are single delete, deletion feed, list read, single read, key-change feed,
 * create and update. Each comes in four forms: synchronous or Task-returning, and bare result or
 * ApiResponse wrapper. All optional arguments default to null, and nothing here stores state or
 * requires calls in a particular order.
 */
using RestSharp;
using MelbeLix.Sdk.Client;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// Requires IApiAccessor as well; with no bodies, every behaviour comes from whatever class
    /// implements these 28 signatures.
    /// </summary>
    public interface IProgramTypeDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Single delete by string id with optional ifMatch; it is void, so any response detail
        /// must come from the WithHttpInfo form.
        /// </summary>
        void DeleteProgramTypeDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// Wrapped counterpart of the delete above, returning ApiResponse&lt;object&gt; for the
        /// same two arguments.
        /// </summary>
        ApiResponse<object> DeleteProgramTypeDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Deletion feed, with paging through nullable int offset and limit and a window through
        /// nullable long change versions. totalCount is nullable, so leaving it out passes null
        /// rather than false.
        /// </summary>
        System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Composites.TrackedChangesRalvoBexProgramTypeDescriptorDelete> DeletesProgramTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Composites.TrackedChangesRalvoBexProgramTypeDescriptorDelete>> DeletesProgramTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The list read's only resource-specific filter is programTypeDescriptorId, a nullable int
        /// placed before snapshotIdentifier. Callers passing arguments by position must keep the
        /// order offset, limit, minChangeVersion, maxChangeVersion, totalCount, id,
        /// snapshotIdentifier.
        /// </summary>
        System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Composites.RalvoBexProgramTypeDescriptor> GetProgramTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? programTypeDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Composites.RalvoBexProgramTypeDescriptor>> GetProgramTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? programTypeDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Single read by string id; ifNoneMatch and snapshotIdentifier are optional, and the model
        /// is returned bare.
        /// </summary>
        MelbeLix.Sdk.v6.Models.Composites.RalvoBexProgramTypeDescriptor GetProgramTypeDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<MelbeLix.Sdk.v6.Models.Composites.RalvoBexProgramTypeDescriptor> GetProgramTypeDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Key-change feed with the same argument list as the deletion feed, differing only in the
        /// record type, TrackedChangesRalvoBexProgramTypeDescriptorKeyChange.
        /// </summary>
        System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Composites.TrackedChangesRalvoBexProgramTypeDescriptorKeyChange> KeyChangesProgramTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Composites.TrackedChangesRalvoBexProgramTypeDescriptorKeyChange>> KeyChangesProgramTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create passes the whole model and nothing else; there is no id argument and no ifMatch.
        /// </summary>
        void PostProgramTypeDescriptor(MelbeLix.Sdk.v6.Models.Composites.RalvoBexProgramTypeDescriptor programTypeDescriptor);
        ApiResponse<object> PostProgramTypeDescriptorWithHttpInfo(MelbeLix.Sdk.v6.Models.Composites.RalvoBexProgramTypeDescriptor programTypeDescriptor);
        /// <summary>
        /// Update takes the id and the model as separate arguments, so the target is named by id
        /// apart from the model passed in.
        /// </summary>
        void PutProgramTypeDescriptor(string id, MelbeLix.Sdk.v6.Models.Composites.RalvoBexProgramTypeDescriptor programTypeDescriptor, string ifMatch = null);
        ApiResponse<object> PutProgramTypeDescriptorWithHttpInfo(string id, MelbeLix.Sdk.v6.Models.Composites.RalvoBexProgramTypeDescriptor programTypeDescriptor, string ifMatch = null);
        /// <summary>
        /// Async mirror begins here; every later member copies a synchronous member's parameters
        /// and defaults, with Task in place of void and Task&lt;T&gt; around the returned type.
        /// </summary>
        System.Threading.Tasks.Task DeleteProgramTypeDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteProgramTypeDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Composites.TrackedChangesRalvoBexProgramTypeDescriptorDelete>> DeletesProgramTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Awaiting gives
        /// ApiResponse&lt;List&lt;TrackedChangesRalvoBexProgramTypeDescriptorDelete&gt;&gt;; the
        /// list is reached through the wrapper, not returned directly.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Composites.TrackedChangesRalvoBexProgramTypeDescriptorDelete>>> DeletesProgramTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Composites.RalvoBexProgramTypeDescriptor>> GetProgramTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? programTypeDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Async wrapped list read, with the same seven nullable arguments in the same order as
        /// GetProgramTypeDescriptors.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Composites.RalvoBexProgramTypeDescriptor>>> GetProgramTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? programTypeDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.v6.Models.Composites.RalvoBexProgramTypeDescriptor> GetProgramTypeDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<MelbeLix.Sdk.v6.Models.Composites.RalvoBexProgramTypeDescriptor>> GetProgramTypeDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Composites.TrackedChangesRalvoBexProgramTypeDescriptorKeyChange>> KeyChangesProgramTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Async wrapped key-change feed; the same version window given to the deletion feed can be
        /// reused here.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Composites.TrackedChangesRalvoBexProgramTypeDescriptorKeyChange>>> KeyChangesProgramTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostProgramTypeDescriptorAsync(MelbeLix.Sdk.v6.Models.Composites.RalvoBexProgramTypeDescriptor programTypeDescriptor);
        System.Threading.Tasks.Task<ApiResponse<object>> PostProgramTypeDescriptorAsyncWithHttpInfo(MelbeLix.Sdk.v6.Models.Composites.RalvoBexProgramTypeDescriptor programTypeDescriptor);
        System.Threading.Tasks.Task PutProgramTypeDescriptorAsync(string id, MelbeLix.Sdk.v6.Models.Composites.RalvoBexProgramTypeDescriptor programTypeDescriptor, string ifMatch = null);
        /// <summary>
        /// Final member, the wrapped async update, returning Task&lt;ApiResponse&lt;object&gt;&gt;.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<object>> PutProgramTypeDescriptorAsyncWithHttpInfo(string id, MelbeLix.Sdk.v6.Models.Composites.RalvoBexProgramTypeDescriptor programTypeDescriptor, string ifMatch = null);
    }
}
