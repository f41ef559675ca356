/*
 * Declares the client contract for discipline incident records, with the same seven operations as
 * the discipline action contract: delete by id, filtered list, fetch by id, tracked deletions, key
 * changes, create, and replace by id. Each operation has plain, WithHttpInfo, Async and
 * AsyncWithHttpInfo forms with identical parameter lists. The only structural differences from the
 * action contract are the record and tracked-change types and the filter set of the list call.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Resources;

namespace MelbeLix.Sdk.v6.Api.Resources
{
    /// <summary>
    /// This extends IApiAccessor, so implementers also have to supply that interface's members
    /// alongside these twenty-eight methods.
    /// </summary>
    public interface IDisciplineIncidentsApi : IApiAccessor
    {
        /// <summary>
        /// id is required and ifMatch defaults to null. With a void return, the response is
        /// reachable only through the WithHttpInfo form.
        /// </summary>
        void DeleteDisciplineIncidentById(string id, string ifMatch = null);
        /// <summary>
        /// This takes the same inputs as DeleteDisciplineIncidentById. It returns an ApiResponse of
        /// Object because there is no typed body.
        /// </summary>
        ApiResponse<Object> DeleteDisciplineIncidentByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// All six parameters are nullable with null defaults. The list is identical to
        /// KeyChangesDisciplineIncidents, and the results are
        /// TrackedChangesRalvoBexDisciplineIncidentDelete items.
        /// </summary>
        List<TrackedChangesRalvoBexDisciplineIncidentDelete> DeletesDisciplineIncidents(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexDisciplineIncidentDelete>> DeletesDisciplineIncidentsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// There are nineteen optional parameters: the five shared leading parameters, thirteen
        /// typed filters, then snapshotIdentifier. incidentDate is a DateTime? while incidentTime
        /// is a plain string, and incidentCost is a double?, so callers have to format each value
        /// to its declared type. Reordering any parameter rebinds positional arguments without a
        /// compile error wherever the types line up.
        /// </summary>
        List<RalvoBexDisciplineIncident> GetDisciplineIncidents(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string incidentIdentifier = null, int? schoolId = null, string staffUniqueId = null, string incidentLocationDescriptor = null, string reporterDescriptionDescriptor = null, string caseNumber = null, string id = null, double? incidentCost = null, DateTime? incidentDate = null, string incidentDescription = null, string incidentTime = null, bool? reportedToLawEnforcement = null, string reporterName = null, string snapshotIdentifier = null);
        /// <summary>
        /// This list has to stay in step with GetDisciplineIncidents and both Async forms.
        /// </summary>
        ApiResponse<List<RalvoBexDisciplineIncident>> GetDisciplineIncidentsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string incidentIdentifier = null, int? schoolId = null, string staffUniqueId = null, string incidentLocationDescriptor = null, string reporterDescriptionDescriptor = null, string caseNumber = null, string id = null, double? incidentCost = null, DateTime? incidentDate = null, string incidentDescription = null, string incidentTime = null, bool? reportedToLawEnforcement = null, string reporterName = null, string snapshotIdentifier = null);
        /// <summary>
        /// Only id is required. No paging or filter parameters apply, just ifNoneMatch and
        /// snapshotIdentifier, both defaulting to null.
        /// </summary>
        RalvoBexDisciplineIncident GetDisciplineIncidentsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexDisciplineIncident> GetDisciplineIncidentsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// This shares its parameter list with DeletesDisciplineIncidents. Each result item is a
        /// TrackedChangesRalvoBexDisciplineIncidentKeyChange.
        /// </summary>
        List<TrackedChangesRalvoBexDisciplineIncidentKeyChange> KeyChangesDisciplineIncidents(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexDisciplineIncidentKeyChange>> KeyChangesDisciplineIncidentsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// This takes only the RalvoBexDisciplineIncident body, with no id or ifMatch.
        /// </summary>
        void PostDisciplineIncident(RalvoBexDisciplineIncident disciplineIncident);
        ApiResponse<Object> PostDisciplineIncidentWithHttpInfo(RalvoBexDisciplineIncident disciplineIncident);
        /// <summary>
        /// id and disciplineIncident are required, and ifMatch is the only argument that can be
        /// omitted.
        /// </summary>
        void PutDisciplineIncident(string id, RalvoBexDisciplineIncident disciplineIncident, string ifMatch = null);
        ApiResponse<Object> PutDisciplineIncidentWithHttpInfo(string id, RalvoBexDisciplineIncident disciplineIncident, string ifMatch = null);
        /// <summary>
        /// From here each method is the Task-returning twin of a synchronous one above, with the
        /// same parameters. New methods should keep the AsyncWithHttpInfo suffix order.
        /// </summary>
        Task DeleteDisciplineIncidentByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteDisciplineIncidentByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<TrackedChangesRalvoBexDisciplineIncidentDelete>> DeletesDisciplineIncidentsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexDisciplineIncidentDelete>>> DeletesDisciplineIncidentsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// This has the same nineteen-parameter order as GetDisciplineIncidents, so the same rule
        /// applies: keep the order fixed or update every positional caller.
        /// </summary>
        Task<List<RalvoBexDisciplineIncident>> GetDisciplineIncidentsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string incidentIdentifier = null, int? schoolId = null, string staffUniqueId = null, string incidentLocationDescriptor = null, string reporterDescriptionDescriptor = null, string caseNumber = null, string id = null, double? incidentCost = null, DateTime? incidentDate = null, string incidentDescription = null, string incidentTime = null, bool? reportedToLawEnforcement = null, string reporterName = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexDisciplineIncident>>> GetDisciplineIncidentsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string incidentIdentifier = null, int? schoolId = null, string staffUniqueId = null, string incidentLocationDescriptor = null, string reporterDescriptionDescriptor = null, string caseNumber = null, string id = null, double? incidentCost = null, DateTime? incidentDate = null, string incidentDescription = null, string incidentTime = null, bool? reportedToLawEnforcement = null, string reporterName = null, string snapshotIdentifier = null);
        Task<RalvoBexDisciplineIncident> GetDisciplineIncidentsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexDisciplineIncident>> GetDisciplineIncidentsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<List<TrackedChangesRalvoBexDisciplineIncidentKeyChange>> KeyChangesDisciplineIncidentsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexDisciplineIncidentKeyChange>>> KeyChangesDisciplineIncidentsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The Task carries no result. Callers who need the response await
        /// PostDisciplineIncidentAsyncWithHttpInfo instead.
        /// </summary>
        Task PostDisciplineIncidentAsync(RalvoBexDisciplineIncident disciplineIncident);
        Task<ApiResponse<Object>> PostDisciplineIncidentAsyncWithHttpInfo(RalvoBexDisciplineIncident disciplineIncident);
        /// <summary>
        /// This requires id and the body, leaving ifMatch optional as in the synchronous
        /// PutDisciplineIncident.
        /// </summary>
        Task PutDisciplineIncidentAsync(string id, RalvoBexDisciplineIncident disciplineIncident, string ifMatch = null);
        Task<ApiResponse<Object>> PutDisciplineIncidentAsyncWithHttpInfo(string id, RalvoBexDisciplineIncident disciplineIncident, string ifMatch = null);
    }
}
