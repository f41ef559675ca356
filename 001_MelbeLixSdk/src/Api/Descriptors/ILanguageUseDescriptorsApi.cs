/*
 * Declares the client contract for language use descriptor records. It has the same operations,
 * parameter lists and result wrappers as ILanguageInstructionProgramServiceDescriptorsApi and
 * differs only in the descriptor and TrackedChanges element types. Each operation appears as a
 * plain call, an ApiResponse-returning WithHttpInfo call, and Async versions of both, so editing
 * one signature touches four members. Partition queries return InlineResponse200, the same type
 * the other interface uses.
 */
using System;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Descriptors;

namespace MelbeLix.Sdk.Api.Descriptors
{
    /// <summary>
    /// Besides these thirty-two members, an implementation must satisfy IApiAccessor. Defaults
    /// written here govern only calls made through the interface type, while a caller holding the
    /// concrete class gets that class's defaults instead.
    /// </summary>
    public interface ILanguageUseDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// The only required argument is id, and ifMatch may be omitted. Choose the WithHttpInfo
        /// form when the ApiResponse&lt;Object&gt; wrapper is needed, because the void form returns
        /// nothing.
        /// </summary>
        void DeleteLanguageUseDescriptorById (string id, string ifMatch = null);
        ApiResponse<Object> DeleteLanguageUseDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Returns a list of TrackedChangesRalvoBexLanguageUseDescriptorDelete. Paging uses offset
        /// and limit, and the change window is bounded by long? minChangeVersion and
        /// maxChangeVersion. This parameter set is shared with KeyChanges below.
        /// </summary>
        System.Collections.Generic.List<TrackedChangesRalvoBexLanguageUseDescriptorDelete> DeletesLanguageUseDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexLanguageUseDescriptorDelete>> DeletesLanguageUseDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Both offset with limit and pageToken with pageSize are optional here, alongside filters
        /// such as codeValue, effectiveEndDate and shortDescription. The interface leaves the
        /// choice between paging schemes to the implementation. Passing arguments by name avoids
        /// mistakes in this long positional list.
        /// </summary>
        System.Collections.Generic.List<RalvoBexLanguageUseDescriptor> GetLanguageUseDescriptors (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        ApiResponse<System.Collections.Generic.List<RalvoBexLanguageUseDescriptor>> GetLanguageUseDescriptorsWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// Fetches one RalvoBexLanguageUseDescriptor by the required id; ifNoneMatch and
        /// useSnapshot may be omitted.
        /// </summary>
        RalvoBexLanguageUseDescriptor GetLanguageUseDescriptorsById (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        ApiResponse<RalvoBexLanguageUseDescriptor> GetLanguageUseDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Swaps the paging arguments and totalCount for a single int? number but keeps the
        /// change-version and field filters of the list query.
        /// </summary>
        InlineResponse200 GetLanguageUseDescriptorsPartitions (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        ApiResponse<InlineResponse200> GetLanguageUseDescriptorsPartitionsWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// Same parameters as the Deletes pair, but each element is
        /// TrackedChangesRalvoBexLanguageUseDescriptorKeyChange; keep the two signatures aligned
        /// when either changes.
        /// </summary>
        System.Collections.Generic.List<TrackedChangesRalvoBexLanguageUseDescriptorKeyChange> KeyChangesLanguageUseDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexLanguageUseDescriptorKeyChange>> KeyChangesLanguageUseDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Accepts only the descriptor body, with no id and no optional arguments.
        /// </summary>
        void PostLanguageUseDescriptor (RalvoBexLanguageUseDescriptor languageUseDescriptor);
        ApiResponse<Object> PostLanguageUseDescriptorWithHttpInfo (RalvoBexLanguageUseDescriptor languageUseDescriptor);
        /// <summary>
        /// Requires an id and a body, with ifMatch optional; the signature imposes no link between
        /// the id and the body's contents.
        /// </summary>
        void PutLanguageUseDescriptor (string id, RalvoBexLanguageUseDescriptor languageUseDescriptor, string ifMatch = null);
        ApiResponse<Object> PutLanguageUseDescriptorWithHttpInfo (string id, RalvoBexLanguageUseDescriptor languageUseDescriptor, string ifMatch = null);

        /// <summary>
        /// Async members repeat the sync parameter lists unchanged, returning Task where the sync
        /// form is void and Task&lt;T&gt; where it returns T.
        /// </summary>
        Task DeleteLanguageUseDescriptorByIdAsync (string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteLanguageUseDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        Task<System.Collections.Generic.List<TrackedChangesRalvoBexLanguageUseDescriptorDelete>> DeletesLanguageUseDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        Task<ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexLanguageUseDescriptorDelete>>> DeletesLanguageUseDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        Task<System.Collections.Generic.List<RalvoBexLanguageUseDescriptor>> GetLanguageUseDescriptorsAsync (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        Task<ApiResponse<System.Collections.Generic.List<RalvoBexLanguageUseDescriptor>>> GetLanguageUseDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        Task<RalvoBexLanguageUseDescriptor> GetLanguageUseDescriptorsByIdAsync (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        Task<ApiResponse<RalvoBexLanguageUseDescriptor>> GetLanguageUseDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        Task<InlineResponse200> GetLanguageUseDescriptorsPartitionsAsync (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        Task<ApiResponse<InlineResponse200>> GetLanguageUseDescriptorsPartitionsAsyncWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        Task<System.Collections.Generic.List<TrackedChangesRalvoBexLanguageUseDescriptorKeyChange>> KeyChangesLanguageUseDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        Task<ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexLanguageUseDescriptorKeyChange>>> KeyChangesLanguageUseDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        Task PostLanguageUseDescriptorAsync (RalvoBexLanguageUseDescriptor languageUseDescriptor);
        Task<ApiResponse<Object>> PostLanguageUseDescriptorAsyncWithHttpInfo (RalvoBexLanguageUseDescriptor languageUseDescriptor);
        Task PutLanguageUseDescriptorAsync (string id, RalvoBexLanguageUseDescriptor languageUseDescriptor, string ifMatch = null);
        Task<ApiResponse<Object>> PutLanguageUseDescriptorAsyncWithHttpInfo (string id, RalvoBexLanguageUseDescriptor languageUseDescriptor, string ifMatch = null);
    }
}
