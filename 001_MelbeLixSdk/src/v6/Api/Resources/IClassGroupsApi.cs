/*
 * Declares seven class-group operations on EdfixcrdcClassGroup records: delete by id, list
 * deletions, list records, get by id, list key changes, post and put. Each operation has a
 * synchronous payload-only form, a synchronous WithHttpInfo form wrapped in ApiResponse, and a
 * Task-returning version of each. The members keep no shared state and need no particular call
 * order. All parameters except id and the record bodies are optional and default to null.
 */
using System;
using System.Collections.Generic;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Resources;

namespace MelbeLix.Sdk.v6.Api.Resources
{
    /// <summary>
    /// Inherits IApiAccessor, so implementations must also provide whatever that interface
    /// declares.
    /// </summary>
    public interface IClassGroupsApi : IApiAccessor
    {
        /// <summary>
        /// Needs only id. ifMatch can be omitted.
        /// </summary>
        void DeleteClassGroupById (string id, string ifMatch = null);

        ApiResponse<Object> DeleteClassGroupByIdWithHttpInfo (string id, string ifMatch = null);

        /// <summary>
        /// All six parameters are optional, so a call with no arguments compiles. The list elements
        /// are TrackedChangesEdfixcrdcClassGroupDelete.
        /// </summary>
        List<TrackedChangesEdfixcrdcClassGroupDelete> DeletesClassGroups (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        ApiResponse<List<TrackedChangesEdfixcrdcClassGroupDelete>> DeletesClassGroupsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// After the five shared paging and change-version parameters come eight resource-specific
        /// values, then id and snapshotIdentifier. Four of those eight are int?, as are offset and
        /// limit. A positional call that skips a slot therefore misbinds silently: a capacity of 5
        /// placed one position early becomes communityProviderLocationId. hoursAvailablePerDay is
        /// double?, so it can carry a value such as 6.5, while daysAvailablePerWeek is int? and
        /// cannot.
        /// </summary>
        List<EdfixcrdcClassGroup> GetClassGroups (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string classGroupName = null, bool? specialNeedsProvidedIndicator = null, int? communityProviderId = null, int? communityProviderLocationId = null, string serviceDescriptor = null, int? capacity = null, int? daysAvailablePerWeek = null, double? hoursAvailablePerDay = null, string id = null, string snapshotIdentifier = null);

        ApiResponse<List<EdfixcrdcClassGroup>> GetClassGroupsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string classGroupName = null, bool? specialNeedsProvidedIndicator = null, int? communityProviderId = null, int? communityProviderLocationId = null, string serviceDescriptor = null, int? capacity = null, int? daysAvailablePerWeek = null, double? hoursAvailablePerDay = null, string id = null, string snapshotIdentifier = null);

        /// <summary>
        /// Takes ifNoneMatch rather than ifMatch, alongside an optional snapshotIdentifier.
        /// </summary>
        EdfixcrdcClassGroup GetClassGroupsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        ApiResponse<EdfixcrdcClassGroup> GetClassGroupsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Uses the DeletesClassGroups parameter list unchanged but returns
        /// TrackedChangesEdfixcrdcClassGroupKeyChange elements.
        /// </summary>
        List<TrackedChangesEdfixcrdcClassGroupKeyChange> KeyChangesClassGroups (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        ApiResponse<List<TrackedChangesEdfixcrdcClassGroupKeyChange>> KeyChangesClassGroupsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Takes no id, unlike PutClassGroup. The record alone is the argument.
        /// </summary>
        void PostClassGroup (EdfixcrdcClassGroup classGroup);

        ApiResponse<Object> PostClassGroupWithHttpInfo (EdfixcrdcClassGroup classGroup);

        /// <summary>
        /// Takes id and classGroup as separate arguments, with ifMatch optional.
        /// </summary>
        void PutClassGroup (string id, EdfixcrdcClassGroup classGroup, string ifMatch = null);

        ApiResponse<Object> PutClassGroupWithHttpInfo (string id, EdfixcrdcClassGroup classGroup, string ifMatch = null);

        /// <summary>
        /// The async members repeat the synchronous signatures exactly, changing only the return
        /// type to a Task.
        /// </summary>
        System.Threading.Tasks.Task DeleteClassGroupByIdAsync (string id, string ifMatch = null);

        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteClassGroupByIdAsyncWithHttpInfo (string id, string ifMatch = null);

        System.Threading.Tasks.Task<List<TrackedChangesEdfixcrdcClassGroupDelete>> DeletesClassGroupsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesEdfixcrdcClassGroupDelete>>> DeletesClassGroupsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Must list its fifteen parameters in the same order as GetClassGroups, so positional
        /// callers bind identically in both forms.
        /// </summary>
        System.Threading.Tasks.Task<List<EdfixcrdcClassGroup>> GetClassGroupsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string classGroupName = null, bool? specialNeedsProvidedIndicator = null, int? communityProviderId = null, int? communityProviderLocationId = null, string serviceDescriptor = null, int? capacity = null, int? daysAvailablePerWeek = null, double? hoursAvailablePerDay = null, string id = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<List<EdfixcrdcClassGroup>>> GetClassGroupsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string classGroupName = null, bool? specialNeedsProvidedIndicator = null, int? communityProviderId = null, int? communityProviderLocationId = null, string serviceDescriptor = null, int? capacity = null, int? daysAvailablePerWeek = null, double? hoursAvailablePerDay = null, string id = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<EdfixcrdcClassGroup> GetClassGroupsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<EdfixcrdcClassGroup>> GetClassGroupsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<List<TrackedChangesEdfixcrdcClassGroupKeyChange>> KeyChangesClassGroupsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesEdfixcrdcClassGroupKeyChange>>> KeyChangesClassGroupsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task PostClassGroupAsync (EdfixcrdcClassGroup classGroup);

        System.Threading.Tasks.Task<ApiResponse<Object>> PostClassGroupAsyncWithHttpInfo (EdfixcrdcClassGroup classGroup);

        /// <summary>
        /// A plain Task carries no response data. PutClassGroupAsyncWithHttpInfo returns the
        /// ApiResponse.
        /// </summary>
        System.Threading.Tasks.Task PutClassGroupAsync (string id, EdfixcrdcClassGroup classGroup, string ifMatch = null);

        System.Threading.Tasks.Task<ApiResponse<Object>> PutClassGroupAsyncWithHttpInfo (string id, EdfixcrdcClassGroup classGroup, string ifMatch = null);
    }
}
