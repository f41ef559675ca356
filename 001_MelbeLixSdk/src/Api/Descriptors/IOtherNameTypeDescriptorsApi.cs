/*
 * Declares the client calls for RalvoBexOtherNameTypeDescriptor records as eight operations, each
 * offered in four forms. The plain synchronous method returns the payload alone, or nothing. Its
 * WithHttpInfo twin returns the same payload wrapped in ApiResponse<T>, with T set to object where
 * the plain form is void. Both have Async counterparts with the same parameters that return Task
 * or Task<T>. No state or call order is declared, and every optional argument defaults to null, so
 * a caller passes only what it needs.
 */
namespace MelbeLix.Sdk.Api.Descriptors
{
    using MelbeLix.Sdk.Client;
    using MelbeLix.Sdk.Models.Descriptors;
    using System;
    using System.Threading.Tasks;

    /// <summary>
    /// Implementations must also satisfy IApiAccessor, so code holding this interface reaches those
    /// members too; the 32 members below are specific to this record type.
    /// </summary>
    public interface IOtherNameTypeDescriptorsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// The id string is required and ifMatch may be left null; the void return hands back no
        /// payload, so the WithHttpInfo form is the one to call when the response itself matters.
        /// </summary>
        void DeleteOtherNameTypeDescriptorById(string id, string ifMatch = null);

        ApiResponse<object> DeleteOtherNameTypeDescriptorByIdWithHttpInfo(string id, string ifMatch = null);

        /// <summary>
        /// Returns TrackedChangesRalvoBexOtherNameTypeDescriptorDelete entries, not descriptor
        /// models. The change-version bounds are long?, so they can hold values beyond the int
        /// range that offset and limit use.
        /// </summary>
        System.Collections.Generic.List<TrackedChangesRalvoBexOtherNameTypeDescriptorDelete> DeletesOtherNameTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexOtherNameTypeDescriptorDelete>> DeletesOtherNameTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// This is the widest signature here, with fifteen arguments: two paging pairs
        /// (offset/limit and pageToken/pageSize), change-version bounds, totalCount, one filter per
        /// descriptor field, and useSnapshot. The filter is spelled _namespace because namespace is
        /// a C# keyword, so a named call writes _namespace: followed by the value.
        /// </summary>
        System.Collections.Generic.List<RalvoBexOtherNameTypeDescriptor> GetOtherNameTypeDescriptors(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, System.DateTime? effectiveBeginDate = null, System.DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        /// <summary>
        /// Every argument is optional, so callers pass them by name:
        /// GetOtherNameTypeDescriptorsWithHttpInfo(limit: 25, codeValue: "A") sets two and leaves
        /// the other thirteen null.
        /// </summary>
        ApiResponse<System.Collections.Generic.List<RalvoBexOtherNameTypeDescriptor>> GetOtherNameTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, System.DateTime? effectiveBeginDate = null, System.DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        /// <summary>
        /// Looks a record up by the same string id that the delete and put methods take;
        /// ifNoneMatch and useSnapshot default to null.
        /// </summary>
        RalvoBexOtherNameTypeDescriptor GetOtherNameTypeDescriptorsById(string id, string ifNoneMatch = null, bool? useSnapshot = null);

        ApiResponse<RalvoBexOtherNameTypeDescriptor> GetOtherNameTypeDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);

