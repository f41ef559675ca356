/*
 * Declares the client contract for one resource type, RalvoBexLanguageDescriptor, as seven
 * operations: delete by id, list deletions, list records, get by id, list key changes, create and
 * replace. Each operation appears four times, once per pairing of synchronous or asynchronous with
 * plain or WithHttpInfo. The WithHttpInfo form wraps its result in ApiResponse<T>, and operations
 * with no plain result use ApiResponse<Object> there. The interface holds no state and fixes no
 * call order. Optional arguments are nullable and default to null, so callers can leave out any of
 * them.
 */
using System;
using System.Collections.Generic;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Descriptors;
using Newtonsoft.Json;

namespace RalvoBex.MN.Sdk.Apis.Descriptors
{
    /// <summary>
    /// Extends IApiAccessor, so a class that implements this interface must also meet that base
    /// contract, and code holding this interface can reach both sets of members.
    /// </summary>
    public interface ILanguageDescriptorsApi : IApiAccessor
    {
        #region Synchronous Operations
        
        /// <summary>
        /// Takes the id as a string plus an optional ifMatch value and returns nothing, so this
        /// form gives the caller no result to inspect.
        /// </summary>
        void DeleteLanguageDescriptorById (string id, string ifMatch = null);

        /// <summary>
        /// Same arguments as the plain delete, but returns ApiResponse&lt;Object&gt; because there
        /// is no typed payload to wrap.
        /// </summary>
        ApiResponse<Object> DeleteLanguageDescriptorByIdWithHttpInfo (string id, string ifMatch = null);

        /// <summary>
        /// offset and limit are int? while the change-version bounds are long?, so version numbers
        /// above the int range can be passed. totalCount is a bool? flag. This parameter list
        /// matches KeyChangesLanguageDescriptors exactly.
        /// </summary>
        List<TrackedChangesRalvoBexLanguageDescriptorDelete> DeletesLanguageDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        ApiResponse<List<TrackedChangesRalvoBexLanguageDescriptorDelete>> DeletesLanguageDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        
        /// <summary>
        /// Takes the same paging, version and snapshot arguments as the change feeds, plus an int?
        /// languageDescriptorId filter placed sixth, before snapshotIdentifier. The filter is an
        /// int, while the by-id methods take a string id. Callers that pass snapshotIdentifier by
        /// position must supply all six earlier arguments.
        /// </summary>
        List<RalvoBexLanguageDescriptor> GetLanguageDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? languageDescriptorId = null, string snapshotIdentifier = null);

        ApiResponse<List<RalvoBexLanguageDescriptor>> GetLanguageDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? languageDescriptorId = null, string snapshotIdentifier = null);
        
        /// <summary>
        /// Returns a single descriptor rather than a list. It takes an optional ifNoneMatch, where
        /// the delete and put methods take ifMatch.
        /// </summary>
        RalvoBexLanguageDescriptor GetLanguageDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        ApiResponse<RalvoBexLanguageDescriptor> GetLanguageDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Returns key-change records with the same paging, version and snapshot arguments as
        /// DeletesLanguageDescriptors.
        /// </summary>
        List<TrackedChangesRalvoBexLanguageDescriptorKeyChange> KeyChangesLanguageDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        ApiResponse<List<TrackedChangesRalvoBexLanguageDescriptorKeyChange>> KeyChangesLanguageDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Create takes only the body, with no id and no ifMatch, unlike PutLanguageDescriptor.
        /// </summary>
        void PostLanguageDescriptor (RalvoBexLanguageDescriptor languageDescriptor);

        ApiResponse<Object> PostLanguageDescriptorWithHttpInfo(RalvoBexLanguageDescriptor languageDescriptor);

        /// <summary>
        /// Replace takes the string id as a separate first argument ahead of the body, with ifMatch
        /// last and optional.
        /// </summary>
        void PutLanguageDescriptor (string id, RalvoBexLanguageDescriptor languageDescriptor, string ifMatch = null);

        ApiResponse<Object> PutLanguageDescriptorWithHttpInfo(string id, RalvoBexLanguageDescriptor languageDescriptor, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// Returns a non-generic Task, which completes with no value, matching the void synchronous
        /// form.
        /// </summary>
        System.Threading.Tasks.Task DeleteLanguageDescriptorByIdAsync (string id, string ifMatch = null);

        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteLanguageDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);

        /// <summary>
        /// The async variants keep the synchronous parameter lists and defaults unchanged, so
        /// switching to them changes only the return type to a Task that must be awaited.
        /// </summary>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexLanguageDescriptorDelete>> DeletesLanguageDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexLanguageDescriptorDelete>>> DeletesLanguageDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        
        /// <summary>
        /// As in the synchronous list method, languageDescriptorId comes sixth and
        /// snapshotIdentifier last.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexLanguageDescriptor>> GetLanguageDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? languageDescriptorId = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexLanguageDescriptor>>> GetLanguageDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? languageDescriptorId = null, string snapshotIdentifier = null);
        
        System.Threading.Tasks.Task<RalvoBexLanguageDescriptor> GetLanguageDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<RalvoBexLanguageDescriptor>> GetLanguageDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexLanguageDescriptorKeyChange>> KeyChangesLanguageDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexLanguageDescriptorKeyChange>>> KeyChangesLanguageDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        
        /// <summary>
        /// Like the synchronous create, this takes one required argument and has no optional ones.
        /// </summary>
        System.Threading.Tasks.Task PostLanguageDescriptorAsync (RalvoBexLanguageDescriptor languageDescriptor);

        System.Threading.Tasks.Task<ApiResponse<Object>> PostLanguageDescriptorAsyncWithHttpInfo(RalvoBexLanguageDescriptor languageDescriptor);

        System.Threading.Tasks.Task PutLanguageDescriptorAsync (string id, RalvoBexLanguageDescriptor languageDescriptor, string ifMatch = null);

        /// <summary>
        /// The awaited result is ApiResponse&lt;Object&gt;, the same wrapper that
        /// PutLanguageDescriptorWithHttpInfo returns synchronously.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutLanguageDescriptorAsyncWithHttpInfo(string id, RalvoBexLanguageDescriptor languageDescriptor, string ifMatch = null);

        #endregion Asynchronous Operations
    }
}
