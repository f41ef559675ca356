/*
 * Declares the client-side contract for one descriptor resource through seven operations: delete
 * by id, list deletions, list, get by id, list key changes, create and replace. Each operation
 * comes as a plain method that returns the payload or nothing, and as a WithHttpInfo twin that
 * returns the same payload wrapped in ApiResponse<T>. Both forms are then repeated as
 * Task-returning async methods, for 28 members in all. Every parameter after the required ones
 * defaults to null, so callers pass only what they need. Implementers must also supply whatever
 * IApiAccessor declares.
 */
using MelbeLix.Sdk.Client;
using System.Threading.Tasks;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints.
    /// </summary>
    public interface IPrimaryLearningDeviceProviderDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// The id is a required string, and ifMatch arrives as null when omitted. Nothing is
        /// returned, so a caller that needs the response wrapper must use the WithHttpInfo twin
        /// below.
        /// </summary>
        void DeletePrimaryLearningDeviceProviderDescriptorById(string id, string ifMatch = default);
        /// <summary>
        /// Takes the same inputs as the void form and returns ApiResponse&lt;object&gt;, because
        /// the operation has no typed body to return.
        /// </summary>
        ApiResponse<object> DeletePrimaryLearningDeviceProviderDescriptorByIdWithHttpInfo(string id, string ifMatch = default);
        /// <summary>
        /// Every paging, window and snapshot argument is nullable, so an omitted one is null, not
        /// zero, and an implementation can tell "not given" apart from an explicit offset or limit
        /// of 0. The change versions are long? while offset and limit are int?, so versions beyond
        /// the int range can be passed.
        /// </summary>
        System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Composites.TrackedChangesRalvoBexPrimaryLearningDeviceProviderDescriptorDelete> DeletesPrimaryLearningDeviceProviderDescriptors(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);
        ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Composites.TrackedChangesRalvoBexPrimaryLearningDeviceProviderDescriptorDelete>> DeletesPrimaryLearningDeviceProviderDescriptorsWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);
        /// <summary>
        /// Shares the six parameters of the change listings and adds an int? id filter just before
        /// snapshotIdentifier, so positional callers must keep that order. This filter is an int,
        /// while the by-id lookup below takes a string.
        /// </summary>
        System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Composites.RalvoBexPrimaryLearningDeviceProviderDescriptor> GetPrimaryLearningDeviceProviderDescriptors(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, int? primaryLearningDeviceProviderDescriptorId = default, string snapshotIdentifier = default);
        ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Composites.RalvoBexPrimaryLearningDeviceProviderDescriptor>> GetPrimaryLearningDeviceProviderDescriptorsWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, int? primaryLearningDeviceProviderDescriptorId = default, string snapshotIdentifier = default);
        /// <summary>
        /// Returns a single model rather than a list. It takes ifNoneMatch instead of the ifMatch
        /// used by delete and replace, plus an optional snapshotIdentifier.
        /// </summary>
        MelbeLix.Sdk.v6.Models.Composites.RalvoBexPrimaryLearningDeviceProviderDescriptor GetPrimaryLearningDeviceProviderDescriptorsById(string id, string ifNoneMatch = default, string snapshotIdentifier = default);
        ApiResponse<MelbeLix.Sdk.v6.Models.Composites.RalvoBexPrimaryLearningDeviceProviderDescriptor> GetPrimaryLearningDeviceProviderDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = default, string snapshotIdentifier = default);
        /// <summary>
        /// Has the same parameter list as the deletion listing but returns key-change records
        /// instead of delete records.
        /// </summary>
        System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Composites.TrackedChangesRalvoBexPrimaryLearningDeviceProviderDescriptorKeyChange> KeyChangesPrimaryLearningDeviceProviderDescriptors(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);
        ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Composites.TrackedChangesRalvoBexPrimaryLearningDeviceProviderDescriptorKeyChange>> KeyChangesPrimaryLearningDeviceProviderDescriptorsWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);
        /// <summary>
        /// Create takes only the model, with no id, ifMatch or snapshotIdentifier, so any identity
        /// must travel inside the model.
        /// </summary>
        void PostPrimaryLearningDeviceProviderDescriptor(MelbeLix.Sdk.v6.Models.Composites.RalvoBexPrimaryLearningDeviceProviderDescriptor primaryLearningDeviceProviderDescriptor);
        ApiResponse<object> PostPrimaryLearningDeviceProviderDescriptorWithHttpInfo(MelbeLix.Sdk.v6.Models.Composites.RalvoBexPrimaryLearningDeviceProviderDescriptor primaryLearningDeviceProviderDescriptor);
        /// <summary>
        /// Replace takes the id separately from the model, in the order id, model, then optional
        /// ifMatch.
        /// </summary>
        void PutPrimaryLearningDeviceProviderDescriptor(string id, MelbeLix.Sdk.v6.Models.Composites.RalvoBexPrimaryLearningDeviceProviderDescriptor primaryLearningDeviceProviderDescriptor, string ifMatch = default);
        ApiResponse<object> PutPrimaryLearningDeviceProviderDescriptorWithHttpInfo(string id, MelbeLix.Sdk.v6.Models.Composites.RalvoBexPrimaryLearningDeviceProviderDescriptor primaryLearningDeviceProviderDescriptor, string ifMatch = default);
        /// <summary>
        /// The async counterparts begin here, in the same operation order and with the same
        /// parameter lists and defaults as the synchronous members above. Void becomes a plain Task
        /// and typed results become Task&lt;T&gt;. Default values are taken from the static type at
        /// the call site, so callers going through this interface get these defaults whatever the
        /// implementation declares.
        /// </summary>
        Task DeletePrimaryLearningDeviceProviderDescriptorByIdAsync(string id, string ifMatch = default);
        /// <summary>
        /// The suffix order is AsyncWithHttpInfo, not WithHttpInfoAsync, and implementers and
        /// callers must match this exact name.
        /// </summary>
        Task<ApiResponse<object>> DeletePrimaryLearningDeviceProviderDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = default);
        Task<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Composites.TrackedChangesRalvoBexPrimaryLearningDeviceProviderDescriptorDelete>> DeletesPrimaryLearningDeviceProviderDescriptorsAsync(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);
        Task<ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Composites.TrackedChangesRalvoBexPrimaryLearningDeviceProviderDescriptorDelete>>> DeletesPrimaryLearningDeviceProviderDescriptorsAsyncWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);
        Task<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Composites.RalvoBexPrimaryLearningDeviceProviderDescriptor>> GetPrimaryLearningDeviceProviderDescriptorsAsync(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, int? primaryLearningDeviceProviderDescriptorId = default, string snapshotIdentifier = default);
        Task<ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Composites.RalvoBexPrimaryLearningDeviceProviderDescriptor>>> GetPrimaryLearningDeviceProviderDescriptorsAsyncWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, int? primaryLearningDeviceProviderDescriptorId = default, string snapshotIdentifier = default);
        Task<MelbeLix.Sdk.v6.Models.Composites.RalvoBexPrimaryLearningDeviceProviderDescriptor> GetPrimaryLearningDeviceProviderDescriptorsByIdAsync(string id, string ifNoneMatch = default, string snapshotIdentifier = default);
        Task<ApiResponse<MelbeLix.Sdk.v6.Models.Composites.RalvoBexPrimaryLearningDeviceProviderDescriptor>> GetPrimaryLearningDeviceProviderDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = default, string snapshotIdentifier = default);
        Task<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Composites.TrackedChangesRalvoBexPrimaryLearningDeviceProviderDescriptorKeyChange>> KeyChangesPrimaryLearningDeviceProviderDescriptorsAsync(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);
        Task<ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Composites.TrackedChangesRalvoBexPrimaryLearningDeviceProviderDescriptorKeyChange>>> KeyChangesPrimaryLearningDeviceProviderDescriptorsAsyncWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);
        Task PostPrimaryLearningDeviceProviderDescriptorAsync(MelbeLix.Sdk.v6.Models.Composites.RalvoBexPrimaryLearningDeviceProviderDescriptor primaryLearningDeviceProviderDescriptor);
        Task<ApiResponse<object>> PostPrimaryLearningDeviceProviderDescriptorAsyncWithHttpInfo(MelbeLix.Sdk.v6.Models.Composites.RalvoBexPrimaryLearningDeviceProviderDescriptor primaryLearningDeviceProviderDescriptor);
        Task PutPrimaryLearningDeviceProviderDescriptorAsync(string id, MelbeLix.Sdk.v6.Models.Composites.RalvoBexPrimaryLearningDeviceProviderDescriptor primaryLearningDeviceProviderDescriptor, string ifMatch = default);
        Task<ApiResponse<object>> PutPrimaryLearningDeviceProviderDescriptorAsyncWithHttpInfo(string id, MelbeLix.Sdk.v6.Models.Composites.RalvoBexPrimaryLearningDeviceProviderDescriptor primaryLearningDeviceProviderDescriptor, string ifMatch = default);
    }
}
