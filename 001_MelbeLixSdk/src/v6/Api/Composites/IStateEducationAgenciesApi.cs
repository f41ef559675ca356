/*
 * Declares the client contract for state education agencies: delete by id, list deletion entries,
 * filtered query, read by id, list key-change entries, create and replace. Every operation has a
 * plain form, a WithHttpInfo form wrapping its result in ApiResponse, and Async counterparts of
 * both, all with matching parameter lists. The query's only resource-specific filter is an int?
 * agency id. Implementers must also supply IApiAccessor's members.
 */
using System.Collections.Generic;

using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// Method names mix plural and singular. GetStateEducationAgencies,
    /// GetStateEducationAgenciesById and the two list methods use the plural, while
    /// DeleteStateEducationAgencyById, PostStateEducationAgency and PutStateEducationAgency use the
    /// singular, so searches for members need both spellings.
    /// </summary>
    public interface IStateEducationAgenciesApi : IApiAccessor
    {
        /// <summary>
        /// Delete takes a string id and an optional ifMatch. Its WithHttpInfo form returns
        /// ApiResponse&lt;object&gt; since the plain form has no payload.
        /// </summary>
        void DeleteStateEducationAgencyById(string id, string ifMatch = null);
        ApiResponse<object> DeleteStateEducationAgencyByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Offset and limit are int? and the change-version bounds are long?. A call with no
        /// arguments is still valid C#, since all six parameters default to null.
        /// </summary>
        List<TrackedChangesRalvoBexStateEducationAgencyDelete> DeletesStateEducationAgencies(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexStateEducationAgencyDelete>> DeletesStateEducationAgenciesWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// stateEducationAgencyId is an int? filter, distinct from the string id taken by the by-id
        /// methods; pass it by name to skip the earlier paging arguments.
        /// </summary>
        List<RalvoBexStateEducationAgency> GetStateEducationAgencies(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? stateEducationAgencyId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexStateEducationAgency>> GetStateEducationAgenciesWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? stateEducationAgencyId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns a single RalvoBexStateEducationAgency, accepting optional ifNoneMatch and
        /// snapshotIdentifier.
        /// </summary>
        RalvoBexStateEducationAgency GetStateEducationAgenciesById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexStateEducationAgency> GetStateEducationAgenciesByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Identical parameters to DeletesStateEducationAgencies; only the entry type differs.
        /// </summary>
        List<TrackedChangesRalvoBexStateEducationAgencyKeyChange> KeyChangesStateEducationAgencies(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexStateEducationAgencyKeyChange>> KeyChangesStateEducationAgenciesWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create has no id argument; the agency body is the whole input.
        /// </summary>
        void PostStateEducationAgency(RalvoBexStateEducationAgency stateEducationAgency);
        ApiResponse<object> PostStateEducationAgencyWithHttpInfo(RalvoBexStateEducationAgency stateEducationAgency);
        /// <summary>
        /// Replace takes the id separately from the body, plus an optional ifMatch in last
        /// position.
        /// </summary>
        void PutStateEducationAgency(string id, RalvoBexStateEducationAgency stateEducationAgency, string ifMatch = null);
        ApiResponse<object> PutStateEducationAgencyWithHttpInfo(string id, RalvoBexStateEducationAgency stateEducationAgency, string ifMatch = null);
        /// <summary>
        /// Asynchronous versions follow, one for each synchronous declaration, in the same order
        /// and with identical parameters.
        /// </summary>
        System.Threading.Tasks.Task DeleteStateEducationAgencyByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteStateEducationAgencyByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStateEducationAgencyDelete>> DeletesStateEducationAgenciesAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStateEducationAgencyDelete>>> DeletesStateEducationAgenciesAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<RalvoBexStateEducationAgency>> GetStateEducationAgenciesAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? stateEducationAgencyId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStateEducationAgency>>> GetStateEducationAgenciesAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? stateEducationAgencyId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexStateEducationAgency> GetStateEducationAgenciesByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexStateEducationAgency>> GetStateEducationAgenciesByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStateEducationAgencyKeyChange>> KeyChangesStateEducationAgenciesAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStateEducationAgencyKeyChange>>> KeyChangesStateEducationAgenciesAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostStateEducationAgencyAsync(RalvoBexStateEducationAgency stateEducationAgency);
        System.Threading.Tasks.Task<ApiResponse<object>> PostStateEducationAgencyAsyncWithHttpInfo(RalvoBexStateEducationAgency stateEducationAgency);
        /// <summary>
        /// Both Put async forms take the same three arguments as PutStateEducationAgency. A change
        /// to one of the four Put signatures needs the other three and the implementation updated
        /// too.
        /// </summary>
        System.Threading.Tasks.Task PutStateEducationAgencyAsync(string id, RalvoBexStateEducationAgency stateEducationAgency, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> PutStateEducationAgencyAsyncWithHttpInfo(string id, RalvoBexStateEducationAgency stateEducationAgency, string ifMatch = null);
    }
}
