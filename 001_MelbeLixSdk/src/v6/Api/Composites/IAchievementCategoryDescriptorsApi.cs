/*
 * Declares the client contract for achievement category descriptor resources, with the same shape
 * as the other descriptor contracts. There are seven operations, each available as a blocking or
 * Task-returning call and each of those either plain or as a WithHttpInfo form that wraps the
 * result in ApiResponse. Single records are created, replaced, deleted and fetched by id. Lists
 * come from a query filtered on the descriptor's id and from deletes and key-changes feeds.
 * Nullable optional arguments all default to null, so a caller may name just the arguments it
 * needs.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// Any implementation must provide all 28 members declared here, plus whatever IApiAccessor
    /// declares.
    /// </summary>
    public interface IAchievementCategoryDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Requires id, and ifMatch is optional. The plain form is void, and the WithHttpInfo form
        /// returns ApiResponse&lt;Object&gt;.
        /// </summary>
        void DeleteAchievementCategoryDescriptorById (string id, string ifMatch = null);
        ApiResponse<Object> DeleteAchievementCategoryDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// The feed arguments are paging (offset, limit), a change-version window
        /// (minChangeVersion, maxChangeVersion), totalCount and snapshotIdentifier. For example,
        /// DeletesAchievementCategoryDescriptors(minChangeVersion: 10, maxChangeVersion: 20) passes
        /// a closed window and leaves paging null.
        /// </summary>
        List<TrackedChangesRalvoBexAchievementCategoryDescriptorDelete> DeletesAchievementCategoryDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexAchievementCategoryDescriptorDelete>> DeletesAchievementCategoryDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// achievementCategoryDescriptorId is an extra int? filter placed sixth, before
        /// snapshotIdentifier. A call that fills the sixth slot positionally with a string, which
        /// is valid for the feeds, does not compile here.
        /// </summary>
        List<RalvoBexAchievementCategoryDescriptor> GetAchievementCategoryDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? achievementCategoryDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexAchievementCategoryDescriptor>> GetAchievementCategoryDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? achievementCategoryDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns a single descriptor rather than a list and takes ifNoneMatch where the writes
        /// take ifMatch.
        /// </summary>
        RalvoBexAchievementCategoryDescriptor GetAchievementCategoryDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexAchievementCategoryDescriptor> GetAchievementCategoryDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Shares its parameter list with the deletes feed and differs only in returning key-change
        /// entries.
        /// </summary>
        List<TrackedChangesRalvoBexAchievementCategoryDescriptorKeyChange> KeyChangesAchievementCategoryDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexAchievementCategoryDescriptorKeyChange>> KeyChangesAchievementCategoryDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Creation needs only the model, whereas replacement below takes the id, the model, and an
        /// optional ifMatch.
        /// </summary>
        void PostAchievementCategoryDescriptor (RalvoBexAchievementCategoryDescriptor achievementCategoryDescriptor);
        ApiResponse<Object> PostAchievementCategoryDescriptorWithHttpInfo (RalvoBexAchievementCategoryDescriptor achievementCategoryDescriptor);
        void PutAchievementCategoryDescriptor (string id, RalvoBexAchievementCategoryDescriptor achievementCategoryDescriptor, string ifMatch = null);
        ApiResponse<Object> PutAchievementCategoryDescriptorWithHttpInfo (string id, RalvoBexAchievementCategoryDescriptor achievementCategoryDescriptor, string ifMatch = null);
        /// <summary>
        /// The asynchronous block reproduces each synchronous signature with the same defaults,
        /// returning Task for void methods and Task&lt;T&gt; for the rest.
        /// </summary>
        Task DeleteAchievementCategoryDescriptorByIdAsync (string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteAchievementCategoryDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        Task<List<TrackedChangesRalvoBexAchievementCategoryDescriptorDelete>> DeletesAchievementCategoryDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexAchievementCategoryDescriptorDelete>>> DeletesAchievementCategoryDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Keeps the seven-parameter order of the blocking query, including
        /// achievementCategoryDescriptorId before snapshotIdentifier.
        /// </summary>
        Task<List<RalvoBexAchievementCategoryDescriptor>> GetAchievementCategoryDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? achievementCategoryDescriptorId = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexAchievementCategoryDescriptor>>> GetAchievementCategoryDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? achievementCategoryDescriptorId = null, string snapshotIdentifier = null);
        Task<RalvoBexAchievementCategoryDescriptor> GetAchievementCategoryDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexAchievementCategoryDescriptor>> GetAchievementCategoryDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<List<TrackedChangesRalvoBexAchievementCategoryDescriptorKeyChange>> KeyChangesAchievementCategoryDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexAchievementCategoryDescriptorKeyChange>>> KeyChangesAchievementCategoryDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task PostAchievementCategoryDescriptorAsync (RalvoBexAchievementCategoryDescriptor achievementCategoryDescriptor);
        Task<ApiResponse<Object>> PostAchievementCategoryDescriptorAsyncWithHttpInfo (RalvoBexAchievementCategoryDescriptor achievementCategoryDescriptor);
        /// <summary>
        /// Like its blocking counterpart, this takes the id first and the model second, with
        /// ifMatch defaulting to null.
        /// </summary>
        Task PutAchievementCategoryDescriptorAsync (string id, RalvoBexAchievementCategoryDescriptor achievementCategoryDescriptor, string ifMatch = null);
        Task<ApiResponse<Object>> PutAchievementCategoryDescriptorAsyncWithHttpInfo (string id, RalvoBexAchievementCategoryDescriptor achievementCategoryDescriptor, string ifMatch = null);
    }
}
