/*
 * Declares the client contract for student intervention association records, with the same seven
 * operations and four-form layout as the other Composites API interfaces. Each operation has a
 * plain form that returns the body or nothing, a WithHttpInfo form that wraps it in
 * MelbeLix.Sdk.Client.ApiResponse, and an Async twin of each that returns a Task. The deletion and
 * key-change listings share six optional paging and version parameters. The record listing adds
 * nine filters on association fields. Unset optional arguments are null.
 */
using MelbeLix.Sdk.v6.Models.Composites;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// Also extends MelbeLix.Sdk.Client.IApiAccessor, so implementations take on that interface's
    /// members in addition to the twenty-eight methods here.
    /// </summary>
    public interface IStudentInterventionAssociationsApi : MelbeLix.Sdk.Client.IApiAccessor
    {
        /// <summary>
        /// The id is required; an omitted ifMatch is null. Nothing is returned, so callers who need
        /// the response details must use the WithHttpInfo form.
        /// </summary>
        void DeleteStudentInterventionAssociationById(string id, string ifMatch = default);
        /// <summary>
        /// Typed ApiResponse&lt;object&gt; because the delete has no body type to carry.
        /// </summary>
        MelbeLix.Sdk.Client.ApiResponse<object> DeleteStudentInterventionAssociationByIdWithHttpInfo(string id, string ifMatch = default);
        /// <summary>
        /// Takes the same six optional parameters as the descriptor interface's deletion listing. A
        /// bare call passes all of them as null.
        /// </summary>
        List<TrackedChangesRalvoBexStudentInterventionAssociationDelete> DeletesStudentInterventionAssociations(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);
        MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexStudentInterventionAssociationDelete>> DeletesStudentInterventionAssociationsWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);
        /// <summary>
        /// Takes fourteen optional parameters: the five paging and version ones, then the
        /// association filters, and snapshotIdentifier last. Here id is an optional string filter,
        /// unlike the required id of the ById methods. To set studentUniqueId positionally, a
        /// caller must first supply the seven arguments before it, so named arguments such as
        /// studentUniqueId: value are simpler. dosage is the only numeric filter besides the two
        /// organization ids.
        /// </summary>
        List<RalvoBexStudentInterventionAssociation> GetStudentInterventionAssociations(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, int? educationOrganizationId = default, string interventionIdentificationCode = default, string studentUniqueId = default, string cohortIdentifier = default, int? cohortEducationOrganizationId = default, string diagnosticStatement = default, int? dosage = default, string id = default, string snapshotIdentifier = default);
        MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexStudentInterventionAssociation>> GetStudentInterventionAssociationsWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, int? educationOrganizationId = default, string interventionIdentificationCode = default, string studentUniqueId = default, string cohortIdentifier = default, int? cohortEducationOrganizationId = default, string diagnosticStatement = default, int? dosage = default, string id = default, string snapshotIdentifier = default);
        /// <summary>
        /// Fetches a single association by its required string id. ifNoneMatch and
        /// snapshotIdentifier default to null.
        /// </summary>
        RalvoBexStudentInterventionAssociation GetStudentInterventionAssociationsById(string id, string ifNoneMatch = default, string snapshotIdentifier = default);
        MelbeLix.Sdk.Client.ApiResponse<RalvoBexStudentInterventionAssociation> GetStudentInterventionAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = default, string snapshotIdentifier = default);
        /// <summary>
        /// Takes the same six optional parameters as the deletion listing but yields KeyChange
        /// entries.
        /// </summary>
        List<TrackedChangesRalvoBexStudentInterventionAssociationKeyChange> KeyChangesStudentInterventionAssociations(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);
        MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexStudentInterventionAssociationKeyChange>> KeyChangesStudentInterventionAssociationsWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);
        /// <summary>
        /// Create takes only the association, with no id and no ifMatch.
        /// </summary>
        void PostStudentInterventionAssociation(RalvoBexStudentInterventionAssociation studentInterventionAssociation);
        MelbeLix.Sdk.Client.ApiResponse<object> PostStudentInterventionAssociationWithHttpInfo(RalvoBexStudentInterventionAssociation studentInterventionAssociation);
        /// <summary>
        /// id and the association are required and come first; ifMatch is optional and last.
        /// </summary>
        void PutStudentInterventionAssociation(string id, RalvoBexStudentInterventionAssociation studentInterventionAssociation, string ifMatch = default);
        MelbeLix.Sdk.Client.ApiResponse<object> PutStudentInterventionAssociationWithHttpInfo(string id, RalvoBexStudentInterventionAssociation studentInterventionAssociation, string ifMatch = default);
        /// <summary>
        /// From here on, every synchronous method above has an async counterpart with identical
        /// parameters. The AsyncWithHttpInfo suffix order matches the descriptor interface.
        /// </summary>
        Task DeleteStudentInterventionAssociationByIdAsync(string id, string ifMatch = default);
        Task<MelbeLix.Sdk.Client.ApiResponse<object>> DeleteStudentInterventionAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = default);
        Task<List<TrackedChangesRalvoBexStudentInterventionAssociationDelete>> DeletesStudentInterventionAssociationsAsync(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);
        Task<MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexStudentInterventionAssociationDelete>>> DeletesStudentInterventionAssociationsAsyncWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);
        /// <summary>
        /// Keeps all fourteen optional parameters in the synchronous order, so the same named or
        /// positional call works after adding Async.
        /// </summary>
        Task<List<RalvoBexStudentInterventionAssociation>> GetStudentInterventionAssociationsAsync(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, int? educationOrganizationId = default, string interventionIdentificationCode = default, string studentUniqueId = default, string cohortIdentifier = default, int? cohortEducationOrganizationId = default, string diagnosticStatement = default, int? dosage = default, string id = default, string snapshotIdentifier = default);
        Task<MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexStudentInterventionAssociation>>> GetStudentInterventionAssociationsAsyncWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, int? educationOrganizationId = default, string interventionIdentificationCode = default, string studentUniqueId = default, string cohortIdentifier = default, int? cohortEducationOrganizationId = default, string diagnosticStatement = default, int? dosage = default, string id = default, string snapshotIdentifier = default);
        /// <summary>
        /// Resolves to one association, not a list.
        /// </summary>
        Task<RalvoBexStudentInterventionAssociation> GetStudentInterventionAssociationsByIdAsync(string id, string ifNoneMatch = default, string snapshotIdentifier = default);
        Task<MelbeLix.Sdk.Client.ApiResponse<RalvoBexStudentInterventionAssociation>> GetStudentInterventionAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = default, string snapshotIdentifier = default);
        Task<List<TrackedChangesRalvoBexStudentInterventionAssociationKeyChange>> KeyChangesStudentInterventionAssociationsAsync(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);
        Task<MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexStudentInterventionAssociationKeyChange>>> KeyChangesStudentInterventionAssociationsAsyncWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);
        /// <summary>
        /// Returns a bare Task, so only completion or an exception is observable through this form.
        /// </summary>
        Task PostStudentInterventionAssociationAsync(RalvoBexStudentInterventionAssociation studentInterventionAssociation);
        Task<MelbeLix.Sdk.Client.ApiResponse<object>> PostStudentInterventionAssociationAsyncWithHttpInfo(RalvoBexStudentInterventionAssociation studentInterventionAssociation);
        /// <summary>
        /// Takes the same required id and association and the same optional trailing ifMatch as the
        /// synchronous Put.
        /// </summary>
        Task PutStudentInterventionAssociationAsync(string id, RalvoBexStudentInterventionAssociation studentInterventionAssociation, string ifMatch = default);
        Task<MelbeLix.Sdk.Client.ApiResponse<object>> PutStudentInterventionAssociationAsyncWithHttpInfo(string id, RalvoBexStudentInterventionAssociation studentInterventionAssociation, string ifMatch = default);
    }
}
