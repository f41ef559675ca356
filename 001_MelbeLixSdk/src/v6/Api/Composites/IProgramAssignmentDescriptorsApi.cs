/*
 * Declares the client-side contract for program assignment descriptors, with the same operation
 * set as the neighbouring descriptor interfaces: delete by id, deletion listing, listing, get by
 * id, key-change listing, create and replace. Each operation appears as a plain method and as a
 * WithHttpInfo method returning ApiResponse<T>, and both are repeated as async Task forms, for 28
 * members. Only signatures are declared here, so callers depend on these exact names, parameter
 * orders and null defaults.
 */
using MelbeLix.Sdk.Client;
using System.Threading.Tasks;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints.
    /// </summary>
    public interface IProgramAssignmentDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Delete returns void, so the WithHttpInfo form below is the only synchronous way to get a
        /// result object back.
        /// </summary>
        void DeleteProgramAssignmentDescriptorById(string id, string ifMatch = default);
        ApiResponse<object> DeleteProgramAssignmentDescriptorByIdWithHttpInfo(string id, string ifMatch = default);
        /// <summary>
        /// Positional binding example: DeletesProgramAssignmentDescriptors(100, 50, 10L, 20L, true)
        /// sets offset 100, limit 50, a version window from 10 to 20 and totalCount true, and
        /// leaves snapshotIdentifier null.
        /// </summary>
        System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Composites.TrackedChangesRalvoBexProgramAssignmentDescriptorDelete> DeletesProgramAssignmentDescriptors(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);
        ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Composites.TrackedChangesRalvoBexProgramAssignmentDescriptorDelete>> DeletesProgramAssignmentDescriptorsWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);
        /// <summary>
        /// Takes one more argument than the change listings: programAssignmentDescriptorId, an int?
        /// placed sixth, before snapshotIdentifier. Passing a snapshot positionally therefore needs
        /// all seven arguments, so named arguments are the easier choice.
        /// </summary>
        System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Composites.RalvoBexProgramAssignmentDescriptor> GetProgramAssignmentDescriptors(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, int? programAssignmentDescriptorId = default, string snapshotIdentifier = default);
        ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Composites.RalvoBexProgramAssignmentDescriptor>> GetProgramAssignmentDescriptorsWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, int? programAssignmentDescriptorId = default, string snapshotIdentifier = default);
        /// <summary>
        /// This string id is a different parameter from the int? id filter of the listing above,
        /// and here it is required rather than optional.
        /// </summary>
        MelbeLix.Sdk.v6.Models.Composites.RalvoBexProgramAssignmentDescriptor GetProgramAssignmentDescriptorsById(string id, string ifNoneMatch = default, string snapshotIdentifier = default);
        ApiResponse<MelbeLix.Sdk.v6.Models.Composites.RalvoBexProgramAssignmentDescriptor> GetProgramAssignmentDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = default, string snapshotIdentifier = default);
        /// <summary>
        /// Key-change records use the same six optional inputs as the deletion listing.
        /// </summary>
        System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Composites.TrackedChangesRalvoBexProgramAssignmentDescriptorKeyChange> KeyChangesProgramAssignmentDescriptors(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);
        ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Composites.TrackedChangesRalvoBexProgramAssignmentDescriptorKeyChange>> KeyChangesProgramAssignmentDescriptorsWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);
        /// <summary>
        /// Create passes only the model.
        /// </summary>
        void PostProgramAssignmentDescriptor(MelbeLix.Sdk.v6.Models.Composites.RalvoBexProgramAssignmentDescriptor programAssignmentDescriptor);
        ApiResponse<object> PostProgramAssignmentDescriptorWithHttpInfo(MelbeLix.Sdk.v6.Models.Composites.RalvoBexProgramAssignmentDescriptor programAssignmentDescriptor);
        /// <summary>
        /// Replace takes the id first, the model second and the optional ifMatch last.
        /// </summary>
        void PutProgramAssignmentDescriptor(string id, MelbeLix.Sdk.v6.Models.Composites.RalvoBexProgramAssignmentDescriptor programAssignmentDescriptor, string ifMatch = default);
        ApiResponse<object> PutProgramAssignmentDescriptorWithHttpInfo(string id, MelbeLix.Sdk.v6.Models.Composites.RalvoBexProgramAssignmentDescriptor programAssignmentDescriptor, string ifMatch = default);
        /// <summary>
        /// The async members follow in the same order as the synchronous block, one pair per
        /// operation, with a Task that has no type argument standing in for void.
        /// </summary>
        Task DeleteProgramAssignmentDescriptorByIdAsync(string id, string ifMatch = default);
        Task<ApiResponse<object>> DeleteProgramAssignmentDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = default);
        Task<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Composites.TrackedChangesRalvoBexProgramAssignmentDescriptorDelete>> DeletesProgramAssignmentDescriptorsAsync(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);
        Task<ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Composites.TrackedChangesRalvoBexProgramAssignmentDescriptorDelete>>> DeletesProgramAssignmentDescriptorsAsyncWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);
        Task<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Composites.RalvoBexProgramAssignmentDescriptor>> GetProgramAssignmentDescriptorsAsync(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, int? programAssignmentDescriptorId = default, string snapshotIdentifier = default);
        /// <summary>
        /// Nests three levels deep: a task of an ApiResponse wrapper of a list of models.
        /// </summary>
        Task<ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Composites.RalvoBexProgramAssignmentDescriptor>>> GetProgramAssignmentDescriptorsAsyncWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, int? programAssignmentDescriptorId = default, string snapshotIdentifier = default);
        Task<MelbeLix.Sdk.v6.Models.Composites.RalvoBexProgramAssignmentDescriptor> GetProgramAssignmentDescriptorsByIdAsync(string id, string ifNoneMatch = default, string snapshotIdentifier = default);
        Task<ApiResponse<MelbeLix.Sdk.v6.Models.Composites.RalvoBexProgramAssignmentDescriptor>> GetProgramAssignmentDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = default, string snapshotIdentifier = default);
        Task<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Composites.TrackedChangesRalvoBexProgramAssignmentDescriptorKeyChange>> KeyChangesProgramAssignmentDescriptorsAsync(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);
        Task<ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Composites.TrackedChangesRalvoBexProgramAssignmentDescriptorKeyChange>>> KeyChangesProgramAssignmentDescriptorsAsyncWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);
        Task PostProgramAssignmentDescriptorAsync(MelbeLix.Sdk.v6.Models.Composites.RalvoBexProgramAssignmentDescriptor programAssignmentDescriptor);
        /// <summary>
        /// Yields ApiResponse&lt;object&gt;, the same wrapper type as the synchronous create,
        /// delete and replace WithHttpInfo forms.
        /// </summary>
        Task<ApiResponse<object>> PostProgramAssignmentDescriptorAsyncWithHttpInfo(MelbeLix.Sdk.v6.Models.Composites.RalvoBexProgramAssignmentDescriptor programAssignmentDescriptor);
        Task PutProgramAssignmentDescriptorAsync(string id, MelbeLix.Sdk.v6.Models.Composites.RalvoBexProgramAssignmentDescriptor programAssignmentDescriptor, string ifMatch = default);
        Task<ApiResponse<object>> PutProgramAssignmentDescriptorAsyncWithHttpInfo(string id, MelbeLix.Sdk.v6.Models.Composites.RalvoBexProgramAssignmentDescriptor programAssignmentDescriptor, string ifMatch = default);
    }
}
