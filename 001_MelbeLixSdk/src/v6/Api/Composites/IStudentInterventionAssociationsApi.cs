/*
 * Declares the SDK contract for student intervention association resources with the same shape as
 * the descriptor API: delete by id, filtered listing, fetch by id, delete and key-change listings,
 * create, and replace. Each operation comes in four forms, plain or wrapped in ApiResponse,
 * synchronous or Task-based, with identical parameters across the four. The main difference is the
 * main listing, which accepts many optional filters on association fields in addition to paging
 * and change-version bounds. Nothing here holds state or fixes an order of calls.
 */
using System;
using System.Collections.Generic;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// An implementation must provide all 28 methods below plus the members required by
    /// IApiAccessor.
    /// </summary>
    public interface IStudentInterventionAssociationsApi : IApiAccessor
    {
        /// <summary>
        /// Both id and the optional ifMatch are strings; the void return leaves the ApiResponse
        /// form on the next line as the way to receive the response wrapper.
        /// </summary>
        void DeleteStudentInterventionAssociationById (string id, string ifMatch = null);
        ApiResponse<Object> DeleteStudentInterventionAssociationByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Paging and change-version arguments match the other listings in this SDK: all nullable,
        /// all defaulting to null, and snapshotIdentifier last in sixth place.
        /// </summary>
        List<TrackedChangesRalvoBexStudentInterventionAssociationDelete> DeletesStudentInterventionAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexStudentInterventionAssociationDelete>> DeletesStudentInterventionAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Fourteen optional arguments follow one fixed order; interventionIdentificationCode,
        /// studentUniqueId and cohortIdentifier are adjacent strings, so a positional call that
        /// swaps them still compiles, and named arguments avoid that. The string id here is an
        /// optional filter among the others, separate from the required id taken by the ById
        /// methods.
        /// </summary>
        List<RalvoBexStudentInterventionAssociation> GetStudentInterventionAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationId = null, string interventionIdentificationCode = null, string studentUniqueId = null, string cohortIdentifier = null, int? cohortEducationOrganizationId = null, string diagnosticStatement = null, int? dosage = null, string id = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexStudentInterventionAssociation>> GetStudentInterventionAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationId = null, string interventionIdentificationCode = null, string studentUniqueId = null, string cohortIdentifier = null, int? cohortEducationOrganizationId = null, string diagnosticStatement = null, int? dosage = null, string id = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes ifNoneMatch, not ifMatch, and the id comes first and is required, unlike the
        /// optional id filter in the listing above.
        /// </summary>
        RalvoBexStudentInterventionAssociation GetStudentInterventionAssociationsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexStudentInterventionAssociation> GetStudentInterventionAssociationsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Shares the parameter list of the delete listing, so code that pages through one can page
        /// through the other with the same arguments; only the returned element type differs.
        /// </summary>
        List<TrackedChangesRalvoBexStudentInterventionAssociationKeyChange> KeyChangesStudentInterventionAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexStudentInterventionAssociationKeyChange>> KeyChangesStudentInterventionAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Post receives the association model alone; put on the next pair adds the id in front and
        /// an optional ifMatch after the model.
        /// </summary>
        void PostStudentInterventionAssociation (RalvoBexStudentInterventionAssociation studentInterventionAssociation);
        ApiResponse<Object> PostStudentInterventionAssociationWithHttpInfo (RalvoBexStudentInterventionAssociation studentInterventionAssociation);
        void PutStudentInterventionAssociation (string id, RalvoBexStudentInterventionAssociation studentInterventionAssociation, string ifMatch = null);
        ApiResponse<Object> PutStudentInterventionAssociationWithHttpInfo (string id, RalvoBexStudentInterventionAssociation studentInterventionAssociation, string ifMatch = null);
        /// <summary>
        /// The Task-based members from here to the end repeat the synchronous set one for one, with
        /// the same parameters and defaults, returning Task where the synchronous form is void.
        /// </summary>
        System.Threading.Tasks.Task DeleteStudentInterventionAssociationByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteStudentInterventionAssociationByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentInterventionAssociationDelete>> DeletesStudentInterventionAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentInterventionAssociationDelete>>> DeletesStudentInterventionAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Same fourteen-argument order as the synchronous listing, so the positional-argument
        /// caution applies equally to this Task-based form and to its wrapper on the next line.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexStudentInterventionAssociation>> GetStudentInterventionAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationId = null, string interventionIdentificationCode = null, string studentUniqueId = null, string cohortIdentifier = null, int? cohortEducationOrganizationId = null, string diagnosticStatement = null, int? dosage = null, string id = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStudentInterventionAssociation>>> GetStudentInterventionAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationId = null, string interventionIdentificationCode = null, string studentUniqueId = null, string cohortIdentifier = null, int? cohortEducationOrganizationId = null, string diagnosticStatement = null, int? dosage = null, string id = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexStudentInterventionAssociation> GetStudentInterventionAssociationsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexStudentInterventionAssociation>> GetStudentInterventionAssociationsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentInterventionAssociationKeyChange>> KeyChangesStudentInterventionAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentInterventionAssociationKeyChange>>> KeyChangesStudentInterventionAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostStudentInterventionAssociationAsync (RalvoBexStudentInterventionAssociation studentInterventionAssociation);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostStudentInterventionAssociationAsyncWithHttpInfo (RalvoBexStudentInterventionAssociation studentInterventionAssociation);
        /// <summary>
        /// Like every wrapper form in this set, the Task-based put keeps the
        /// ApiResponse&lt;Object&gt; result type of its synchronous counterpart.
        /// </summary>
        System.Threading.Tasks.Task PutStudentInterventionAssociationAsync (string id, RalvoBexStudentInterventionAssociation studentInterventionAssociation, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutStudentInterventionAssociationAsyncWithHttpInfo (string id, RalvoBexStudentInterventionAssociation studentInterventionAssociation, string ifMatch = null);
    }
}
