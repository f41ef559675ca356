/*
 * Declares the operations on primary learning device access descriptor records. Callers can remove
 * a record by id, page through live records or through tracked deletions and key changes, read one
 * record, ask for partitions, and create or replace a record. Every operation is offered blocking
 * and as an Async Task, and each of these comes in a plain form and a WithHttpInfo form whose
 * result is wrapped in ApiResponse<T>. Nothing is stored between calls, and no call depends on an
 * earlier one, so callers can use the members in any order.
 */
using DormeRel.Sdk.Client;
using DormeRel.Sdk.Models.Descriptors;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DormeRel.Sdk.Api.Descriptors
{
    /// <summary>
    /// Inherits IApiAccessor, so an implementing class owes that interface's members in addition to
    /// the 32 declared below.
    /// </summary>
    public interface IPrimaryLearningDeviceAccessDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Only id must be supplied; ifMatch may be left out and then stays null. Nothing is
        /// returned, so the overload below is the way to receive an ApiResponse for the deletion.
        /// </summary>
        void DeletePrimaryLearningDeviceAccessDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// Mirrors the call above. Because the result is ApiResponse&lt;object&gt;, there is no
        /// typed descriptor to read back, only the wrapper.
        /// </summary>
        ApiResponse<object> DeletePrimaryLearningDeviceAccessDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Lists deletion entries, not descriptors. The nullable offset, limit, minChangeVersion,
        /// maxChangeVersion, totalCount and useSnapshot arguments all default to null, so any
        /// subset can be passed by name, for example offset: 0, limit: 25.
        /// </summary>
        List<TrackedChangesRalvoBexPrimaryLearningDeviceAccessDescriptorDelete> DeletesPrimaryLearningDeviceAccessDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<List<TrackedChangesRalvoBexPrimaryLearningDeviceAccessDescriptorDelete>> DeletesPrimaryLearningDeviceAccessDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Carries both offset/limit and pageToken/pageSize, and every filter is optional.
        /// codeValue, description, the effective date pair, id, _namespace and shortDescription
        /// narrow the results; _namespace has its underscore because namespace is reserved in C#.
        /// Calling with no arguments compiles and sets no filter.
        /// </summary>
        List<RalvoBexPrimaryLearningDeviceAccessDescriptor> GetPrimaryLearningDeviceAccessDescriptors(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, System.DateTime? effectiveBeginDate = null, System.DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        ApiResponse<List<RalvoBexPrimaryLearningDeviceAccessDescriptor>> GetPrimaryLearningDeviceAccessDescriptorsWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, System.DateTime? effectiveBeginDate = null, System.DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// Returns one RalvoBexPrimaryLearningDeviceAccessDescriptor for a required id. ifNoneMatch
        /// and useSnapshot are optional and default to null.
        /// </summary>
        RalvoBexPrimaryLearningDeviceAccessDescriptor GetPrimaryLearningDeviceAccessDescriptorsById(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        ApiResponse<RalvoBexPrimaryLearningDeviceAccessDescriptor> GetPrimaryLearningDeviceAccessDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Keeps the filter set of the list call but takes number in place of the paging arguments.
        /// Its result is InlineResponse200, the same type the posting result descriptor partitions
        /// call returns.
        /// </summary>
        InlineResponse200 GetPrimaryLearningDeviceAccessDescriptorsPartitions(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, System.DateTime? effectiveBeginDate = null, System.DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        ApiResponse<InlineResponse200> GetPrimaryLearningDeviceAccessDescriptorsPartitionsWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, System.DateTime? effectiveBeginDate = null, System.DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// Uses the same parameter list as the deletes call and returns key change entries instead.
        /// Passing one version window to both lets a caller request both kinds of tracked change
        /// for the same range.
        /// </summary>
        List<TrackedChangesRalvoBexPrimaryLearningDeviceAccessDescriptorKeyChange> KeyChangesPrimaryLearningDeviceAccessDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<List<TrackedChangesRalvoBexPrimaryLearningDeviceAccessDescriptorKeyChange>> KeyChangesPrimaryLearningDeviceAccessDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Creation takes just the body object. The replace call below needs the id as its own
        /// argument next to the body, plus an optional ifMatch.
        /// </summary>
        void PostPrimaryLearningDeviceAccessDescriptor(RalvoBexPrimaryLearningDeviceAccessDescriptor primaryLearningDeviceAccessDescriptor);
        ApiResponse<object> PostPrimaryLearningDeviceAccessDescriptorWithHttpInfo(RalvoBexPrimaryLearningDeviceAccessDescriptor primaryLearningDeviceAccessDescriptor);
        /// <summary>
        /// id and the descriptor body are both required here, and only ifMatch has a default.
        /// </summary>
        void PutPrimaryLearningDeviceAccessDescriptor(string id, RalvoBexPrimaryLearningDeviceAccessDescriptor primaryLearningDeviceAccessDescriptor, string ifMatch = null);
        ApiResponse<object> PutPrimaryLearningDeviceAccessDescriptorWithHttpInfo(string id, RalvoBexPrimaryLearningDeviceAccessDescriptor primaryLearningDeviceAccessDescriptor, string ifMatch = null);
        /// <summary>
        /// The async members from here down match the blocking ones above parameter for parameter.
        /// void maps to Task and T maps to Task&lt;T&gt;, so awaiting one gives the same type as
        /// the blocking call.
        /// </summary>
        Task DeletePrimaryLearningDeviceAccessDescriptorByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<object>> DeletePrimaryLearningDeviceAccessDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<TrackedChangesRalvoBexPrimaryLearningDeviceAccessDescriptorDelete>> DeletesPrimaryLearningDeviceAccessDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexPrimaryLearningDeviceAccessDescriptorDelete>>> DeletesPrimaryLearningDeviceAccessDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        Task<List<RalvoBexPrimaryLearningDeviceAccessDescriptor>> GetPrimaryLearningDeviceAccessDescriptorsAsync(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, System.DateTime? effectiveBeginDate = null, System.DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        Task<ApiResponse<List<RalvoBexPrimaryLearningDeviceAccessDescriptor>>> GetPrimaryLearningDeviceAccessDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, System.DateTime? effectiveBeginDate = null, System.DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        Task<RalvoBexPrimaryLearningDeviceAccessDescriptor> GetPrimaryLearningDeviceAccessDescriptorsByIdAsync(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        Task<ApiResponse<RalvoBexPrimaryLearningDeviceAccessDescriptor>> GetPrimaryLearningDeviceAccessDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Like its blocking counterpart, this resolves to InlineResponse200 rather than a
        /// descriptor list.
        /// </summary>
        Task<InlineResponse200> GetPrimaryLearningDeviceAccessDescriptorsPartitionsAsync(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, System.DateTime? effectiveBeginDate = null, System.DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        Task<ApiResponse<InlineResponse200>> GetPrimaryLearningDeviceAccessDescriptorsPartitionsAsyncWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, System.DateTime? effectiveBeginDate = null, System.DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        Task<List<TrackedChangesRalvoBexPrimaryLearningDeviceAccessDescriptorKeyChange>> KeyChangesPrimaryLearningDeviceAccessDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexPrimaryLearningDeviceAccessDescriptorKeyChange>>> KeyChangesPrimaryLearningDeviceAccessDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Needs only the body, as the blocking create does. Use the WithHttpInfo variant on the
        /// next line when the ApiResponse wrapper is wanted.
        /// </summary>
        Task PostPrimaryLearningDeviceAccessDescriptorAsync(RalvoBexPrimaryLearningDeviceAccessDescriptor primaryLearningDeviceAccessDescriptor);
        Task<ApiResponse<object>> PostPrimaryLearningDeviceAccessDescriptorAsyncWithHttpInfo(RalvoBexPrimaryLearningDeviceAccessDescriptor primaryLearningDeviceAccessDescriptor);
        Task PutPrimaryLearningDeviceAccessDescriptorAsync(string id, RalvoBexPrimaryLearningDeviceAccessDescriptor primaryLearningDeviceAccessDescriptor, string ifMatch = null);
        Task<ApiResponse<object>> PutPrimaryLearningDeviceAccessDescriptorAsyncWithHttpInfo(string id, RalvoBexPrimaryLearningDeviceAccessDescriptor primaryLearningDeviceAccessDescriptor, string ifMatch = null);
    }
}
