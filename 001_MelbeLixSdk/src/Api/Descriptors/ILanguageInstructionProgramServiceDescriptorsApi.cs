/*
 * Declares the contract for a client over language instruction program service descriptor records.
 * Each operation comes in four forms: a plain call, a WithHttpInfo call whose result is wrapped in
 * ApiResponse, and an Async form of each that returns a Task. The sync and async halves take
 * identical parameter lists, so an implementer writes each operation four times and has to keep
 * the four signatures in step. Record reads and writes use
 * RalvoBexLanguageInstructionProgramServiceDescriptor, the change lists return TrackedChanges
 * element types, and partition queries return InlineResponse200. Apart from required id and
 * descriptor arguments, every parameter is nullable and defaults to null.
 */
using System;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Descriptors;

namespace MelbeLix.Sdk.Api.Descriptors
{
    /// <summary>
    /// Extends IApiAccessor, so an implementing class must satisfy that interface as well as the
    /// thirty-two members declared here. Default parameter values on these signatures apply only to
    /// calls made through this interface type. A call made through the implementing class uses that
    /// class's own defaults, so the two sets should be kept equal.
    /// </summary>
    public interface ILanguageInstructionProgramServiceDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// id is the only required argument and ifMatch may be left out. The void form hands
        /// nothing back, so the WithHttpInfo form, returning ApiResponse&lt;Object&gt;, is the one
        /// to use when the caller needs to inspect the outcome.
        /// </summary>
        void DeleteLanguageInstructionProgramServiceDescriptorById (string id, string ifMatch = null);
        ApiResponse<Object> DeleteLanguageInstructionProgramServiceDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Both Deletes methods return a list of
        /// TrackedChangesRalvoBexLanguageInstructionProgramServiceDescriptorDelete and share one
        /// parameter set: offset and limit, a long? minChangeVersion and maxChangeVersion pair, and
        /// totalCount and useSnapshot flags. KeyChanges takes exactly the same set, so one group of
        /// arguments can drive both calls.
        /// </summary>
        System.Collections.Generic.List<TrackedChangesRalvoBexLanguageInstructionProgramServiceDescriptorDelete> DeletesLanguageInstructionProgramServiceDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexLanguageInstructionProgramServiceDescriptorDelete>> DeletesLanguageInstructionProgramServiceDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// The list query accepts two paging schemes side by side: offset with limit, and pageToken
        /// with pageSize. It also takes string and DateTime? filters such as codeValue and
        /// effectiveBeginDate. The signature does not link the two schemes, so any mix compiles and
        /// the implementation decides how they interact. With fifteen optional parameters in one
        /// positional list, named arguments are the practical way to call it.
        /// </summary>
        System.Collections.Generic.List<RalvoBexLanguageInstructionProgramServiceDescriptor> GetLanguageInstructionProgramServiceDescriptors (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        ApiResponse<System.Collections.Generic.List<RalvoBexLanguageInstructionProgramServiceDescriptor>> GetLanguageInstructionProgramServiceDescriptorsWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// Returns one descriptor for the required id, with ifNoneMatch and useSnapshot optional.
        /// The name uses the plural Descriptors, unlike the singular in the delete, post and put
        /// names, which matters when searching for members.
        /// </summary>
        RalvoBexLanguageInstructionProgramServiceDescriptor GetLanguageInstructionProgramServiceDescriptorsById (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        ApiResponse<RalvoBexLanguageInstructionProgramServiceDescriptor> GetLanguageInstructionProgramServiceDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Partitions replaces all four paging arguments with a single int? number and drops
        /// totalCount. It otherwise accepts the same change-version, field and snapshot filters as
        /// the list query. Its InlineResponse200 result is the same type the matching method in
        /// ILanguageUseDescriptorsApi returns.
        /// </summary>
        InlineResponse200 GetLanguageInstructionProgramServiceDescriptorsPartitions (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        ApiResponse<InlineResponse200> GetLanguageInstructionProgramServiceDescriptorsPartitionsWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// Mirrors the Deletes signature exactly and differs only in its element type,
        /// TrackedChangesRalvoBexLanguageInstructionProgramServiceDescriptorKeyChange. Any change
        /// to that shared parameter set should be applied to both methods and their async forms.
        /// </summary>
        System.Collections.Generic.List<TrackedChangesRalvoBexLanguageInstructionProgramServiceDescriptorKeyChange> KeyChangesLanguageInstructionProgramServiceDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexLanguageInstructionProgramServiceDescriptorKeyChange>> KeyChangesLanguageInstructionProgramServiceDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Takes only the descriptor body, with no id and no optional parameters. Like the delete
        /// pair, it returns either nothing or ApiResponse&lt;Object&gt;.
        /// </summary>
        void PostLanguageInstructionProgramServiceDescriptor (RalvoBexLanguageInstructionProgramServiceDescriptor languageInstructionProgramServiceDescriptor);
        ApiResponse<Object> PostLanguageInstructionProgramServiceDescriptorWithHttpInfo (RalvoBexLanguageInstructionProgramServiceDescriptor languageInstructionProgramServiceDescriptor);
        /// <summary>
        /// Needs both an id and a descriptor body; nothing in the signature relates the id argument
        /// to values inside the body. ifMatch stays optional, as on the delete pair.
        /// </summary>
        void PutLanguageInstructionProgramServiceDescriptor (string id, RalvoBexLanguageInstructionProgramServiceDescriptor languageInstructionProgramServiceDescriptor, string ifMatch = null);
        ApiResponse<Object> PutLanguageInstructionProgramServiceDescriptorWithHttpInfo (string id, RalvoBexLanguageInstructionProgramServiceDescriptor languageInstructionProgramServiceDescriptor, string ifMatch = null);

        /// <summary>
        /// Each async member matches the sync member of the same stem parameter for parameter, with
        /// void becoming Task and T becoming Task&lt;T&gt;. The suffix order is AsyncWithHttpInfo,
        /// not WithHttpInfoAsync, which matters when searching for or adding members.
        /// </summary>
        Task DeleteLanguageInstructionProgramServiceDescriptorByIdAsync (string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteLanguageInstructionProgramServiceDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        Task<System.Collections.Generic.List<TrackedChangesRalvoBexLanguageInstructionProgramServiceDescriptorDelete>> DeletesLanguageInstructionProgramServiceDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        Task<ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexLanguageInstructionProgramServiceDescriptorDelete>>> DeletesLanguageInstructionProgramServiceDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        Task<System.Collections.Generic.List<RalvoBexLanguageInstructionProgramServiceDescriptor>> GetLanguageInstructionProgramServiceDescriptorsAsync (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        Task<ApiResponse<System.Collections.Generic.List<RalvoBexLanguageInstructionProgramServiceDescriptor>>> GetLanguageInstructionProgramServiceDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        Task<RalvoBexLanguageInstructionProgramServiceDescriptor> GetLanguageInstructionProgramServiceDescriptorsByIdAsync (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        Task<ApiResponse<RalvoBexLanguageInstructionProgramServiceDescriptor>> GetLanguageInstructionProgramServiceDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        Task<InlineResponse200> GetLanguageInstructionProgramServiceDescriptorsPartitionsAsync (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        Task<ApiResponse<InlineResponse200>> GetLanguageInstructionProgramServiceDescriptorsPartitionsAsyncWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        Task<System.Collections.Generic.List<TrackedChangesRalvoBexLanguageInstructionProgramServiceDescriptorKeyChange>> KeyChangesLanguageInstructionProgramServiceDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        Task<ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexLanguageInstructionProgramServiceDescriptorKeyChange>>> KeyChangesLanguageInstructionProgramServiceDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        Task PostLanguageInstructionProgramServiceDescriptorAsync (RalvoBexLanguageInstructionProgramServiceDescriptor languageInstructionProgramServiceDescriptor);
        Task<ApiResponse<Object>> PostLanguageInstructionProgramServiceDescriptorAsyncWithHttpInfo (RalvoBexLanguageInstructionProgramServiceDescriptor languageInstructionProgramServiceDescriptor);
        Task PutLanguageInstructionProgramServiceDescriptorAsync (string id, RalvoBexLanguageInstructionProgramServiceDescriptor languageInstructionProgramServiceDescriptor, string ifMatch = null);
        Task<ApiResponse<Object>> PutLanguageInstructionProgramServiceDescriptorAsyncWithHttpInfo (string id, RalvoBexLanguageInstructionProgramServiceDescriptor languageInstructionProgramServiceDescriptor, string ifMatch = null);
    }
}
