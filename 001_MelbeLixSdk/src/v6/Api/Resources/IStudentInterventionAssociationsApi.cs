/*
 * Declares the client contract for a second resource collection, using the same seven operations
 * and the same four-way split into synchronous or Task-returning and plain or ApiResponse-wrapped
 * forms. Callers depend only on these signatures, while an implementing class carries out each
 * call. All optional parameters default to null, so a call such as
 * GetStudentInterventionAssociations(limit: 10) leaves the other thirteen as null. Nothing here
 * holds state or requires calls in a particular order.
 */
using MelbeLix.Sdk.v6.Models.Resources;
using System;
using System.Collections.Generic;
using MelbeLix.Sdk.Client;

namespace MelbeLix.Sdk.v6.Api.Resources
{
    /// <summary>
    /// An implementing class must provide all 28 members listed here as well as those inherited
    /// from IApiAccessor. Adding, removing or reordering parameters changes the contract for every
    /// implementation and every positional caller at once.
    /// </summary>
    public interface IStudentInterventionAssociationsApi : IApiAccessor
    {
        /// <summary>
        /// Returns nothing. To inspect the response, call the WithHttpInfo form, which returns
        /// ApiResponse&lt;Object&gt;.
        /// </summary>
        void DeleteStudentInterventionAssociationById(string id, string ifMatch = null);

        ApiResponse<Object> DeleteStudentInterventionAssociationByIdWithHttpInfo(string id, string ifMatch = null);

        /// <summary>
        /// Takes the same six optional parameters, in the same order, as
        /// KeyChangesStudentInterventionAssociations. A null minChangeVersion or maxChangeVersion
        /// is distinct from 0 because both are nullable long.
        /// </summary>
        List<TrackedChangesRalvoBexStudentInterventionAssociationDelete> DeletesStudentInterventionAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        ApiResponse<List<TrackedChangesRalvoBexStudentInterventionAssociationDelete>> DeletesStudentInterventionAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Takes fourteen optional parameters; here id is just one more nullable filter, unlike the
        /// required id of the ById query. dosage is a nullable int, so passing 0 differs from
        /// omitting it. Callers that pass arguments by position rely on this exact order.
        /// </summary>
        List<RalvoBexStudentInterventionAssociation> GetStudentInterventionAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationId = null, string interventionIdentificationCode = null, string studentUniqueId = null, string cohortIdentifier = null, int? cohortEducationOrganizationId = null, string diagnosticStatement = null, int? dosage = null, string id = null, string snapshotIdentifier = null);

        ApiResponse<List<RalvoBexStudentInterventionAssociation>> GetStudentInterventionAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationId = null, string interventionIdentificationCode = null, string studentUniqueId = null, string cohortIdentifier = null, int? cohortEducationOrganizationId = null, string diagnosticStatement = null, int? dosage = null, string id = null, string snapshotIdentifier = null);

        /// <summary>
        /// id must be supplied; ifNoneMatch and snapshotIdentifier are optional and default to
        /// null.
        /// </summary>
        RalvoBexStudentInterventionAssociation GetStudentInterventionAssociationsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        ApiResponse<RalvoBexStudentInterventionAssociation> GetStudentInterventionAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Its parameter list mirrors the Deletes query above, and only the returned element type
        /// differs.
        /// </summary>
        List<TrackedChangesRalvoBexStudentInterventionAssociationKeyChange> KeyChangesStudentInterventionAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        ApiResponse<List<TrackedChangesRalvoBexStudentInterventionAssociationKeyChange>> KeyChangesStudentInterventionAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Takes only the body; there is no id parameter and no ifMatch.
        /// </summary>
        void PostStudentInterventionAssociation(RalvoBexStudentInterventionAssociation studentInterventionAssociation);

        ApiResponse<Object> PostStudentInterventionAssociationWithHttpInfo(RalvoBexStudentInterventionAssociation studentInterventionAssociation);

        /// <summary>
        /// Requires both id and the body, with ifMatch as the final, optional argument.
        /// </summary>
        void PutStudentInterventionAssociation(string id, RalvoBexStudentInterventionAssociation studentInterventionAssociation, string ifMatch = null);

        ApiResponse<Object> PutStudentInterventionAssociationWithHttpInfo(string id, RalvoBexStudentInterventionAssociation studentInterventionAssociation, string ifMatch = null);

        /// <summary>
        /// The Task-returning forms start here and repeat the synchronous signatures one for one,
        /// so any signature change must be made in all four forms of that operation.
        /// </summary>
        System.Threading.Tasks.Task DeleteStudentInterventionAssociationByIdAsync(string id, string ifMatch = null);

        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteStudentInterventionAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null);

        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentInterventionAssociationDelete>> DeletesStudentInterventionAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentInterventionAssociationDelete>>> DeletesStudentInterventionAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Uses the same fourteen parameters as the synchronous list query, with id again an
        /// optional filter rather than a key.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexStudentInterventionAssociation>> GetStudentInterventionAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationId = null, string interventionIdentificationCode = null, string studentUniqueId = null, string cohortIdentifier = null, int? cohortEducationOrganizationId = null, string diagnosticStatement = null, int? dosage = null, string id = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStudentInterventionAssociation>>> GetStudentInterventionAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationId = null, string interventionIdentificationCode = null, string studentUniqueId = null, string cohortIdentifier = null, int? cohortEducationOrganizationId = null, string diagnosticStatement = null, int? dosage = null, string id = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<RalvoBexStudentInterventionAssociation> GetStudentInterventionAssociationsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<RalvoBexStudentInterventionAssociation>> GetStudentInterventionAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentInterventionAssociationKeyChange>> KeyChangesStudentInterventionAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentInterventionAssociationKeyChange>>> KeyChangesStudentInterventionAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Completes with no result; the WithHttpInfo form below yields the ApiResponse instead.
        /// </summary>
        System.Threading.Tasks.Task PostStudentInterventionAssociationAsync(RalvoBexStudentInterventionAssociation studentInterventionAssociation);

        System.Threading.Tasks.Task<ApiResponse<Object>> PostStudentInterventionAssociationAsyncWithHttpInfo(RalvoBexStudentInterventionAssociation studentInterventionAssociation);

        System.Threading.Tasks.Task PutStudentInterventionAssociationAsync(string id, RalvoBexStudentInterventionAssociation studentInterventionAssociation, string ifMatch = null);

        /// <summary>
        /// Its parameters match the synchronous Put form exactly.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutStudentInterventionAssociationAsyncWithHttpInfo(string id, RalvoBexStudentInterventionAssociation studentInterventionAssociation, string ifMatch = null);
    }
}
