/*
 * Declares the contract for reading and writing discipline incident records, with the same eight
 * operations and four call shapes as the discipline action contract. Those operations are delete
 * by id, list deletions, list, fetch by id, partition query, list key changes, create and replace.
 * Only the record types and the list and partition filters differ. Each operation has a plain
 * form, a WithHttpInfo form wrapping the result in ApiResponse, and Task-returning versions of
 * both. All arguments other than id and the record body are optional and default to null.
 */
using System;
using System.Collections.Generic;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Resources;

namespace MelbeLix.Sdk.Api.Resources
{
    /// <summary>
    /// Implementers must provide all 32 members below as well as everything IApiAccessor declares.
    /// Any new member here therefore has to be added to each implementing class.
    /// </summary>
    public interface IDisciplineIncidentsApi : IApiAccessor
    {
        /// <summary>
        /// Delete takes the id and an optional ifMatch string, with no useSnapshot. The
        /// WithHttpInfo twin returns ApiResponse&lt;Object&gt; because the plain form returns
        /// nothing.
        /// </summary>
        void DeleteDisciplineIncidentById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteDisciplineIncidentByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// The deletions listing takes offset, limit, a long? change-version range, totalCount and
        /// useSnapshot. It does not accept pageToken or pageSize, unlike the record list below.
        /// </summary>
        List<TrackedChangesRalvoBexDisciplineIncidentDelete> DeletesDisciplineIncidents(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<List<TrackedChangesRalvoBexDisciplineIncidentDelete>> DeletesDisciplineIncidentsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// The incident list takes 20 parameters: offset, limit, pageToken, pageSize, the
        /// change-version range, totalCount, twelve filters from incidentIdentifier to
        /// reporterName, and useSnapshot last. incidentDate is DateTime? but incidentTime is a
        /// plain string, so the caller supplies the time already as text. Reordering adjacent
        /// parameters of the same type still compiles but rebinds positional callers. For example,
        /// swapping incidentDescription and incidentTime would send a value meant as a time into
        /// the description filter.
        /// </summary>
        List<RalvoBexDisciplineIncident> GetDisciplineIncidents(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string incidentIdentifier = null, long? schoolId = null, string incidentLocationDescriptor = null, string reporterDescriptionDescriptor = null, string caseNumber = null, string id = null, double? incidentCost = null, DateTime? incidentDate = null, string incidentDescription = null, string incidentTime = null, bool? reportedToLawEnforcement = null, string reporterName = null, bool? useSnapshot = null);
        /// <summary>
        /// Takes the same 20 parameters in the same order as the plain list form, and both lists
        /// must change together.
        /// </summary>
        ApiResponse<List<RalvoBexDisciplineIncident>> GetDisciplineIncidentsWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string incidentIdentifier = null, long? schoolId = null, string incidentLocationDescriptor = null, string reporterDescriptionDescriptor = null, string caseNumber = null, string id = null, double? incidentCost = null, DateTime? incidentDate = null, string incidentDescription = null, string incidentTime = null, bool? reportedToLawEnforcement = null, string reporterName = null, bool? useSnapshot = null);
        /// <summary>
        /// Fetch by id is the only operation taking ifNoneMatch. It also accepts useSnapshot, and
        /// id is its sole required argument.
        /// </summary>
        RalvoBexDisciplineIncident GetDisciplineIncidentsById(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        ApiResponse<RalvoBexDisciplineIncident> GetDisciplineIncidentsByIdWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// The partition query keeps the change-version range and all twelve incident filters in
        /// list order, but swaps the four paging inputs and totalCount for one int? number. That
        /// gives 16 parameters, and the result is InlineResponse200 rather than a list.
        /// </summary>
        InlineResponse200 GetDisciplineIncidentsPartitions(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string incidentIdentifier = null, long? schoolId = null, string incidentLocationDescriptor = null, string reporterDescriptionDescriptor = null, string caseNumber = null, string id = null, double? incidentCost = null, DateTime? incidentDate = null, string incidentDescription = null, string incidentTime = null, bool? reportedToLawEnforcement = null, string reporterName = null, bool? useSnapshot = null);
        ApiResponse<InlineResponse200> GetDisciplineIncidentsPartitionsWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string incidentIdentifier = null, long? schoolId = null, string incidentLocationDescriptor = null, string reporterDescriptionDescriptor = null, string caseNumber = null, string id = null, double? incidentCost = null, DateTime? incidentDate = null, string incidentDescription = null, string incidentTime = null, bool? reportedToLawEnforcement = null, string reporterName = null, bool? useSnapshot = null);
        /// <summary>
        /// Key-change listing has a signature identical to the deletions listing and returns
        /// TrackedChangesRalvoBexDisciplineIncidentKeyChange elements instead.
        /// </summary>
        List<TrackedChangesRalvoBexDisciplineIncidentKeyChange> KeyChangesDisciplineIncidents(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<List<TrackedChangesRalvoBexDisciplineIncidentKeyChange>> KeyChangesDisciplineIncidentsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Create takes just the record. Replace, below, takes the id first, the record second and
        /// an optional ifMatch last, so a positional call must keep that order.
        /// </summary>
        void PostDisciplineIncident(RalvoBexDisciplineIncident disciplineIncident);
        ApiResponse<Object> PostDisciplineIncidentWithHttpInfo(RalvoBexDisciplineIncident disciplineIncident);
        void PutDisciplineIncident(string id, RalvoBexDisciplineIncident disciplineIncident, string ifMatch = null);
        ApiResponse<Object> PutDisciplineIncidentWithHttpInfo(string id, RalvoBexDisciplineIncident disciplineIncident, string ifMatch = null);
        /// <summary>
        /// The async members repeat the eight operations in the same order with identical parameter
        /// lists. The plain delete, create and replace forms return a bare Task, matching their
        /// void sync twins.
        /// </summary>
        System.Threading.Tasks.Task DeleteDisciplineIncidentByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteDisciplineIncidentByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexDisciplineIncidentDelete>> DeletesDisciplineIncidentsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexDisciplineIncidentDelete>>> DeletesDisciplineIncidentsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// The async list keeps the 20-parameter order, so positional callers depend on it exactly
        /// as they do for the sync form.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexDisciplineIncident>> GetDisciplineIncidentsAsync(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string incidentIdentifier = null, long? schoolId = null, string incidentLocationDescriptor = null, string reporterDescriptionDescriptor = null, string caseNumber = null, string id = null, double? incidentCost = null, DateTime? incidentDate = null, string incidentDescription = null, string incidentTime = null, bool? reportedToLawEnforcement = null, string reporterName = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexDisciplineIncident>>> GetDisciplineIncidentsAsyncWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string incidentIdentifier = null, long? schoolId = null, string incidentLocationDescriptor = null, string reporterDescriptionDescriptor = null, string caseNumber = null, string id = null, double? incidentCost = null, DateTime? incidentDate = null, string incidentDescription = null, string incidentTime = null, bool? reportedToLawEnforcement = null, string reporterName = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<RalvoBexDisciplineIncident> GetDisciplineIncidentsByIdAsync(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexDisciplineIncident>> GetDisciplineIncidentsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// The async partition form wraps the same InlineResponse200 body in a Task and keeps all
        /// 16 parameters in order.
        /// </summary>
        System.Threading.Tasks.Task<InlineResponse200> GetDisciplineIncidentsPartitionsAsync(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string incidentIdentifier = null, long? schoolId = null, string incidentLocationDescriptor = null, string reporterDescriptionDescriptor = null, string caseNumber = null, string id = null, double? incidentCost = null, DateTime? incidentDate = null, string incidentDescription = null, string incidentTime = null, bool? reportedToLawEnforcement = null, string reporterName = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<InlineResponse200>> GetDisciplineIncidentsPartitionsAsyncWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string incidentIdentifier = null, long? schoolId = null, string incidentLocationDescriptor = null, string reporterDescriptionDescriptor = null, string caseNumber = null, string id = null, double? incidentCost = null, DateTime? incidentDate = null, string incidentDescription = null, string incidentTime = null, bool? reportedToLawEnforcement = null, string reporterName = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexDisciplineIncidentKeyChange>> KeyChangesDisciplineIncidentsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexDisciplineIncidentKeyChange>>> KeyChangesDisciplineIncidentsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// The plain async create and replace return a bare Task. Their WithHttpInfo versions
        /// return Task&lt;ApiResponse&lt;Object&gt;&gt;, mirroring the sync signatures.
        /// </summary>
        System.Threading.Tasks.Task PostDisciplineIncidentAsync(RalvoBexDisciplineIncident disciplineIncident);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostDisciplineIncidentAsyncWithHttpInfo(RalvoBexDisciplineIncident disciplineIncident);
        System.Threading.Tasks.Task PutDisciplineIncidentAsync(string id, RalvoBexDisciplineIncident disciplineIncident, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutDisciplineIncidentAsyncWithHttpInfo(string id, RalvoBexDisciplineIncident disciplineIncident, string ifMatch = null);
    }
}
