/*
 * Declares the client-side calls for a language use descriptor resource: create, replace, delete
 * by id, read one, read a page, and read pages of tracked deletions and key changes. Each of these
 * seven operations comes in four forms. There is a blocking form and a Task-returning form, and
 * each has a plain variant that gives back only the payload and a WithHttpInfo variant that gives
 * it back wrapped in Client.ApiResponse. Optional arguments all default to null, so callers name
 * only the ones they need. The interface holds no state; an implementing class supplies all
 * behaviour.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.v6.Models.Descriptors;
using Client = MelbeLix.Sdk.Client;

namespace MelbeLix.Sdk.v6.Api.Descriptors
{
    /// <summary>
    /// A member added here without a body must be implemented by every class that implements this
    /// interface, so change the four forms of an operation together.
    /// </summary>
    public interface ILanguageUseDescriptorsApi : Client.IApiAccessor
    {
        /// <summary>
        /// The plain delete returns nothing, so its WithHttpInfo twin, typed
        /// ApiResponse&lt;Object&gt;, is the only way to get a response back from this call.
        /// </summary>
        void DeleteLanguageUseDescriptorById(string id, string ifMatch = default(string));
        Client.ApiResponse<Object> DeleteLanguageUseDescriptorByIdWithHttpInfo(string id, string ifMatch = default(string));
        /// <summary>
        /// Takes the same paging and change-version arguments as the list read below, minus the
        /// descriptor id filter. For example, DeletesLanguageUseDescriptors(limit: 50) binds 50 to
        /// limit and leaves offset, both change versions, totalCount and snapshotIdentifier null.
        /// </summary>
        List<TrackedChangesRalvoBexLanguageUseDescriptorDelete> DeletesLanguageUseDescriptors(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));
        Client.ApiResponse<List<TrackedChangesRalvoBexLanguageUseDescriptorDelete>> DeletesLanguageUseDescriptorsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));
        /// <summary>
        /// The filter languageUseDescriptorId is an int?, while the by-id calls take a string id,
        /// so one value cannot be passed where the other is expected without conversion. Arguments
        /// bind positionally in declared order, so inserting a new int? before limit would silently
        /// move callers' second argument.
        /// </summary>
        List<RalvoBexLanguageUseDescriptor> GetLanguageUseDescriptors(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? languageUseDescriptorId = default(int?), string snapshotIdentifier = default(string));
        Client.ApiResponse<List<RalvoBexLanguageUseDescriptor>> GetLanguageUseDescriptorsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? languageUseDescriptorId = default(int?), string snapshotIdentifier = default(string));
        /// <summary>
        /// Single reads take ifNoneMatch where the writes take ifMatch; both are plain optional
        /// strings.
        /// </summary>
        RalvoBexLanguageUseDescriptor GetLanguageUseDescriptorsById(string id, string ifNoneMatch = default(string), string snapshotIdentifier = default(string));
        Client.ApiResponse<RalvoBexLanguageUseDescriptor> GetLanguageUseDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = default(string), string snapshotIdentifier = default(string));
        /// <summary>
        /// Same parameters as the deletions call; only the element type of the returned list
        /// differs.
        /// </summary>
        List<TrackedChangesRalvoBexLanguageUseDescriptorKeyChange> KeyChangesLanguageUseDescriptors(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));
        Client.ApiResponse<List<TrackedChangesRalvoBexLanguageUseDescriptorKeyChange>> KeyChangesLanguageUseDescriptorsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));
        /// <summary>
        /// Post takes only the body, with no separate id and no ifMatch, unlike Put.
        /// </summary>
        void PostLanguageUseDescriptor(RalvoBexLanguageUseDescriptor languageUseDescriptor);
        Client.ApiResponse<Object> PostLanguageUseDescriptorWithHttpInfo(RalvoBexLanguageUseDescriptor languageUseDescriptor);
        /// <summary>
        /// Put takes the id apart from the body, plus an optional ifMatch.
        /// </summary>
        void PutLanguageUseDescriptor(string id, RalvoBexLanguageUseDescriptor languageUseDescriptor, string ifMatch = default(string));
        Client.ApiResponse<Object> PutLanguageUseDescriptorWithHttpInfo(string id, RalvoBexLanguageUseDescriptor languageUseDescriptor, string ifMatch = default(string));
        /// <summary>
        /// Async forms keep the parameters and defaults of the blocking forms and take no
        /// CancellationToken, so this interface offers no way to cancel a call.
        /// </summary>
        Task DeleteLanguageUseDescriptorByIdAsync(string id, string ifMatch = default(string));
        Task<Client.ApiResponse<Object>> DeleteLanguageUseDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = default(string));
        Task<List<TrackedChangesRalvoBexLanguageUseDescriptorDelete>> DeletesLanguageUseDescriptorsAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));
        Task<Client.ApiResponse<List<TrackedChangesRalvoBexLanguageUseDescriptorDelete>>> DeletesLanguageUseDescriptorsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));
        Task<List<RalvoBexLanguageUseDescriptor>> GetLanguageUseDescriptorsAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? languageUseDescriptorId = default(int?), string snapshotIdentifier = default(string));
        Task<Client.ApiResponse<List<RalvoBexLanguageUseDescriptor>>> GetLanguageUseDescriptorsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? languageUseDescriptorId = default(int?), string snapshotIdentifier = default(string));
        Task<RalvoBexLanguageUseDescriptor> GetLanguageUseDescriptorsByIdAsync(string id, string ifNoneMatch = default(string), string snapshotIdentifier = default(string));
        Task<Client.ApiResponse<RalvoBexLanguageUseDescriptor>> GetLanguageUseDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = default(string), string snapshotIdentifier = default(string));
        Task<List<TrackedChangesRalvoBexLanguageUseDescriptorKeyChange>> KeyChangesLanguageUseDescriptorsAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));
        Task<Client.ApiResponse<List<TrackedChangesRalvoBexLanguageUseDescriptorKeyChange>>> KeyChangesLanguageUseDescriptorsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));
        Task PostLanguageUseDescriptorAsync(RalvoBexLanguageUseDescriptor languageUseDescriptor);
        Task<Client.ApiResponse<Object>> PostLanguageUseDescriptorAsyncWithHttpInfo(RalvoBexLanguageUseDescriptor languageUseDescriptor);
        Task PutLanguageUseDescriptorAsync(string id, RalvoBexLanguageUseDescriptor languageUseDescriptor, string ifMatch = default(string));
        Task<Client.ApiResponse<Object>> PutLanguageUseDescriptorAsyncWithHttpInfo(string id, RalvoBexLanguageUseDescriptor languageUseDescriptor, string ifMatch = default(string));
    }
}
