/*
 * Declares the client contract for language descriptors: deleting one by id, listing deletions,
 * listing records, fetching one by id, listing key changes, creating and replacing. Each of these
 * seven operations comes as a plain call and as a WithHttpInfo call that wraps the result in
 * ApiResponse, and each of those also has a Task-returning async form. The interface keeps no
 * state beyond what it inherits from IApiAccessor.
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
    /// Members come in matched sets of four, so a new language operation needs its plain,
    /// WithHttpInfo, async and async WithHttpInfo forms added together to keep implementers and
    /// callers aligned.
    /// </summary>
    public interface ILanguageDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Deleting requires the string id; ifMatch is null when left out.
        /// </summary>
        void DeleteLanguageDescriptorById (string id, string ifMatch = null);

        ApiResponse<Object> DeleteLanguageDescriptorByIdWithHttpInfo (string id, string ifMatch = null);

        /// <summary>
        /// All six list parameters are nullable and default to null, so a bare call
        /// DeletesLanguageDescriptors() passes null for each of them and leaves paging and version
        /// bounds to the implementation.
        /// </summary>
        List<TrackedChangesRalvoBexLanguageDescriptorDelete> DeletesLanguageDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        ApiResponse<List<TrackedChangesRalvoBexLanguageDescriptorDelete>> DeletesLanguageDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// languageDescriptorId is an int? filter on this list and is distinct from the string id
        /// taken by the ById, Put and Delete members.
        /// </summary>
        List<RalvoBexLanguageDescriptor> GetLanguageDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? languageDescriptorId = null, string snapshotIdentifier = null);

        ApiResponse<List<RalvoBexLanguageDescriptor>> GetLanguageDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? languageDescriptorId = null, string snapshotIdentifier = null);

        /// <summary>
        /// ifNoneMatch and snapshotIdentifier are optional strings in that order, so giving only a
        /// snapshot takes a named argument, as in GetLanguageDescriptorsById(id,
        /// snapshotIdentifier: snap).
        /// </summary>
        RalvoBexLanguageDescriptor GetLanguageDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        ApiResponse<RalvoBexLanguageDescriptor> GetLanguageDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        List<TrackedChangesRalvoBexLanguageDescriptorKeyChange> KeyChangesLanguageDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        ApiResponse<List<TrackedChangesRalvoBexLanguageDescriptorKeyChange>> KeyChangesLanguageDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Creation passes only the model; there is no id or ifMatch parameter here.
        /// </summary>
        void PostLanguageDescriptor (RalvoBexLanguageDescriptor languageDescriptor);

        ApiResponse<Object> PostLanguageDescriptorWithHttpInfo (RalvoBexLanguageDescriptor languageDescriptor);

        /// <summary>
        /// id and ifMatch are both strings on either side of the model, so a positional call that
        /// swaps them compiles; named arguments avoid that.
        /// </summary>
        void PutLanguageDescriptor (string id, RalvoBexLanguageDescriptor languageDescriptor, string ifMatch = null);

        ApiResponse<Object> PutLanguageDescriptorWithHttpInfo (string id, RalvoBexLanguageDescriptor languageDescriptor, string ifMatch = null);

        /// <summary>
        /// The async members repeat the synchronous signatures and defaults one for one and return
        /// Task or Task&lt;T&gt; around the same result types.
        /// </summary>
        Task DeleteLanguageDescriptorByIdAsync (string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteLanguageDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);

        Task<List<TrackedChangesRalvoBexLanguageDescriptorDelete>> DeletesLanguageDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexLanguageDescriptorDelete>>> DeletesLanguageDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        Task<List<RalvoBexLanguageDescriptor>> GetLanguageDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? languageDescriptorId = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexLanguageDescriptor>>> GetLanguageDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? languageDescriptorId = null, string snapshotIdentifier = null);

        Task<RalvoBexLanguageDescriptor> GetLanguageDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexLanguageDescriptor>> GetLanguageDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        Task<List<TrackedChangesRalvoBexLanguageDescriptorKeyChange>> KeyChangesLanguageDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexLanguageDescriptorKeyChange>>> KeyChangesLanguageDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        Task PostLanguageDescriptorAsync (RalvoBexLanguageDescriptor languageDescriptor);
        Task<ApiResponse<Object>> PostLanguageDescriptorAsyncWithHttpInfo (RalvoBexLanguageDescriptor languageDescriptor);

        Task PutLanguageDescriptorAsync (string id, RalvoBexLanguageDescriptor languageDescriptor, string ifMatch = null);
        Task<ApiResponse<Object>> PutLanguageDescriptorAsyncWithHttpInfo (string id, RalvoBexLanguageDescriptor languageDescriptor, string ifMatch = null);
    }
}
