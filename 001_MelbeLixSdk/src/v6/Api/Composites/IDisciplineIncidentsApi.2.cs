/*
 * Declares the client calls for RalvoBexDisciplineIncident records, with the same seven operations
 * and four variants per operation as the descriptor interfaces, 28 members in all. What sets it
 * apart is the list read, which takes thirteen record-level filters of mixed types between
 * totalCount and snapshotIdentifier, nineteen parameters in total. The deletion and key-change
 * listings keep the short six-parameter form. The ById, Post and Put calls keep the usual pattern
 * of a string id, a model, and ifMatch or ifNoneMatch.
 */
using Polly;
using RestSharp;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// An implementation must match every parameter list exactly. Callers holding an
    /// IDisciplineIncidentsApi reference get this interface's null defaults.
    /// </summary>
    public interface IDisciplineIncidentsApi : IApiAccessor
    {
        /// <summary>
        /// Like every write call here, delete by id takes no snapshotIdentifier, and its plain form
        /// returns nothing.
        /// </summary>
        void DeleteDisciplineIncidentById (string id, string ifMatch = null);
        ApiResponse<Object> DeleteDisciplineIncidentByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Unlike the list read, this deletions call offers none of the incident filters. It takes
        /// only offset and limit, the change-version range, totalCount and snapshotIdentifier.
        /// </summary>
        List<TrackedChangesRalvoBexDisciplineIncidentDelete> DeletesDisciplineIncidents (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexDisciplineIncidentDelete>> DeletesDisciplineIncidentsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Filter types vary: schoolId is int?, incidentCost double?, incidentDate DateTime? and
        /// reportedToLawEnforcement bool?, while incidentTime and id are strings. reporterName is
        /// eighteenth, so setting it positionally means passing seventeen arguments first; named
        /// arguments avoid this. With so many string filters in a row, reordering or inserting one
        /// would rebind existing positional calls without a compile error.
        /// </summary>
        List<RalvoBexDisciplineIncident> GetDisciplineIncidents (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string incidentIdentifier = null, int? schoolId = null, string staffUniqueId = null, string incidentLocationDescriptor = null, string reporterDescriptionDescriptor = null, string caseNumber = null, string id = null, double? incidentCost = null, DateTime? incidentDate = null, string incidentDescription = null, string incidentTime = null, bool? reportedToLawEnforcement = null, string reporterName = null, string snapshotIdentifier = null);
        /// <summary>
        /// The id here is an optional string filter among many. The ById call below instead
        /// requires its id and takes no other filter.
        /// </summary>
        ApiResponse<List<RalvoBexDisciplineIncident>> GetDisciplineIncidentsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string incidentIdentifier = null, int? schoolId = null, string staffUniqueId = null, string incidentLocationDescriptor = null, string reporterDescriptionDescriptor = null, string caseNumber = null, string id = null, double? incidentCost = null, DateTime? incidentDate = null, string incidentDescription = null, string incidentTime = null, bool? reportedToLawEnforcement = null, string reporterName = null, string snapshotIdentifier = null);
        RalvoBexDisciplineIncident GetDisciplineIncidentsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexDisciplineIncident> GetDisciplineIncidentsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        List<TrackedChangesRalvoBexDisciplineIncidentKeyChange> KeyChangesDisciplineIncidents (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexDisciplineIncidentKeyChange>> KeyChangesDisciplineIncidentsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Post and Put both take the whole RalvoBexDisciplineIncident. Put adds the string id
        /// before it and an optional ifMatch after it.
        /// </summary>
        void PostDisciplineIncident (RalvoBexDisciplineIncident disciplineIncident);
        ApiResponse<Object> PostDisciplineIncidentWithHttpInfo (RalvoBexDisciplineIncident disciplineIncident);
        void PutDisciplineIncident (string id, RalvoBexDisciplineIncident disciplineIncident, string ifMatch = null);
        ApiResponse<Object> PutDisciplineIncidentWithHttpInfo (string id, RalvoBexDisciplineIncident disciplineIncident, string ifMatch = null);
        System.Threading.Tasks.Task DeleteDisciplineIncidentByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteDisciplineIncidentByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexDisciplineIncidentDelete>> DeletesDisciplineIncidentsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexDisciplineIncidentDelete>>> DeletesDisciplineIncidentsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The async list read mirrors the synchronous one for all nineteen parameters. A change to
        /// the filter list must be made in four signatures: the plain, WithHttpInfo, Async and
        /// AsyncWithHttpInfo forms.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexDisciplineIncident>> GetDisciplineIncidentsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string incidentIdentifier = null, int? schoolId = null, string staffUniqueId = null, string incidentLocationDescriptor = null, string reporterDescriptionDescriptor = null, string caseNumber = null, string id = null, double? incidentCost = null, DateTime? incidentDate = null, string incidentDescription = null, string incidentTime = null, bool? reportedToLawEnforcement = null, string reporterName = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexDisciplineIncident>>> GetDisciplineIncidentsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string incidentIdentifier = null, int? schoolId = null, string staffUniqueId = null, string incidentLocationDescriptor = null, string reporterDescriptionDescriptor = null, string caseNumber = null, string id = null, double? incidentCost = null, DateTime? incidentDate = null, string incidentDescription = null, string incidentTime = null, bool? reportedToLawEnforcement = null, string reporterName = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexDisciplineIncident> GetDisciplineIncidentsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexDisciplineIncident>> GetDisciplineIncidentsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexDisciplineIncidentKeyChange>> KeyChangesDisciplineIncidentsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexDisciplineIncidentKeyChange>>> KeyChangesDisciplineIncidentsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostDisciplineIncidentAsync (RalvoBexDisciplineIncident disciplineIncident);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostDisciplineIncidentAsyncWithHttpInfo (RalvoBexDisciplineIncident disciplineIncident);
        /// <summary>
        /// The async plain forms of Delete, Post and Put return a Task with no result type. Their
        /// WithHttpInfo twins return Task&lt;ApiResponse&lt;Object&gt;&gt;.
        /// </summary>
        System.Threading.Tasks.Task PutDisciplineIncidentAsync (string id, RalvoBexDisciplineIncident disciplineIncident, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutDisciplineIncidentAsyncWithHttpInfo (string id, RalvoBexDisciplineIncident disciplineIncident, string ifMatch = null);
    }
}
