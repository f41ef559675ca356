/*
 * Declares the client contract for a resource whose bodies are
 * RalvoBexPostSecondaryEventCategoryDescriptor, with change feeds typed as lists of the matching
 * TrackedChanges Delete and KeyChange records. Seven operations are offered in four shapes each:
 * plain synchronous, synchronous WithHttpInfo returning ApiResponse around the same value, and
 * Task-based async versions of both. Delete by id, post and put are void or a bare Task in plain
 * form, while their WithHttpInfo forms return ApiResponse<Object>. That wrapper is the only result
 * those writes expose. The interface extends IApiAccessor, so implementers must meet that contract
 * as well.
 */
using System;
using System.Net.Mail;
using System.Collections.Generic;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;

namespace MelbeLix.Sdk.v6.Api.Composites
{

    /// <summary>
    ///      Represents the operations available for Deletes, Gets, KeyChanges and Posts on
    ///      PostSecondaryEventCategoryDescriptors
    /// </summary>
    public interface IPostSecondaryEventCategoryDescriptorsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// The id is a string, and ifMatch is optional with a null default. The method is void, so
        /// a caller needing anything back from a delete must use the WithHttpInfo form on the next
        /// line.
        /// </summary>
        void DeletePostSecondaryEventCategoryDescriptorById(string id, string ifMatch = null);
        ApiResponse<Object> DeletePostSecondaryEventCategoryDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Reads the delete feed. The offset and limit parameters are int?, minChangeVersion and
        /// maxChangeVersion are long?, totalCount is bool? and snapshotIdentifier is string, all
        /// null unless given. The key-change feed below declares the identical list, so one set of
        /// paging arguments works for both.
        /// </summary>
        List<TrackedChangesRalvoBexPostSecondaryEventCategoryDescriptorDelete> DeletesPostSecondaryEventCategoryDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexPostSecondaryEventCategoryDescriptorDelete>> DeletesPostSecondaryEventCategoryDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The list read shares the delete-feed parameters but places
        /// postSecondaryEventCategoryDescriptorId (int?) between totalCount and snapshotIdentifier.
        /// A positional sixth argument therefore lands on that filter here but on
        /// snapshotIdentifier in both feeds: (0, 25, null, null, true, "s") compiles for the feeds
        /// but not for this method.
        /// </summary>
        List<RalvoBexPostSecondaryEventCategoryDescriptor> GetPostSecondaryEventCategoryDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? postSecondaryEventCategoryDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexPostSecondaryEventCategoryDescriptor>> GetPostSecondaryEventCategoryDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? postSecondaryEventCategoryDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Fetches one item by string id, with optional ifNoneMatch and snapshotIdentifier
        /// defaulting to null. The id is a string here, while the list filter declares its id as
        /// int?, so the two need conversion to share a value.
        /// </summary>
        RalvoBexPostSecondaryEventCategoryDescriptor GetPostSecondaryEventCategoryDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexPostSecondaryEventCategoryDescriptor> GetPostSecondaryEventCategoryDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        List<TrackedChangesRalvoBexPostSecondaryEventCategoryDescriptorKeyChange> KeyChangesPostSecondaryEventCategoryDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexPostSecondaryEventCategoryDescriptorKeyChange>> KeyChangesPostSecondaryEventCategoryDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create takes just the body model. Put, further down, takes a string id first, then the
        /// same model type, then an optional ifMatch.
        /// </summary>
        void PostPostSecondaryEventCategoryDescriptor(RalvoBexPostSecondaryEventCategoryDescriptor postSecondaryEventCategoryDescriptor);
        ApiResponse<Object> PostPostSecondaryEventCategoryDescriptorWithHttpInfo(RalvoBexPostSecondaryEventCategoryDescriptor postSecondaryEventCategoryDescriptor);
        void PutPostSecondaryEventCategoryDescriptor(string id, RalvoBexPostSecondaryEventCategoryDescriptor postSecondaryEventCategoryDescriptor, string ifMatch = null);
        ApiResponse<Object> PutPostSecondaryEventCategoryDescriptorWithHttpInfo(string id, RalvoBexPostSecondaryEventCategoryDescriptor postSecondaryEventCategoryDescriptor, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// Async members copy their synchronous partners' parameters and defaults exactly. A void
        /// call becomes Task and a value-returning call becomes Task of the same type, so
        /// converting a caller means calling the Async name and awaiting it.
        /// </summary>
        System.Threading.Tasks.Task DeletePostSecondaryEventCategoryDescriptorByIdAsync(string id, string ifMatch = null);
        /// <summary>
        /// Async names put WithHttpInfo after Async, so this is
        /// DeletePostSecondaryEventCategoryDescriptorByIdAsyncWithHttpInfo, not
        /// DeletePostSecondaryEventCategoryDescriptorByIdWithHttpInfoAsync.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> DeletePostSecondaryEventCategoryDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexPostSecondaryEventCategoryDescriptorDelete>> DeletesPostSecondaryEventCategoryDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexPostSecondaryEventCategoryDescriptorDelete>>> DeletesPostSecondaryEventCategoryDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<RalvoBexPostSecondaryEventCategoryDescriptor>> GetPostSecondaryEventCategoryDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? postSecondaryEventCategoryDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexPostSecondaryEventCategoryDescriptor>>> GetPostSecondaryEventCategoryDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? postSecondaryEventCategoryDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexPostSecondaryEventCategoryDescriptor> GetPostSecondaryEventCategoryDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexPostSecondaryEventCategoryDescriptor>> GetPostSecondaryEventCategoryDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexPostSecondaryEventCategoryDescriptorKeyChange>> KeyChangesPostSecondaryEventCategoryDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexPostSecondaryEventCategoryDescriptorKeyChange>>> KeyChangesPostSecondaryEventCategoryDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostPostSecondaryEventCategoryDescriptorAsync(RalvoBexPostSecondaryEventCategoryDescriptor postSecondaryEventCategoryDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostPostSecondaryEventCategoryDescriptorAsyncWithHttpInfo(RalvoBexPostSecondaryEventCategoryDescriptor postSecondaryEventCategoryDescriptor);
        System.Threading.Tasks.Task PutPostSecondaryEventCategoryDescriptorAsync(string id, RalvoBexPostSecondaryEventCategoryDescriptor postSecondaryEventCategoryDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutPostSecondaryEventCategoryDescriptorAsyncWithHttpInfo(string id, RalvoBexPostSecondaryEventCategoryDescriptor postSecondaryEventCategoryDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