        /// <summary>
        /// Swaps the five paging and count arguments of the list call for a single number and keeps
        /// its filters and useSnapshot. The result is the shared InlineResponse200 model, not a
        /// descriptor list.
        /// </summary>
        InlineResponse200 GetOtherNameTypeDescriptorsPartitions(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, System.DateTime? effectiveBeginDate = null, System.DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        ApiResponse<InlineResponse200> GetOtherNameTypeDescriptorsPartitionsWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, System.DateTime? effectiveBeginDate = null, System.DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        /// <summary>
        /// Takes the same six arguments as DeletesOtherNameTypeDescriptors, but the list holds
        /// TrackedChangesRalvoBexOtherNameTypeDescriptorKeyChange entries.
        /// </summary>
        System.Collections.Generic.List<TrackedChangesRalvoBexOtherNameTypeDescriptorKeyChange> KeyChangesOtherNameTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexOtherNameTypeDescriptorKeyChange>> KeyChangesOtherNameTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Takes only the model: unlike the put method, there is no separate id argument and no
        /// ifMatch.
        /// </summary>
        void PostOtherNameTypeDescriptor(RalvoBexOtherNameTypeDescriptor otherNameTypeDescriptor);

        ApiResponse<object> PostOtherNameTypeDescriptorWithHttpInfo(RalvoBexOtherNameTypeDescriptor otherNameTypeDescriptor);

        /// <summary>
        /// The target id is passed apart from the model, and ifMatch is optional here just as on
        /// the delete by id.
        /// </summary>
        void PutOtherNameTypeDescriptor(string id, RalvoBexOtherNameTypeDescriptor otherNameTypeDescriptor, string ifMatch = null);

        ApiResponse<object> PutOtherNameTypeDescriptorWithHttpInfo(string id, RalvoBexOtherNameTypeDescriptor otherNameTypeDescriptor, string ifMatch = null);

        #endregion Synchronous Operations

        #region Asynchronous Operations
        /// <summary>
        /// Each async member repeats a synchronous one with Async inserted before any WithHttpInfo
        /// suffix. It keeps the same parameters and defaults, and void maps to Task while T maps to
        /// Task&lt;T&gt;.
        /// </summary>
        Task DeleteOtherNameTypeDescriptorByIdAsync(string id, string ifMatch = null);

        Task<ApiResponse<object>> DeleteOtherNameTypeDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);

        Task<System.Collections.Generic.List<TrackedChangesRalvoBexOtherNameTypeDescriptorDelete>> DeletesOtherNameTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        Task<ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexOtherNameTypeDescriptorDelete>>> DeletesOtherNameTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Awaiting yields the same list type as the synchronous call; no async member here takes a
        /// CancellationToken.
        /// </summary>
        Task<System.Collections.Generic.List<RalvoBexOtherNameTypeDescriptor>> GetOtherNameTypeDescriptorsAsync(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, System.DateTime? effectiveBeginDate = null, System.DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        Task<ApiResponse<System.Collections.Generic.List<RalvoBexOtherNameTypeDescriptor>>> GetOtherNameTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, System.DateTime? effectiveBeginDate = null, System.DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        Task<RalvoBexOtherNameTypeDescriptor> GetOtherNameTypeDescriptorsByIdAsync(string id, string ifNoneMatch = null, bool? useSnapshot = null);

        Task<ApiResponse<RalvoBexOtherNameTypeDescriptor>> GetOtherNameTypeDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);

        Task<InlineResponse200> GetOtherNameTypeDescriptorsPartitionsAsync(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, System.DateTime? effectiveBeginDate = null, System.DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        Task<ApiResponse<InlineResponse200>> GetOtherNameTypeDescriptorsPartitionsAsyncWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, System.DateTime? effectiveBeginDate = null, System.DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        Task<System.Collections.Generic.List<TrackedChangesRalvoBexOtherNameTypeDescriptorKeyChange>> KeyChangesOtherNameTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        Task<ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexOtherNameTypeDescriptorKeyChange>>> KeyChangesOtherNameTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        Task PostOtherNameTypeDescriptorAsync(RalvoBexOtherNameTypeDescriptor otherNameTypeDescriptor);

        Task<ApiResponse<object>> PostOtherNameTypeDescriptorAsyncWithHttpInfo(RalvoBexOtherNameTypeDescriptor otherNameTypeDescriptor);

        Task PutOtherNameTypeDescriptorAsync(string id, RalvoBexOtherNameTypeDescriptor otherNameTypeDescriptor, string ifMatch = null);

        /// <summary>
        /// This is the only async put form that exposes the ApiResponse, typed on object because
        /// the put returns no model.
        /// </summary>
        Task<ApiResponse<object>> PutOtherNameTypeDescriptorAsyncWithHttpInfo(string id, RalvoBexOtherNameTypeDescriptor otherNameTypeDescriptor, string ifMatch = null);

        #endregion Asynchronous Operations
    }
}
