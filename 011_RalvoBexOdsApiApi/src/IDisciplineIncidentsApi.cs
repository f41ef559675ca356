/*
 * Declares the client contract for discipline incidents, with the same 24-member layout as
 * IDisciplineActionsApi. There are six operations: delete by id, list deletions, filtered list,
 * get by id, post and put. Each comes in plain, WithHttpInfo and async forms, where the
 * WithHttpInfo calls return ApiResponse around the plain result, or around Object when the plain
 * call returns nothing. The list call carries the largest filter set here, 19 optional parameters.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RalvoBex.OdsApi.Client;
using RalvoBex.OdsApi.Model;

namespace RalvoBex.OdsApi.Api
{
    /// <summary>
    /// Implementations must satisfy IApiAccessor as well as the 24 members declared below.
    /// </summary>
    public interface IDisciplineIncidentsApi : IApiAccessor
    {
        void DeleteDisciplineIncidentById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteDisciplineIncidentByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// The deletions listing accepts only paging, change-version bounds and snapshotIdentifier,
        /// not the field filters of the main listing.
        /// </summary>
        List<DeletedResource> DeletesDisciplineIncidents(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<List<DeletedResource>> DeletesDisciplineIncidentsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// schoolId is long?, while the school ids on IDisciplineActionsApi are int?, so a value
        /// such as 3000000000 fits this filter but not those. incidentDate is DateTime? while
        /// incidentTime is a plain string, and incidentCost is double?. With this many optional
        /// arguments, callers should pass them by name.
        /// </summary>
        List<RalvoBexDisciplineIncident> GetDisciplineIncidents(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string incidentIdentifier = null, long? schoolId = null, string staffUniqueId = null, string incidentLocationDescriptor = null, string reporterDescriptionDescriptor = null, string caseNumber = null, string id = null, double? incidentCost = null, DateTime? incidentDate = null, string incidentDescription = null, string incidentTime = null, bool? reportedToLawEnforcement = null, string reporterName = null, string snapshotIdentifier = null);
        /// <summary>
        /// Mirrors GetDisciplineIncidents in parameter order and types, returning the list inside
        /// ApiResponse. A change to either signature should be repeated here and in both async
        /// forms.
        /// </summary>
        ApiResponse<List<RalvoBexDisciplineIncident>> GetDisciplineIncidentsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string incidentIdentifier = null, long? schoolId = null, string staffUniqueId = null, string incidentLocationDescriptor = null, string reporterDescriptionDescriptor = null, string caseNumber = null, string id = null, double? incidentCost = null, DateTime? incidentDate = null, string incidentDescription = null, string incidentTime = null, bool? reportedToLawEnforcement = null, string reporterName = null, string snapshotIdentifier = null);
        /// <summary>
        /// The fetch by id takes no paging or field filters, only the required id plus the optional
        /// ifNoneMatch and snapshotIdentifier.
        /// </summary>
        RalvoBexDisciplineIncident GetDisciplineIncidentsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexDisciplineIncident> GetDisciplineIncidentsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Post receives just the model, with no separate id.
        /// </summary>
        void PostDisciplineIncident(RalvoBexDisciplineIncident disciplineIncident);
        ApiResponse<Object> PostDisciplineIncidentWithHttpInfo(RalvoBexDisciplineIncident disciplineIncident);
        /// <summary>
        /// Put receives the target id as its own required string, next to the model and an optional
        /// ifMatch that defaults to null.
        /// </summary>
        void PutDisciplineIncident(string id, RalvoBexDisciplineIncident disciplineIncident, string ifMatch = null);
        ApiResponse<Object> PutDisciplineIncidentWithHttpInfo(string id, RalvoBexDisciplineIncident disciplineIncident, string ifMatch = null);
        /// <summary>
        /// The async members follow in the same order as the synchronous ones: void becomes Task, T
        /// becomes Task&lt;T&gt;, and WithHttpInfo follows Async in each name.
        /// </summary>
        Task DeleteDisciplineIncidentByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteDisciplineIncidentByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<DeletedResource>> DeletesDisciplineIncidentsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<DeletedResource>>> DeletesDisciplineIncidentsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Same 19 parameters in the same order as the synchronous list call, so callers moving to
        /// the async form keep their named arguments unchanged.
        /// </summary>
        Task<List<RalvoBexDisciplineIncident>> GetDisciplineIncidentsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string incidentIdentifier = null, long? schoolId = null, string staffUniqueId = null, string incidentLocationDescriptor = null, string reporterDescriptionDescriptor = null, string caseNumber = null, string id = null, double? incidentCost = null, DateTime? incidentDate = null, string incidentDescription = null, string incidentTime = null, bool? reportedToLawEnforcement = null, string reporterName = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexDisciplineIncident>>> GetDisciplineIncidentsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string incidentIdentifier = null, long? schoolId = null, string staffUniqueId = null, string incidentLocationDescriptor = null, string reporterDescriptionDescriptor = null, string caseNumber = null, string id = null, double? incidentCost = null, DateTime? incidentDate = null, string incidentDescription = null, string incidentTime = null, bool? reportedToLawEnforcement = null, string reporterName = null, string snapshotIdentifier = null);
        Task<RalvoBexDisciplineIncident> GetDisciplineIncidentsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexDisciplineIncident>> GetDisciplineIncidentsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task PostDisciplineIncidentAsync(RalvoBexDisciplineIncident disciplineIncident);
        Task<ApiResponse<Object>> PostDisciplineIncidentAsyncWithHttpInfo(RalvoBexDisciplineIncident disciplineIncident);
        Task PutDisciplineIncidentAsync(string id, RalvoBexDisciplineIncident disciplineIncident, string ifMatch = null);
        Task<ApiResponse<Object>> PutDisciplineIncidentAsyncWithHttpInfo(string id, RalvoBexDisciplineIncident disciplineIncident, string ifMatch = null);
    }
}
