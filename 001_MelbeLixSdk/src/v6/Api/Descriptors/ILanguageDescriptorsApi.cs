/*
 * Declares the client contract for RalvoBexLanguageDescriptor records: read them as a list or by
 * id, create, replace, delete by id, and read the tracked delete and key-change lists. Each
 * operation comes as a plain call returning the payload, a WithHttpInfo call returning
 * ApiResponse, and Task-returning async versions of both. All four forms of an operation share one
 * parameter list, so a change to it must be made in all four.
 */
using System.Collections.Generic;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Descriptors;

namespace MelbeLix.Sdk.v6.Api.Descriptors
{
    /// <summary>
    /// Adds 28 operations on top of whatever IApiAccessor requires: 14 synchronous and 14
    /// asynchronous.
    /// </summary>
    public interface ILanguageDescriptorsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Takes a required string id and an ifMatch that defaults to null. Nothing is returned, so
        /// a caller that needs the response uses the WithHttpInfo form.
        /// </summary>
        void DeleteLanguageDescriptorById(string id, string ifMatch = default(string));
        
        /// <summary>
        /// Uses ApiResponse&lt;object&gt; because the plain delete has no result type to wrap.
        /// </summary>
        ApiResponse<object> DeleteLanguageDescriptorByIdWithHttpInfo(string id, string ifMatch = default(string));
        
        /// <summary>
        /// Offset, limit, the change-version bounds and totalCount are all nullable with null
        /// defaults, so an omitted value arrives as null, not as 0 or false. snapshotIdentifier
        /// sits sixth.
        /// </summary>
        List<TrackedChangesRalvoBexLanguageDescriptorDelete> DeletesLanguageDescriptors(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));
        
        /// <summary>
        /// Wraps the delete list in ApiResponse and keeps the six parameters of the plain form.
        /// </summary>
        ApiResponse<List<TrackedChangesRalvoBexLanguageDescriptorDelete>> DeletesLanguageDescriptorsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));
        
        /// <summary>
        /// Inserts an int? languageDescriptorId as the sixth parameter, which pushes
        /// snapshotIdentifier to seventh. Positional calls written for the delete or key-change
        /// reads therefore do not carry over, and named arguments avoid the mismatch.
        /// </summary>
        List<RalvoBexLanguageDescriptor> GetLanguageDescriptors(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? languageDescriptorId = default(int?), string snapshotIdentifier = default(string));
        
        ApiResponse<List<RalvoBexLanguageDescriptor>> GetLanguageDescriptorsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? languageDescriptorId = default(int?), string snapshotIdentifier = default(string));
        
        /// <summary>
        /// Identifies the record by a string id, unlike the int? filter on the list read. Both
        /// ifNoneMatch and snapshotIdentifier may be left null.
        /// </summary>
        RalvoBexLanguageDescriptor GetLanguageDescriptorsById(string id, string ifNoneMatch = default(string), string snapshotIdentifier = default(string));
        
        ApiResponse<RalvoBexLanguageDescriptor> GetLanguageDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = default(string), string snapshotIdentifier = default(string));
        
        /// <summary>
        /// Takes the same six parameters as DeletesLanguageDescriptors; only the element type,
        /// TrackedChangesRalvoBexLanguageDescriptorKeyChange, differs.
        /// </summary>
        List<TrackedChangesRalvoBexLanguageDescriptorKeyChange> KeyChangesLanguageDescriptors(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));
        
        ApiResponse<List<TrackedChangesRalvoBexLanguageDescriptorKeyChange>> KeyChangesLanguageDescriptorsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));
        
        /// <summary>
        /// Create accepts just the RalvoBexLanguageDescriptor body, with no id and no conditional
        /// parameter.
        /// </summary>
        void PostLanguageDescriptor(RalvoBexLanguageDescriptor languageDescriptor);
        
        ApiResponse<object> PostLanguageDescriptorWithHttpInfo(RalvoBexLanguageDescriptor languageDescriptor);
        
        /// <summary>
        /// Replace takes the id apart from the body, followed by an optional ifMatch.
        /// </summary>
        void PutLanguageDescriptor(string id, RalvoBexLanguageDescriptor languageDescriptor, string ifMatch = default(string));
        
        ApiResponse<object> PutLanguageDescriptorWithHttpInfo(string id, RalvoBexLanguageDescriptor languageDescriptor, string ifMatch = default(string));
        #endregion Synchronous Operations

        #region Asynchronous Operations
        /// <summary>
        /// Task is written fully qualified because System.Threading.Tasks is not imported. The bare
        /// Task mirrors the void synchronous delete.
        /// </summary>
        System.Threading.Tasks.Task DeleteLanguageDescriptorByIdAsync(string id, string ifMatch = default(string));
        
        /// <summary>
        /// The suffix order is Async, then WithHttpInfo. The result is
        /// Task&lt;ApiResponse&lt;object&gt;&gt;.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteLanguageDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = default(string));
        
        /// <summary>
        /// The async list reads take the same nullable parameters as their synchronous twins and
        /// add none.
        /// </summary>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexLanguageDescriptorDelete>> DeletesLanguageDescriptorsAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));
        
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexLanguageDescriptorDelete>>> DeletesLanguageDescriptorsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));
        
        /// <summary>
        /// Keeps languageDescriptorId in sixth place, before snapshotIdentifier, as in the
        /// synchronous list read.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexLanguageDescriptor>> GetLanguageDescriptorsAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? languageDescriptorId = default(int?), string snapshotIdentifier = default(string));
        
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexLanguageDescriptor>>> GetLanguageDescriptorsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? languageDescriptorId = default(int?), string snapshotIdentifier = default(string));
        
        /// <summary>
        /// Takes the same string id and optional ifNoneMatch and snapshotIdentifier as the
        /// synchronous read by id.
        /// </summary>
        System.Threading.Tasks.Task<RalvoBexLanguageDescriptor> GetLanguageDescriptorsByIdAsync(string id, string ifNoneMatch = default(string), string snapshotIdentifier = default(string));
        
        System.Threading.Tasks.Task<ApiResponse<RalvoBexLanguageDescriptor>> GetLanguageDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = default(string), string snapshotIdentifier = default(string));
        
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexLanguageDescriptorKeyChange>> KeyChangesLanguageDescriptorsAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));
        
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexLanguageDescriptorKeyChange>>> KeyChangesLanguageDescriptorsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));
        
        /// <summary>
        /// Returns a bare Task to match the void synchronous create.
        /// </summary>
        System.Threading.Tasks.Task PostLanguageDescriptorAsync(RalvoBexLanguageDescriptor languageDescriptor);
        
        System.Threading.Tasks.Task<ApiResponse<object>> PostLanguageDescriptorAsyncWithHttpInfo(RalvoBexLanguageDescriptor languageDescriptor);
        
        /// <summary>
        /// Argument order matches the synchronous replace: id, body, ifMatch.
        /// </summary>
        System.Threading.Tasks.Task PutLanguageDescriptorAsync(string id, RalvoBexLanguageDescriptor languageDescriptor, string ifMatch = default(string));
        
        System.Threading.Tasks.Task<ApiResponse<object>> PutLanguageDescriptorAsyncWithHttpInfo(string id, RalvoBexLanguageDescriptor languageDescriptor, string ifMatch = default(string));
        #endregion Asynchronous Operations
    }
}
