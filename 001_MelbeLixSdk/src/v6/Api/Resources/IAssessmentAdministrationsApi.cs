/*
 * Declares the client contract for assessment administration records, typed as
 * RalvoBexXAssessmentRosterAssessmentAdministration, and has the same seven-operation shape as the
 * other resource interfaces: delete by id, list deletions, list records, get by id, list key
 * changes, create and update. Each operation is offered blocking or as a Task, and each of those
 * either returns the bare result or, in the WithHttpInfo form, an ApiResponse wrapper. Write
 * operations return no value unless the WithHttpInfo form is used. Optional arguments all default
 * to null.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models;
using MelbeLix.Sdk.v6.Models.Resources;

namespace MelbeLix.Sdk.v6.Api.Resources
{
    /// <summary>
    /// Inherits IApiAccessor alongside the twenty-eight members declared here, so implementations
    /// must meet both.
    /// </summary>
    public interface IAssessmentAdministrationsApi : IApiAccessor
    {
        /// <summary>
        /// Requires the string id; ifMatch is optional. The return is void, so the outcome is
        /// available as an ApiResponse only through the WithHttpInfo form below.
        /// </summary>
        void DeleteAssessmentAdministrationById (string id, string ifMatch = null);
        /// <summary>
        /// Returns ApiResponse&lt;Object&gt;, which mirrors the void method that has no typed
        /// result.
        /// </summary>
        ApiResponse<Object> DeleteAssessmentAdministrationByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Returns a dedicated deletion type rather than the administration model. Paging uses
        /// offset and limit, and the change window uses two long? bounds so that an absent bound
        /// differs from version 0.
        /// </summary>
        List<TrackedChangesRalvoBexXAssessmentRosterAssessmentAdministrationDelete> DeletesAssessmentAdministrations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexXAssessmentRosterAssessmentAdministrationDelete>> DeletesAssessmentAdministrationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The parameter is named _namespace because namespace is a C# keyword and cannot be a bare
        /// parameter name. assigningEducationOrganizationId is int?, so leaving it out is distinct
        /// from filtering on 0.
        /// </summary>
        List<RalvoBexXAssessmentRosterAssessmentAdministration> GetAssessmentAdministrations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string administrationIdentifier = null, string assessmentIdentifier = null, string _namespace = null, int? assigningEducationOrganizationId = null, string id = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes the same filters as GetAssessmentAdministrations; the ApiResponse wraps the same
        /// list type.
        /// </summary>
        ApiResponse<List<RalvoBexXAssessmentRosterAssessmentAdministration>> GetAssessmentAdministrationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string administrationIdentifier = null, string assessmentIdentifier = null, string _namespace = null, int? assigningEducationOrganizationId = null, string id = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes ifNoneMatch, whereas the delete and put methods take ifMatch. snapshotIdentifier
        /// appears only on the read methods, never on delete, post or put.
        /// </summary>
        RalvoBexXAssessmentRosterAssessmentAdministration GetAssessmentAdministrationsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexXAssessmentRosterAssessmentAdministration> GetAssessmentAdministrationsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Its argument list is identical to DeletesAssessmentAdministrations; only the element
        /// type of the returned list differs.
        /// </summary>
        List<TrackedChangesRalvoBexXAssessmentRosterAssessmentAdministrationKeyChange> KeyChangesAssessmentAdministrations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexXAssessmentRosterAssessmentAdministrationKeyChange>> KeyChangesAssessmentAdministrationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes the body alone, with no id, unlike PutAssessmentAdministration.
        /// </summary>
        void PostAssessmentAdministration (RalvoBexXAssessmentRosterAssessmentAdministration assessmentAdministration);
        ApiResponse<Object> PostAssessmentAdministrationWithHttpInfo (RalvoBexXAssessmentRosterAssessmentAdministration assessmentAdministration);
        /// <summary>
        /// The id and the body arrive as separate arguments, so this signature does not tie one to
        /// the other; ifMatch is optional.
        /// </summary>
        void PutAssessmentAdministration (string id, RalvoBexXAssessmentRosterAssessmentAdministration assessmentAdministration, string ifMatch = null);
        ApiResponse<Object> PutAssessmentAdministrationWithHttpInfo (string id, RalvoBexXAssessmentRosterAssessmentAdministration assessmentAdministration, string ifMatch = null);
        /// <summary>
        /// Begins the Task-based half: fourteen members that mirror the blocking ones above with
        /// identical arguments, each result wrapped in Task.
        /// </summary>
        Task DeleteAssessmentAdministrationByIdAsync (string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteAssessmentAdministrationByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        Task<List<TrackedChangesRalvoBexXAssessmentRosterAssessmentAdministrationDelete>> DeletesAssessmentAdministrationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexXAssessmentRosterAssessmentAdministrationDelete>>> DeletesAssessmentAdministrationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// As in the blocking form, _namespace stands in for the reserved word namespace; the
        /// remaining filters are identical.
        /// </summary>
        Task<List<RalvoBexXAssessmentRosterAssessmentAdministration>> GetAssessmentAdministrationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string administrationIdentifier = null, string assessmentIdentifier = null, string _namespace = null, int? assigningEducationOrganizationId = null, string id = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexXAssessmentRosterAssessmentAdministration>>> GetAssessmentAdministrationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string administrationIdentifier = null, string assessmentIdentifier = null, string _namespace = null, int? assigningEducationOrganizationId = null, string id = null, string snapshotIdentifier = null);
        Task<RalvoBexXAssessmentRosterAssessmentAdministration> GetAssessmentAdministrationsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexXAssessmentRosterAssessmentAdministration>> GetAssessmentAdministrationsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<List<TrackedChangesRalvoBexXAssessmentRosterAssessmentAdministrationKeyChange>> KeyChangesAssessmentAdministrationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexXAssessmentRosterAssessmentAdministrationKeyChange>>> KeyChangesAssessmentAdministrationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The plain Task completes without a value; PostAssessmentAdministrationAsyncWithHttpInfo
        /// yields the ApiResponse.
        /// </summary>
        Task PostAssessmentAdministrationAsync (RalvoBexXAssessmentRosterAssessmentAdministration assessmentAdministration);
        Task<ApiResponse<Object>> PostAssessmentAdministrationAsyncWithHttpInfo (RalvoBexXAssessmentRosterAssessmentAdministration assessmentAdministration);
        Task PutAssessmentAdministrationAsync (string id, RalvoBexXAssessmentRosterAssessmentAdministration assessmentAdministration, string ifMatch = null);
        Task<ApiResponse<Object>> PutAssessmentAdministrationAsyncWithHttpInfo (string id, RalvoBexXAssessmentRosterAssessmentAdministration assessmentAdministration, string ifMatch = null);
    }
}
