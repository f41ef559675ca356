/*
 * Declares every call a client can make on intervention-prescription association records: delete
 * one by id, a Deletes call over a change-version window, a filtered and paged list, fetch one by
 * id, create, and replace by id. Each operation appears four times. There is a synchronous form
 * and a Task-returning form, and each of those has a plain variant and a WithHttpInfo variant. The
 * WithHttpInfo variant returns ApiResponse typed with the plain variant's result, or with object
 * where the plain variant returns nothing. Every list parameter is nullable and defaults to null,
 * so a caller supplies only the values it needs.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Resources;

namespace MelbeLix.Sdk.v3.Api.Resources
{
    /// <summary>
    /// Extends IApiAccessor, so any implementation can also be handed to code that expects an
    /// IApiAccessor.
    /// </summary>
    public interface IEducationOrganizationInterventionPrescriptionAssociationsApi : IApiAccessor
    {
        /// <summary>
        /// id has no default and must be supplied. ifMatch is optional. Only the delete and Put
        /// operations accept ifMatch, while the fetch-by-id operation accepts ifNoneMatch instead.
        /// </summary>
        void DeleteEducationOrganizationInterventionPrescriptionAssociationById(string id, string ifMatch = null);

        /// <summary>
        /// Takes the same inputs as the void delete. The type argument is object because the plain
        /// form has no result type to carry.
        /// </summary>
        ApiResponse<object> DeleteEducationOrganizationInterventionPrescriptionAssociationByIdWithHttpInfo(string id, string ifMatch = null);

        /// <summary>
        /// Accepts only offset, limit and the minimum and maximum change version, none of the field
        /// filters of the list call below. It returns a list of the same model type.
        /// </summary>
        List<RalvoBexEducationOrganizationInterventionPrescriptionAssociation> DeletesEducationOrganizationInterventionPrescriptionAssociations(int? offset = default, int? limit = default, int? minChangeVersion = default, int? maxChangeVersion = default);

        ApiResponse<List<RalvoBexEducationOrganizationInterventionPrescriptionAssociation>> DeletesEducationOrganizationInterventionPrescriptionAssociationsWithHttpInfo(int? offset = default, int? limit = default, int? minChangeVersion = default, int? maxChangeVersion = default);

        /// <summary>
        /// Takes eleven optional parameters: paging (offset, limit), the change-version window, the
        /// totalCount flag, and six filters. Two of the filters, educationOrganizationId and
        /// interventionPrescriptionEducationOrganizationId, are adjacent int? values. Passing them
        /// by position can swap them without a compile error, so callers should name them, for
        /// example educationOrganizationId: 255901.
        /// </summary>
        List<RalvoBexEducationOrganizationInterventionPrescriptionAssociation> GetEducationOrganizationInterventionPrescriptionAssociations(int? offset = default, int? limit = default, int? minChangeVersion = default, int? maxChangeVersion = default, bool? totalCount = default, int? educationOrganizationId = default, int? interventionPrescriptionEducationOrganizationId = default, string interventionPrescriptionIdentificationCode = default, System.DateTime? beginDate = default, System.DateTime? endDate = default, string id = default);

        /// <summary>
        /// Same parameter list and order as the plain list call, so named arguments carry over
        /// unchanged.
        /// </summary>
        ApiResponse<List<RalvoBexEducationOrganizationInterventionPrescriptionAssociation>> GetEducationOrganizationInterventionPrescriptionAssociationsWithHttpInfo(int? offset = default, int? limit = default, int? minChangeVersion = default, int? maxChangeVersion = default, bool? totalCount = default, int? educationOrganizationId = default, int? interventionPrescriptionEducationOrganizationId = default, string interventionPrescriptionIdentificationCode = default, System.DateTime? beginDate = default, System.DateTime? endDate = default, string id = default);

        /// <summary>
        /// Returns one model rather than a list. ifNoneMatch is optional and defaults to null.
        /// </summary>
        RalvoBexEducationOrganizationInterventionPrescriptionAssociation GetEducationOrganizationInterventionPrescriptionAssociationsById(string id, string ifNoneMatch = null);

        ApiResponse<RalvoBexEducationOrganizationInterventionPrescriptionAssociation> GetEducationOrganizationInterventionPrescriptionAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null);

        /// <summary>
        /// Takes only the model, with no separate id, unlike Put, which receives the id apart from
        /// the body. Nothing is returned.
        /// </summary>
        void PostEducationOrganizationInterventionPrescriptionAssociation(RalvoBexEducationOrganizationInterventionPrescriptionAssociation educationOrganizationInterventionPrescriptionAssociation);

        ApiResponse<object> PostEducationOrganizationInterventionPrescriptionAssociationWithHttpInfo(RalvoBexEducationOrganizationInterventionPrescriptionAssociation educationOrganizationInterventionPrescriptionAssociation);

        /// <summary>
        /// id and the body are both required. ifMatch comes last and is optional, in the same
        /// position as in the delete call.
        /// </summary>
        void PutEducationOrganizationInterventionPrescriptionAssociation(string id, RalvoBexEducationOrganizationInterventionPrescriptionAssociation educationOrganizationInterventionPrescriptionAssociation, string ifMatch = null);

        ApiResponse<object> PutEducationOrganizationInterventionPrescriptionAssociationWithHttpInfo(string id, RalvoBexEducationOrganizationInterventionPrescriptionAssociation educationOrganizationInterventionPrescriptionAssociation, string ifMatch = null);

        /// <summary>
        /// From here the Task-returning members repeat the synchronous set one for one, with
        /// identical parameter lists. None of them takes a cancellation token.
        /// </summary>
        Task DeleteEducationOrganizationInterventionPrescriptionAssociationByIdAsync(string id, string ifMatch = null);

        Task<ApiResponse<object>> DeleteEducationOrganizationInterventionPrescriptionAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null);

        Task<List<RalvoBexEducationOrganizationInterventionPrescriptionAssociation>> DeletesEducationOrganizationInterventionPrescriptionAssociationsAsync(int? offset = default, int? limit = default, int? minChangeVersion = default, int? maxChangeVersion = default);

        Task<ApiResponse<List<RalvoBexEducationOrganizationInterventionPrescriptionAssociation>>> DeletesEducationOrganizationInterventionPrescriptionAssociationsAsyncWithHttpInfo(int? offset = default, int? limit = default, int? minChangeVersion = default, int? maxChangeVersion = default);

        /// <summary>
        /// The same eleven optional parameters in the same order as the synchronous list call, so a
        /// synchronous call site can switch to awaiting this one without reordering arguments.
        /// </summary>
        Task<List<RalvoBexEducationOrganizationInterventionPrescriptionAssociation>> GetEducationOrganizationInterventionPrescriptionAssociationsAsync(int? offset = default, int? limit = default, int? minChangeVersion = default, int? maxChangeVersion = default, bool? totalCount = default, int? educationOrganizationId = default, int? interventionPrescriptionEducationOrganizationId = default, string interventionPrescriptionIdentificationCode = default, System.DateTime? beginDate = default, System.DateTime? endDate = default, string id = default);

        Task<ApiResponse<List<RalvoBexEducationOrganizationInterventionPrescriptionAssociation>>> GetEducationOrganizationInterventionPrescriptionAssociationsAsyncWithHttpInfo(int? offset = default, int? limit = default, int? minChangeVersion = default, int? maxChangeVersion = default, bool? totalCount = default, int? educationOrganizationId = default, int? interventionPrescriptionEducationOrganizationId = default, string interventionPrescriptionIdentificationCode = default, System.DateTime? beginDate = default, System.DateTime? endDate = default, string id = default);

        Task<RalvoBexEducationOrganizationInterventionPrescriptionAssociation> GetEducationOrganizationInterventionPrescriptionAssociationsByIdAsync(string id, string ifNoneMatch = null);

        Task<ApiResponse<RalvoBexEducationOrganizationInterventionPrescriptionAssociation>> GetEducationOrganizationInterventionPrescriptionAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);

        Task PostEducationOrganizationInterventionPrescriptionAssociationAsync(RalvoBexEducationOrganizationInterventionPrescriptionAssociation educationOrganizationInterventionPrescriptionAssociation);

        Task<ApiResponse<object>> PostEducationOrganizationInterventionPrescriptionAssociationAsyncWithHttpInfo(RalvoBexEducationOrganizationInterventionPrescriptionAssociation educationOrganizationInterventionPrescriptionAssociation);

        Task PutEducationOrganizationInterventionPrescriptionAssociationAsync(string id, RalvoBexEducationOrganizationInterventionPrescriptionAssociation educationOrganizationInterventionPrescriptionAssociation, string ifMatch = null);

        /// <summary>
        /// Like every WithHttpInfo member, this one differs from its plain twin only in its return
        /// type.
        /// </summary>
        Task<ApiResponse<object>> PutEducationOrganizationInterventionPrescriptionAssociationAsyncWithHttpInfo(string id, RalvoBexEducationOrganizationInterventionPrescriptionAssociation educationOrganizationInterventionPrescriptionAssociation, string ifMatch = null);
    }
}
