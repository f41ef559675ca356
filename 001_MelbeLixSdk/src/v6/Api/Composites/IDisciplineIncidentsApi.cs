/*
 * Declares the contract for a discipline incident client: seven operations, each offered
 * synchronously and as a Task. Each also has a plain form and a WithHttpInfo form, which returns
 * NorlaNix.Client.ApiResponse around the same payload, or around Object when the plain form is
 * void. Single-record methods address a record by a string id, and post and put carry a
 * RalvoBexDisciplineIncident. The three listing methods share the offset, limit, change-version,
 * totalCount and snapshotIdentifier parameters. The incident list getter adds far more optional
 * filters than the rest, so it dominates both the signature surface and the care needed when
 * editing.
 */
using System;
using System.Threading.Tasks;
using REST = MelbeLix.Sdk.Client;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// Implementers must provide all 28 members. Every async method has a synchronous twin with the
    /// same parameters, so the two regions must change together.
    /// </summary>
    public interface IDisciplineIncidentsApi : REST.IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// The delete-by-id and put methods are the only ones taking ifMatch. Get-by-id takes
        /// ifNoneMatch instead, and post takes neither.
        /// </summary>
        void DeleteDisciplineIncidentById (string id, string ifMatch = null);
        NorlaNix.Client.ApiResponse<Object> DeleteDisciplineIncidentByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Every one of the six arguments may be omitted, so a bare call is legal and passes null
        /// for each.
        /// </summary>
        System.Collections.Generic.List<NorlaNix.v6.Models.Composites.TrackedChangesRalvoBexDisciplineIncidentDelete> DeletesDisciplineIncidents (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        NorlaNix.Client.ApiResponse<System.Collections.Generic.List<NorlaNix.v6.Models.Composites.TrackedChangesRalvoBexDisciplineIncidentDelete>> DeletesDisciplineIncidentsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes 19 optional parameters: the five shared paging and version ones, then 13 incident
        /// filters, then snapshotIdentifier last. staffUniqueId, incidentLocationDescriptor,
        /// reporterDescriptionDescriptor, caseNumber and id are consecutive strings. A positional
        /// call that shifts one of them still compiles while sending the value to the wrong filter,
        /// so named arguments are the safer way to call it.
        /// </summary>
        System.Collections.Generic.List<NorlaNix.v6.Models.Composites.RalvoBexDisciplineIncident> GetDisciplineIncidents (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string incidentIdentifier = null, int? schoolId = null, string staffUniqueId = null, string incidentLocationDescriptor = null, string reporterDescriptionDescriptor = null, string caseNumber = null, string id = null, double? incidentCost = null, DateTime? incidentDate = null, string incidentDescription = null, string incidentTime = null, bool? reportedToLawEnforcement = null, string reporterName = null, string snapshotIdentifier = null);
        /// <summary>
        /// incidentTime is a string while incidentDate is DateTime? and incidentCost is double?.
        /// Changing any of these types means changing all four list-getter signatures: sync, async
        /// and both WithHttpInfo forms.
        /// </summary>
        NorlaNix.Client.ApiResponse<System.Collections.Generic.List<NorlaNix.v6.Models.Composites.RalvoBexDisciplineIncident>> GetDisciplineIncidentsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string incidentIdentifier = null, int? schoolId = null, string staffUniqueId = null, string incidentLocationDescriptor = null, string reporterDescriptionDescriptor = null, string caseNumber = null, string id = null, double? incidentCost = null, DateTime? incidentDate = null, string incidentDescription = null, string incidentTime = null, bool? reportedToLawEnforcement = null, string reporterName = null, string snapshotIdentifier = null);
        /// <summary>
        /// Unlike the list getter's optional id filter, id here is required, and the result is one
        /// RalvoBexDisciplineIncident rather than a list.
        /// </summary>
        NorlaNix.v6.Models.Composites.RalvoBexDisciplineIncident GetDisciplineIncidentsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        NorlaNix.Client.ApiResponse<NorlaNix.v6.Models.Composites.RalvoBexDisciplineIncident> GetDisciplineIncidentsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Shares its six-parameter shape with DeletesDisciplineIncidents rather than with the
        /// incident list getter, so none of the incident filters exist for key-change listings.
        /// </summary>
        System.Collections.Generic.List<NorlaNix.v6.Models.Composites.TrackedChangesRalvoBexDisciplineIncidentKeyChange> KeyChangesDisciplineIncidents (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        NorlaNix.Client.ApiResponse<System.Collections.Generic.List<NorlaNix.v6.Models.Composites.TrackedChangesRalvoBexDisciplineIncidentKeyChange>> KeyChangesDisciplineIncidentsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        void PostDisciplineIncident (NorlaNix.v6.Models.Composites.RalvoBexDisciplineIncident disciplineIncident);
        NorlaNix.Client.ApiResponse<Object> PostDisciplineIncidentWithHttpInfo (NorlaNix.v6.Models.Composites.RalvoBexDisciplineIncident disciplineIncident);
        /// <summary>
        /// Parameter order is id, model, then the optional ifMatch, so only ifMatch can be left
        /// out.
        /// </summary>
        void PutDisciplineIncident (string id, NorlaNix.v6.Models.Composites.RalvoBexDisciplineIncident disciplineIncident, string ifMatch = null);
        NorlaNix.Client.ApiResponse<Object> PutDisciplineIncidentWithHttpInfo (string id, NorlaNix.v6.Models.Composites.RalvoBexDisciplineIncident disciplineIncident, string ifMatch = null);
        #endregion Synchronous Operations

        #region Asynchronous Operations
        Task DeleteDisciplineIncidentByIdAsync (string id, string ifMatch = null);
        Task<NorlaNix.Client.ApiResponse<Object>> DeleteDisciplineIncidentByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        Task<System.Collections.Generic.List<NorlaNix.v6.Models.Composites.TrackedChangesRalvoBexDisciplineIncidentDelete>> DeletesDisciplineIncidentsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<NorlaNix.Client.ApiResponse<System.Collections.Generic.List<NorlaNix.v6.Models.Composites.TrackedChangesRalvoBexDisciplineIncidentDelete>>> DeletesDisciplineIncidentsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes the same 19 parameters in the same order as the synchronous list getter. Keep the
        /// two identical, because positional callers moving between them rely on matching
        /// positions.
        /// </summary>
        Task<System.Collections.Generic.List<NorlaNix.v6.Models.Composites.RalvoBexDisciplineIncident>> GetDisciplineIncidentsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string incidentIdentifier = null, int? schoolId = null, string staffUniqueId = null, string incidentLocationDescriptor = null, string reporterDescriptionDescriptor = null, string caseNumber = null, string id = null, double? incidentCost = null, DateTime? incidentDate = null, string incidentDescription = null, string incidentTime = null, bool? reportedToLawEnforcement = null, string reporterName = null, string snapshotIdentifier = null);
        Task<NorlaNix.Client.ApiResponse<System.Collections.Generic.List<NorlaNix.v6.Models.Composites.RalvoBexDisciplineIncident>>> GetDisciplineIncidentsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string incidentIdentifier = null, int? schoolId = null, string staffUniqueId = null, string incidentLocationDescriptor = null, string reporterDescriptionDescriptor = null, string caseNumber = null, string id = null, double? incidentCost = null, DateTime? incidentDate = null, string incidentDescription = null, string incidentTime = null, bool? reportedToLawEnforcement = null, string reporterName = null, string snapshotIdentifier = null);
        Task<NorlaNix.v6.Models.Composites.RalvoBexDisciplineIncident> GetDisciplineIncidentsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<NorlaNix.Client.ApiResponse<NorlaNix.v6.Models.Composites.RalvoBexDisciplineIncident>> GetDisciplineIncidentsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<System.Collections.Generic.List<NorlaNix.v6.Models.Composites.TrackedChangesRalvoBexDisciplineIncidentKeyChange>> KeyChangesDisciplineIncidentsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<NorlaNix.Client.ApiResponse<System.Collections.Generic.List<NorlaNix.v6.Models.Composites.TrackedChangesRalvoBexDisciplineIncidentKeyChange>>> KeyChangesDisciplineIncidentsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns a bare Task. Callers who need the response wrapper use
        /// PostDisciplineIncidentAsyncWithHttpInfo, which yields
        /// Task&lt;ApiResponse&lt;Object&gt;&gt;.
        /// </summary>
        Task PostDisciplineIncidentAsync (NorlaNix.v6.Models.Composites.RalvoBexDisciplineIncident disciplineIncident);
        Task<NorlaNix.Client.ApiResponse<Object>> PostDisciplineIncidentAsyncWithHttpInfo (NorlaNix.v6.Models.Composites.RalvoBexDisciplineIncident disciplineIncident);
        Task PutDisciplineIncidentAsync (string id, NorlaNix.v6.Models.Composites.RalvoBexDisciplineIncident disciplineIncident, string ifMatch = null);
        /// <summary>
        /// The last put form takes exactly the parameters of PutDisciplineIncident and delivers the
        /// wrapper inside a Task.
        /// </summary>
        Task<NorlaNix.Client.ApiResponse<Object>> PutDisciplineIncidentAsyncWithHttpInfo (string id, NorlaNix.v6.Models.Composites.RalvoBexDisciplineIncident disciplineIncident, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
