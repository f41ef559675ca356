/*
 * Declares the client-side contract for the student intervention association resource, covering
 * DeleteById, a Deletes query, a filtered list Get, GetById, Post and Put. Each operation is
 * declared four times: synchronous and Task-based, and each of those both with a plain result and
 * as a WithHttpInfo form that wraps the result in ApiResponse. The interface holds no state and
 * fixes only signatures, so an implementer must supply all twenty-four members, and a parameter
 * change to one form must be copied to the other three to keep them aligned.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Resources;

namespace MelbeLix.Sdk.v3.Api.Resources
{
    /// <summary>
    /// Extending IApiAccessor means every implementer must also provide that interface's members,
    /// on top of the twenty-four declared here.
    /// </summary>
    public interface IStudentInterventionAssociationsApi : IApiAccessor
    {
        /// <summary>
        /// ifMatch defaults to null, so a caller may pass only the id; this plain form returns
        /// nothing, and the member below gives the same call's result wrapped in
        /// ApiResponse&lt;Object&gt;.
        /// </summary>
        void DeleteStudentInterventionAssociationById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteStudentInterventionAssociationByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Unlike the delete by id above, this takes no id, only offset, limit and a min/max
        /// change-version pair, and it returns a list of the resource model rather than void.
        /// </summary>
        List<RalvoBexStudentInterventionAssociation> DeletesStudentInterventionAssociations(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        ApiResponse<List<RalvoBexStudentInterventionAssociation>> DeletesStudentInterventionAssociationsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Every parameter is nullable and defaults to null, so a call with no arguments compiles,
        /// and named arguments let a caller set one filter, for example studentUniqueId alone. A
        /// nullable int also lets 0 be passed as a real value, distinct from null.
        /// educationOrganizationId and cohortEducationOrganizationId are both int?, so swapping
        /// them in a positional call still compiles.
        /// </summary>
        List<RalvoBexStudentInterventionAssociation> GetStudentInterventionAssociations(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationId = null, string interventionIdentificationCode = null, string studentUniqueId = null, string cohortIdentifier = null, int? cohortEducationOrganizationId = null, string diagnosticStatement = null, int? dosage = null, string id = null);
        ApiResponse<List<RalvoBexStudentInterventionAssociation>> GetStudentInterventionAssociationsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationId = null, string interventionIdentificationCode = null, string studentUniqueId = null, string cohortIdentifier = null, int? cohortEducationOrganizationId = null, string diagnosticStatement = null, int? dosage = null, string id = null);
        /// <summary>
        /// id is required; ifNoneMatch is optional and defaults to null, and the result is a single
        /// model rather than a list.
        /// </summary>
        RalvoBexStudentInterventionAssociation GetStudentInterventionAssociationsById(string id, string ifNoneMatch = null);
        ApiResponse<RalvoBexStudentInterventionAssociation> GetStudentInterventionAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null);
        /// <summary>
        /// Post takes only the model, while Put below takes the id as a separate argument alongside
        /// the model, plus an optional ifMatch.
        /// </summary>
        void PostStudentInterventionAssociation(RalvoBexStudentInterventionAssociation studentInterventionAssociation);
        ApiResponse<Object> PostStudentInterventionAssociationWithHttpInfo(RalvoBexStudentInterventionAssociation studentInterventionAssociation);
        void PutStudentInterventionAssociation(string id, RalvoBexStudentInterventionAssociation studentInterventionAssociation, string ifMatch = null);
        ApiResponse<Object> PutStudentInterventionAssociationWithHttpInfo(string id, RalvoBexStudentInterventionAssociation studentInterventionAssociation, string ifMatch = null);

        /// <summary>
        /// The Task-based members mirror the synchronous ones parameter for parameter, adding the
        /// Async or AsyncWithHttpInfo suffix and wrapping each result in Task or Task&lt;T&gt;.
        /// </summary>
        Task DeleteStudentInterventionAssociationByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteStudentInterventionAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<RalvoBexStudentInterventionAssociation>> DeletesStudentInterventionAssociationsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        Task<ApiResponse<List<RalvoBexStudentInterventionAssociation>>> DeletesStudentInterventionAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        Task<List<RalvoBexStudentInterventionAssociation>> GetStudentInterventionAssociationsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationId = null, string interventionIdentificationCode = null, string studentUniqueId = null, string cohortIdentifier = null, int? cohortEducationOrganizationId = null, string diagnosticStatement = null, int? dosage = null, string id = null);
        Task<ApiResponse<List<RalvoBexStudentInterventionAssociation>>> GetStudentInterventionAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationId = null, string interventionIdentificationCode = null, string studentUniqueId = null, string cohortIdentifier = null, int? cohortEducationOrganizationId = null, string diagnosticStatement = null, int? dosage = null, string id = null);
        Task<RalvoBexStudentInterventionAssociation> GetStudentInterventionAssociationsByIdAsync(string id, string ifNoneMatch = null);
        Task<ApiResponse<RalvoBexStudentInterventionAssociation>> GetStudentInterventionAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
        Task PostStudentInterventionAssociationAsync(RalvoBexStudentInterventionAssociation studentInterventionAssociation);
        Task<ApiResponse<Object>> PostStudentInterventionAssociationAsyncWithHttpInfo(RalvoBexStudentInterventionAssociation studentInterventionAssociation);
        Task PutStudentInterventionAssociationAsync(string id, RalvoBexStudentInterventionAssociation studentInterventionAssociation, string ifMatch = null);
        Task<ApiResponse<Object>> PutStudentInterventionAssociationAsyncWithHttpInfo(string id, RalvoBexStudentInterventionAssociation studentInterventionAssociation, string ifMatch = null);
    }
}
