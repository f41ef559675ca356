/*
 * Defines what a client for language instruction program service descriptors must offer: removal
 * by id, a deletions feed, a record list, a single fetch by id, a key-change feed, creation and
 * replacement. Every operation is declared four times, once each as a synchronous call, a
 * synchronous WithHttpInfo call returning ApiResponse around the same result, an async Task call
 * and an async WithHttpInfo call. Operations without a body result use void or Task, with
 * ApiResponse<Object> in their WithHttpInfo shape. Nothing here holds state or requires calls in a
 * set order; the IApiAccessor base adds its own members.
 */
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Descriptors;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace MelbeLix.Sdk.v6.Api.Descriptors
{
    /// <summary>
    /// Defaults declared on these parameters take effect only when a call is compiled against this
    /// interface type; calling through the implementing class picks up that class's defaults
    /// instead, so changing one without the other makes the same call behave differently depending
    /// on the variable's type.
    /// </summary>
    public interface ILanguageInstructionProgramServiceDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// The string id is mandatory, and an omitted ifMatch is passed as null.
        /// </summary>
        void DeleteLanguageInstructionProgramServiceDescriptorById (string id, string ifMatch = null);

        ApiResponse<Object> DeleteLanguageInstructionProgramServiceDescriptorByIdWithHttpInfo (string id, string ifMatch = null);

        /// <summary>
        /// The change-version bounds are long? while offset and limit are int?; a call such as
        /// DeletesLanguageInstructionProgramServiceDescriptors(offset: 200, limit: 50) leaves
        /// minChangeVersion, maxChangeVersion, totalCount and snapshotIdentifier null.
        /// </summary>
        List<TrackedChangesRalvoBexLanguageInstructionProgramServiceDescriptorDelete> DeletesLanguageInstructionProgramServiceDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        ApiResponse<List<TrackedChangesRalvoBexLanguageInstructionProgramServiceDescriptorDelete>> DeletesLanguageInstructionProgramServiceDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// This is the only list that also takes languageInstructionProgramServiceDescriptorId, an
        /// int? placed sixth, before snapshotIdentifier, so a positional call must fill that slot
        /// before a snapshot can be given.
        /// </summary>
        List<RalvoBexLanguageInstructionProgramServiceDescriptor> GetLanguageInstructionProgramServiceDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? languageInstructionProgramServiceDescriptorId = null, string snapshotIdentifier = null);

        ApiResponse<List<RalvoBexLanguageInstructionProgramServiceDescriptor>> GetLanguageInstructionProgramServiceDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? languageInstructionProgramServiceDescriptorId = null, string snapshotIdentifier = null);

        /// <summary>
        /// Yields a single descriptor; because snapshotIdentifier follows ifNoneMatch, supplying
        /// only the snapshot requires naming it, as in
        /// GetLanguageInstructionProgramServiceDescriptorsById(id, snapshotIdentifier: snap).
        /// </summary>
        RalvoBexLanguageInstructionProgramServiceDescriptor GetLanguageInstructionProgramServiceDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        ApiResponse<RalvoBexLanguageInstructionProgramServiceDescriptor> GetLanguageInstructionProgramServiceDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Shares its six parameters and their order with the deletions feed, so both feeds accept
        /// the same offset, limit and version values.
        /// </summary>
        List<TrackedChangesRalvoBexLanguageInstructionProgramServiceDescriptorKeyChange> KeyChangesLanguageInstructionProgramServiceDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        ApiResponse<List<TrackedChangesRalvoBexLanguageInstructionProgramServiceDescriptorKeyChange>> KeyChangesLanguageInstructionProgramServiceDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Only the model is passed; no id or condition string is taken on creation.
        /// </summary>
        void PostLanguageInstructionProgramServiceDescriptor (RalvoBexLanguageInstructionProgramServiceDescriptor languageInstructionProgramServiceDescriptor);

        ApiResponse<Object> PostLanguageInstructionProgramServiceDescriptorWithHttpInfo (RalvoBexLanguageInstructionProgramServiceDescriptor languageInstructionProgramServiceDescriptor);

        /// <summary>
        /// With string id first and string ifMatch last, transposing them in a positional call
        /// still compiles, so naming the arguments keeps them apart.
        /// </summary>
        void PutLanguageInstructionProgramServiceDescriptor (string id, RalvoBexLanguageInstructionProgramServiceDescriptor languageInstructionProgramServiceDescriptor, string ifMatch = null);

        ApiResponse<Object> PutLanguageInstructionProgramServiceDescriptorWithHttpInfo (string id, RalvoBexLanguageInstructionProgramServiceDescriptor languageInstructionProgramServiceDescriptor, string ifMatch = null);

        /// <summary>
        /// The async members below match their synchronous counterparts in parameters and defaults
        /// and return Task or Task&lt;T&gt; over the same result types, with Async placed before
        /// WithHttpInfo in the paired names.
        /// </summary>
        Task DeleteLanguageInstructionProgramServiceDescriptorByIdAsync (string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteLanguageInstructionProgramServiceDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);

        Task<List<TrackedChangesRalvoBexLanguageInstructionProgramServiceDescriptorDelete>> DeletesLanguageInstructionProgramServiceDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexLanguageInstructionProgramServiceDescriptorDelete>>> DeletesLanguageInstructionProgramServiceDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        Task<List<RalvoBexLanguageInstructionProgramServiceDescriptor>> GetLanguageInstructionProgramServiceDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? languageInstructionProgramServiceDescriptorId = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexLanguageInstructionProgramServiceDescriptor>>> GetLanguageInstructionProgramServiceDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? languageInstructionProgramServiceDescriptorId = null, string snapshotIdentifier = null);

        Task<RalvoBexLanguageInstructionProgramServiceDescriptor> GetLanguageInstructionProgramServiceDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexLanguageInstructionProgramServiceDescriptor>> GetLanguageInstructionProgramServiceDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        Task<List<TrackedChangesRalvoBexLanguageInstructionProgramServiceDescriptorKeyChange>> KeyChangesLanguageInstructionProgramServiceDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexLanguageInstructionProgramServiceDescriptorKeyChange>>> KeyChangesLanguageInstructionProgramServiceDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        Task PostLanguageInstructionProgramServiceDescriptorAsync (RalvoBexLanguageInstructionProgramServiceDescriptor languageInstructionProgramServiceDescriptor);
        Task<ApiResponse<Object>> PostLanguageInstructionProgramServiceDescriptorAsyncWithHttpInfo (RalvoBexLanguageInstructionProgramServiceDescriptor languageInstructionProgramServiceDescriptor);

        Task PutLanguageInstructionProgramServiceDescriptorAsync (string id, RalvoBexLanguageInstructionProgramServiceDescriptor languageInstructionProgramServiceDescriptor, string ifMatch = null);
        Task<ApiResponse<Object>> PutLanguageInstructionProgramServiceDescriptorAsyncWithHttpInfo (string id, RalvoBexLanguageInstructionProgramServiceDescriptor languageInstructionProgramServiceDescriptor, string ifMatch = null);
    }
}
