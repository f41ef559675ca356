/*
 * Declares the client contract for entry grade level reason descriptors. It offers seven
 * operations: delete by id, list deletions, list, get by id, list key changes, create and update.
 * Each operation comes in four forms, combining a synchronous or Task-returning call with either
 * the bare result or an ApiResponse from the WithHttpInfo form. The list, deletion and key-change
 * reads share one set of paging and change-version filters, so a caller can read all three over
 * the same window. C# compiles optional default values into each call site, so changing a default
 * or the parameter order means existing callers must be rebuilt.
 */
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v6.Models.Descriptors;
using System.Threading.Tasks;
using System.Collections.Generic;

namespace DormeRel.Sdk.v6.Api.Descriptors
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IEntryGradeLevelReasonDescriptorsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Takes the descriptor's id as a string and returns nothing; a caller that needs the
        /// response itself has to use the WithHttpInfo twin below.
        /// </summary>
        void DeleteEntryGradeLevelReasonDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// Takes the same inputs as the call above, but yields an ApiResponse&lt;object&gt;, so any
        /// body is untyped; Post and Put use the same wrapper type.
        /// </summary>
        ApiResponse<object> DeleteEntryGradeLevelReasonDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Returns tracked-change delete entries rather than descriptors; its filters match
        /// KeyChangesEntryGradeLevelReasonDescriptors exactly and lack the
        /// entryGradeLevelReasonDescriptorId filter of the list call.
        /// </summary>
        List<TrackedChangesRalvoBexEntryGradeLevelReasonDescriptorDelete> DeletesEntryGradeLevelReasonDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexEntryGradeLevelReasonDescriptorDelete>> DeletesEntryGradeLevelReasonDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// This is the only list call with an extra filter, an int? descriptor id, placed sixth,
        /// just before snapshotIdentifier; passing a subset by name keeps a value from shifting
        /// into the wrong slot.
        /// </summary>
        List<RalvoBexEntryGradeLevelReasonDescriptor> GetEntryGradeLevelReasonDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? entryGradeLevelReasonDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexEntryGradeLevelReasonDescriptor>> GetEntryGradeLevelReasonDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? entryGradeLevelReasonDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Looks up one descriptor by a string id, unlike the int? filter on the list call, and
        /// takes ifNoneMatch rather than ifMatch; both optional strings default to null.
        /// </summary>
        RalvoBexEntryGradeLevelReasonDescriptor GetEntryGradeLevelReasonDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexEntryGradeLevelReasonDescriptor> GetEntryGradeLevelReasonDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Lists key changes as their own TrackedChanges entry type, with the same six optional
        /// filters, in the same order, as the deletions list.
        /// </summary>
        List<TrackedChangesRalvoBexEntryGradeLevelReasonDescriptorKeyChange> KeyChangesEntryGradeLevelReasonDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexEntryGradeLevelReasonDescriptorKeyChange>> KeyChangesEntryGradeLevelReasonDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create takes only the model, with no id argument, and the plain form returns void, so
        /// nothing from the response reaches a caller that skips the WithHttpInfo form.
        /// </summary>
        void PostEntryGradeLevelReasonDescriptor(RalvoBexEntryGradeLevelReasonDescriptor entryGradeLevelReasonDescriptor);
        ApiResponse<object> PostEntryGradeLevelReasonDescriptorWithHttpInfo(RalvoBexEntryGradeLevelReasonDescriptor entryGradeLevelReasonDescriptor);
        /// <summary>
        /// Update takes the target id separately from the model and puts the optional ifMatch last;
        /// id and ifMatch are both strings, so swapping them by position still compiles.
        /// </summary>
        void PutEntryGradeLevelReasonDescriptor(string id, RalvoBexEntryGradeLevelReasonDescriptor entryGradeLevelReasonDescriptor, string ifMatch = null);
        ApiResponse<object> PutEntryGradeLevelReasonDescriptorWithHttpInfo(string id, RalvoBexEntryGradeLevelReasonDescriptor entryGradeLevelReasonDescriptor, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// The asynchronous region repeats the synchronous members one for one, with identical
        /// parameters and defaults; names put Async before WithHttpInfo, which matters when
        /// searching.
        /// </summary>
        Task DeleteEntryGradeLevelReasonDescriptorByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<object>> DeleteEntryGradeLevelReasonDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<TrackedChangesRalvoBexEntryGradeLevelReasonDescriptorDelete>> DeletesEntryGradeLevelReasonDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexEntryGradeLevelReasonDescriptorDelete>>> DeletesEntryGradeLevelReasonDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// As in the synchronous form, entryGradeLevelReasonDescriptorId stays the sixth parameter,
        /// between totalCount and snapshotIdentifier.
        /// </summary>
        Task<List<RalvoBexEntryGradeLevelReasonDescriptor>> GetEntryGradeLevelReasonDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? entryGradeLevelReasonDescriptorId = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexEntryGradeLevelReasonDescriptor>>> GetEntryGradeLevelReasonDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? entryGradeLevelReasonDescriptorId = null, string snapshotIdentifier = null);
        Task<RalvoBexEntryGradeLevelReasonDescriptor> GetEntryGradeLevelReasonDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexEntryGradeLevelReasonDescriptor>> GetEntryGradeLevelReasonDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<List<TrackedChangesRalvoBexEntryGradeLevelReasonDescriptorKeyChange>> KeyChangesEntryGradeLevelReasonDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexEntryGradeLevelReasonDescriptorKeyChange>>> KeyChangesEntryGradeLevelReasonDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The asynchronous create returns a bare Task, while its WithHttpInfo twin yields
        /// Task&lt;ApiResponse&lt;object&gt;&gt;.
        /// </summary>
        Task PostEntryGradeLevelReasonDescriptorAsync(RalvoBexEntryGradeLevelReasonDescriptor entryGradeLevelReasonDescriptor);
        Task<ApiResponse<object>> PostEntryGradeLevelReasonDescriptorAsyncWithHttpInfo(RalvoBexEntryGradeLevelReasonDescriptor entryGradeLevelReasonDescriptor);
        /// <summary>
        /// The asynchronous update keeps the id, model, ifMatch order of
        /// PutEntryGradeLevelReasonDescriptor.
        /// </summary>
        Task PutEntryGradeLevelReasonDescriptorAsync(string id, RalvoBexEntryGradeLevelReasonDescriptor entryGradeLevelReasonDescriptor, string ifMatch = null);
        Task<ApiResponse<object>> PutEntryGradeLevelReasonDescriptorAsyncWithHttpInfo(string id, RalvoBexEntryGradeLevelReasonDescriptor entryGradeLevelReasonDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
