/*
 * Declares the client contract for discipline incidents: seven operations, each offered plain or
 * WithHttpInfo and synchronous or asynchronous, with the two regions listing the same operations
 * in the same order. The list, deletion-list and key-change-list methods share a leading block of
 * paging and change-version arguments. Single-item methods take a string id. Implementers must
 * also satisfy IApiAccessor. Any change to a parameter list has to be made in its three sibling
 * forms and in each implementing class.
 */
using System;
using System.Collections.Generic;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Resources;

namespace RalvoBex.MN.Sdk.Apis.Resources
{
    /// <summary>
    /// The operations on disciplineIncidents, each plain and WithHttpInfo, sync and async.
    /// </summary>
    public interface IDisciplineIncidentsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// The id is a required string, and ifMatch defaults to null.
        /// </summary>
        void DeleteDisciplineIncidentById (string id, string ifMatch = null);
        ApiResponse<Object> DeleteDisciplineIncidentByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// offset and limit are int? while minChangeVersion and maxChangeVersion are long?, so
        /// version bounds above 2,147,483,647 fit where a page position could not.
        /// </summary>
        List<TrackedChangesRalvoBexDisciplineIncidentDelete> DeletesDisciplineIncidents (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexDisciplineIncidentDelete>> DeletesDisciplineIncidentsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The two filters incidentIdentifier (string) and schoolId (int?) follow totalCount. A
        /// call such as GetDisciplineIncidents(schoolId: 7) sets only the school filter and leaves
        /// paging null.
        /// </summary>
        List<RalvoBexDisciplineIncident> GetDisciplineIncidents (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string incidentIdentifier = null, int? schoolId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Its parameter list must stay identical to GetDisciplineIncidents. Inserting a parameter
        /// before snapshotIdentifier would make old positional calls bind a snapshot string to the
        /// new slot if that slot is also a string.
        /// </summary>
        ApiResponse<List<RalvoBexDisciplineIncident>> GetDisciplineIncidentsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string incidentIdentifier = null, int? schoolId = null, string snapshotIdentifier = null);
        /// <summary>
        /// The id here is the required string key of one item, not the optional incidentIdentifier
        /// list filter; ifNoneMatch and snapshotIdentifier default to null.
        /// </summary>
        RalvoBexDisciplineIncident GetDisciplineIncidentsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexDisciplineIncident> GetDisciplineIncidentsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes the same parameter list as DeletesDisciplineIncidents and returns
        /// TrackedChangesRalvoBexDisciplineIncidentKeyChange elements instead.
        /// </summary>
        List<TrackedChangesRalvoBexDisciplineIncidentKeyChange> KeyChangesDisciplineIncidents (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexDisciplineIncidentKeyChange>> KeyChangesDisciplineIncidentsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create carries everything in disciplineIncident; it has no id and no ifMatch.
        /// </summary>
        void PostDisciplineIncident (RalvoBexDisciplineIncident disciplineIncident);
        ApiResponse<Object> PostDisciplineIncidentWithHttpInfo (RalvoBexDisciplineIncident disciplineIncident);
        /// <summary>
        /// Replace takes id and disciplineIncident separately, plus an optional ifMatch.
        /// </summary>
        void PutDisciplineIncident (string id, RalvoBexDisciplineIncident disciplineIncident, string ifMatch = null);
        ApiResponse<Object> PutDisciplineIncidentWithHttpInfo (string id, RalvoBexDisciplineIncident disciplineIncident, string ifMatch = null);
        #endregion Synchronous Operations

        #region Asynchronous Operations
        /// <summary>
        /// Async members mirror the synchronous region name for name, adding "Async", and keep the
        /// same parameters and defaults.
        /// </summary>
        System.Threading.Tasks.Task DeleteDisciplineIncidentByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteDisciplineIncidentByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexDisciplineIncidentDelete>> DeletesDisciplineIncidentsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexDisciplineIncidentDelete>>> DeletesDisciplineIncidentsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Awaiting this yields a List&lt;RalvoBexDisciplineIncident&gt;, the same type
        /// GetDisciplineIncidents returns.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexDisciplineIncident>> GetDisciplineIncidentsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string incidentIdentifier = null, int? schoolId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexDisciplineIncident>>> GetDisciplineIncidentsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string incidentIdentifier = null, int? schoolId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexDisciplineIncident> GetDisciplineIncidentsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexDisciplineIncident>> GetDisciplineIncidentsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexDisciplineIncidentKeyChange>> KeyChangesDisciplineIncidentsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexDisciplineIncidentKeyChange>>> KeyChangesDisciplineIncidentsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Plain Task: completion only, with any failure rethrown by await.
        /// </summary>
        System.Threading.Tasks.Task PostDisciplineIncidentAsync (RalvoBexDisciplineIncident disciplineIncident);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostDisciplineIncidentAsyncWithHttpInfo (RalvoBexDisciplineIncident disciplineIncident);
        System.Threading.Tasks.Task PutDisciplineIncidentAsync (string id, RalvoBexDisciplineIncident disciplineIncident, string ifMatch = null);
        /// <summary>
        /// Awaited, this gives ApiResponse&lt;Object&gt;, the same wrapper type as
        /// PutDisciplineIncidentWithHttpInfo.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutDisciplineIncidentAsyncWithHttpInfo (string id, RalvoBexDisciplineIncident disciplineIncident, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
