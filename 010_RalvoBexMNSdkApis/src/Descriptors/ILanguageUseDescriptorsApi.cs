/*
 * Declares the client contract for RalvoBexLanguageUseDescriptor records. It uses the same
 * operation set and parameter layout as the two other descriptor interfaces in this namespace:
 * delete by id, list deletions, list records, get by id, list key changes, create and replace.
 * Each operation is offered synchronously and as a Task, and each of those both plain and as
 * WithHttpInfo. WithHttpInfo returns ApiResponse<T>, with Object standing in where there is no
 * typed result. All optional arguments are nullable with null defaults.
 */
using System;
using System.Collections.Generic;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Descriptors;
using Newtonsoft.Json;

namespace RalvoBex.MN.Sdk.Apis.Descriptors
{
    /// <summary>
    /// Because it inherits IApiAccessor, whatever that base interface declares is also reachable
    /// through a reference of this type.
    /// </summary>
    public interface ILanguageUseDescriptorsApi : IApiAccessor
    {
        #region Synchronous Operations
        
        /// <summary>
        /// Deletes by string id with an optional ifMatch. Being void, it reports nothing back to
        /// the caller on return.
        /// </summary>
        void DeleteLanguageUseDescriptorById (string id, string ifMatch = null);

        /// <summary>
        /// Same inputs as the plain delete, returning ApiResponse&lt;Object&gt; in place of void.
        /// </summary>
        ApiResponse<Object> DeleteLanguageUseDescriptorByIdWithHttpInfo (string id, string ifMatch = null);

        /// <summary>
        /// Paging uses int? offset and limit, while the change-version range uses long? bounds,
        /// which allows values larger than int.MaxValue. totalCount is a nullable bool, and
        /// snapshotIdentifier comes last.
        /// </summary>
        List<TrackedChangesRalvoBexLanguageUseDescriptorDelete> DeletesLanguageUseDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        ApiResponse<List<TrackedChangesRalvoBexLanguageUseDescriptorDelete>> DeletesLanguageUseDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        
        /// <summary>
        /// Beyond the change-feed arguments, this list read accepts an int? languageUseDescriptorId
        /// filter before snapshotIdentifier. It is numeric, unlike the string id taken by the by-id
        /// methods.
        /// </summary>
        List<RalvoBexLanguageUseDescriptor> GetLanguageUseDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? languageUseDescriptorId = null, string snapshotIdentifier = null);

        ApiResponse<List<RalvoBexLanguageUseDescriptor>> GetLanguageUseDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? languageUseDescriptorId = null, string snapshotIdentifier = null);
        
        /// <summary>
        /// Returns one record. It takes an optional ifNoneMatch rather than the ifMatch used by
        /// delete and replace.
        /// </summary>
        RalvoBexLanguageUseDescriptor GetLanguageUseDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        ApiResponse<RalvoBexLanguageUseDescriptor> GetLanguageUseDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Key-change feed with exactly the deletion feed's parameters, so one set of paging and
        /// version values serves both.
        /// </summary>
        List<TrackedChangesRalvoBexLanguageUseDescriptorKeyChange> KeyChangesLanguageUseDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        ApiResponse<List<TrackedChangesRalvoBexLanguageUseDescriptorKeyChange>> KeyChangesLanguageUseDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Create passes only the body. There is no separate id or conditional argument, unlike the
        /// replace method.
        /// </summary>
        void PostLanguageUseDescriptor (RalvoBexLanguageUseDescriptor languageUseDescriptor);

        ApiResponse<Object> PostLanguageUseDescriptorWithHttpInfo(RalvoBexLanguageUseDescriptor languageUseDescriptor);

        /// <summary>
        /// Replace separates the string id from the body and puts the optional ifMatch last.
        /// </summary>
        void PutLanguageUseDescriptor (string id, RalvoBexLanguageUseDescriptor languageUseDescriptor, string ifMatch = null);

        ApiResponse<Object> PutLanguageUseDescriptorWithHttpInfo(string id, RalvoBexLanguageUseDescriptor languageUseDescriptor, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// Async delete that returns a bare Task, matching the void synchronous delete.
        /// </summary>
        System.Threading.Tasks.Task DeleteLanguageUseDescriptorByIdAsync (string id, string ifMatch = null);

        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteLanguageUseDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);

        /// <summary>
        /// Async deletion feed. Its parameters and defaults match DeletesLanguageUseDescriptors,
        /// and only the return type becomes a Task.
        /// </summary>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexLanguageUseDescriptorDelete>> DeletesLanguageUseDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexLanguageUseDescriptorDelete>>> DeletesLanguageUseDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        
        /// <summary>
        /// The languageUseDescriptorId filter keeps its sixth position here, so positional
        /// arguments carry over unchanged from the synchronous list read.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexLanguageUseDescriptor>> GetLanguageUseDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? languageUseDescriptorId = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexLanguageUseDescriptor>>> GetLanguageUseDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? languageUseDescriptorId = null, string snapshotIdentifier = null);
        
        /// <summary>
        /// Resolves to a single record, keeping the synchronous by-id parameters.
        /// </summary>
        System.Threading.Tasks.Task<RalvoBexLanguageUseDescriptor> GetLanguageUseDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<RalvoBexLanguageUseDescriptor>> GetLanguageUseDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexLanguageUseDescriptorKeyChange>> KeyChangesLanguageUseDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexLanguageUseDescriptorKeyChange>>> KeyChangesLanguageUseDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        
        /// <summary>
        /// Async create with one required argument and no optional ones.
        /// </summary>
        System.Threading.Tasks.Task PostLanguageUseDescriptorAsync (RalvoBexLanguageUseDescriptor languageUseDescriptor);

        System.Threading.Tasks.Task<ApiResponse<Object>> PostLanguageUseDescriptorAsyncWithHttpInfo(RalvoBexLanguageUseDescriptor languageUseDescriptor);

        /// <summary>
        /// Keeps the id, body, ifMatch order of PutLanguageUseDescriptor.
        /// </summary>
        System.Threading.Tasks.Task PutLanguageUseDescriptorAsync (string id, RalvoBexLanguageUseDescriptor languageUseDescriptor, string ifMatch = null);

        /// <summary>
        /// The awaited value is ApiResponse&lt;Object&gt;, the same type the synchronous wrapped
        /// replace returns.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutLanguageUseDescriptorAsyncWithHttpInfo(string id, RalvoBexLanguageUseDescriptor languageUseDescriptor, string ifMatch = null);

        #endregion Asynchronous Operations
    }
}
