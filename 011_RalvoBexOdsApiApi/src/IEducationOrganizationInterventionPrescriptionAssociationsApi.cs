/*
 * Declares the operations a client for education organization intervention prescription
 * association resources must offer, on top of whatever IApiAccessor requires. Its 24 members cover
 * six operations: delete by id, list deletions, list with filters, get by id, create and replace.
 * Each operation comes in four forms, synchronous or Task-returning, and plain or WithHttpInfo.
 * The plain form returns the payload type alone, or nothing. The WithHttpInfo form returns that
 * same payload wrapped in ApiResponse<T>, with Object standing in where the plain form is void.
 */
using System;
using System.Collections.Generic;
using RalvoBex.OdsApi.Client;
using RalvoBex.OdsApi.Model;

namespace RalvoBex.OdsApi.Api
{
    /// <summary>
    /// Because this extends IApiAccessor, any implementation, including a test double, must also
    /// supply that interface's members.
    /// </summary>
    public interface IEducationOrganizationInterventionPrescriptionAssociationsApi : IApiAccessor
    {
        /// <summary>
        /// Returns void, so a caller sees only a normal return or an exception from a delete;
        /// ifMatch is optional and stays null when omitted.
        /// </summary>
        void DeleteEducationOrganizationInterventionPrescriptionAssociationById(string id, string ifMatch = null);
        /// <summary>
        /// Takes the same arguments as the plain delete; the wrapper's type argument is Object,
        /// mirroring the void plain form, so callers should not expect a typed payload in it.
        /// </summary>
        ApiResponse<Object> DeleteEducationOrganizationInterventionPrescriptionAssociationByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Takes no filter on association fields, only paging (offset, limit), a change-version
        /// window as long? bounds and a snapshotIdentifier, and each entry comes back as a
        /// DeletedResource rather than as the association model.
        /// </summary>
        List<DeletedResource> DeletesEducationOrganizationInterventionPrescriptionAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<List<DeletedResource>> DeletesEducationOrganizationInterventionPrescriptionAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Every parameter is nullable and defaults to null. Because educationOrganizationId is
        /// sixth, after offset, limit, minChangeVersion, maxChangeVersion and totalCount, a
        /// positional call must pass five nulls before it. Setting one filter is therefore done by
        /// name, e.g. educationOrganizationId: 7, leaving the rest null.
        /// </summary>
        List<RalvoBexEducationOrganizationInterventionPrescriptionAssociation> GetEducationOrganizationInterventionPrescriptionAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationId = null, int? interventionPrescriptionEducationOrganizationId = null, string interventionPrescriptionIdentificationCode = null, DateTime? beginDate = null, DateTime? endDate = null, string id = null, string snapshotIdentifier = null);
        /// <summary>
        /// The id filter here is a string, the same type as the key that the ById and delete
        /// members take, while the organization filters are int?.
        /// </summary>
        ApiResponse<List<RalvoBexEducationOrganizationInterventionPrescriptionAssociation>> GetEducationOrganizationInterventionPrescriptionAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationId = null, int? interventionPrescriptionEducationOrganizationId = null, string interventionPrescriptionIdentificationCode = null, DateTime? beginDate = null, DateTime? endDate = null, string id = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns a single model rather than a list, and it is the only read that accepts
        /// ifNoneMatch; snapshotIdentifier is optional as in the list calls.
        /// </summary>
        RalvoBexEducationOrganizationInterventionPrescriptionAssociation GetEducationOrganizationInterventionPrescriptionAssociationsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexEducationOrganizationInterventionPrescriptionAssociation> GetEducationOrganizationInterventionPrescriptionAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create takes only the model, with no separate id, and returns void, so a caller that
        /// needs the stored record's identity must obtain it another way, such as a later list
        /// query.
        /// </summary>
        void PostEducationOrganizationInterventionPrescriptionAssociation(RalvoBexEducationOrganizationInterventionPrescriptionAssociation educationOrganizationInterventionPrescriptionAssociation);
        ApiResponse<Object> PostEducationOrganizationInterventionPrescriptionAssociationWithHttpInfo(RalvoBexEducationOrganizationInterventionPrescriptionAssociation educationOrganizationInterventionPrescriptionAssociation);
        /// <summary>
        /// Replace needs both the string id and the full model, plus an optional ifMatch; the id
        /// travels as its own argument instead of being read from the model by this signature.
        /// </summary>
        void PutEducationOrganizationInterventionPrescriptionAssociation(string id, RalvoBexEducationOrganizationInterventionPrescriptionAssociation educationOrganizationInterventionPrescriptionAssociation, string ifMatch = null);
        ApiResponse<Object> PutEducationOrganizationInterventionPrescriptionAssociationWithHttpInfo(string id, RalvoBexEducationOrganizationInterventionPrescriptionAssociation educationOrganizationInterventionPrescriptionAssociation, string ifMatch = null);
        /// <summary>
        /// The twelve synchronous members are repeated from here as Task-returning versions with
        /// identical parameter lists and defaults; none takes a CancellationToken, so an awaited
        /// call cannot be cancelled through these signatures.
        /// </summary>
        System.Threading.Tasks.Task DeleteEducationOrganizationInterventionPrescriptionAssociationByIdAsync(string id, string ifMatch = null);
        /// <summary>
        /// When both suffixes apply, the name order is AsyncWithHttpInfo, and every member of this
        /// interface that combines them follows that order.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteEducationOrganizationInterventionPrescriptionAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<DeletedResource>> DeletesEducationOrganizationInterventionPrescriptionAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<DeletedResource>>> DeletesEducationOrganizationInterventionPrescriptionAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<RalvoBexEducationOrganizationInterventionPrescriptionAssociation>> GetEducationOrganizationInterventionPrescriptionAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationId = null, int? interventionPrescriptionEducationOrganizationId = null, string interventionPrescriptionIdentificationCode = null, DateTime? beginDate = null, DateTime? endDate = null, string id = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexEducationOrganizationInterventionPrescriptionAssociation>>> GetEducationOrganizationInterventionPrescriptionAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationId = null, int? interventionPrescriptionEducationOrganizationId = null, string interventionPrescriptionIdentificationCode = null, DateTime? beginDate = null, DateTime? endDate = null, string id = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexEducationOrganizationInterventionPrescriptionAssociation> GetEducationOrganizationInterventionPrescriptionAssociationsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexEducationOrganizationInterventionPrescriptionAssociation>> GetEducationOrganizationInterventionPrescriptionAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostEducationOrganizationInterventionPrescriptionAssociationAsync(RalvoBexEducationOrganizationInterventionPrescriptionAssociation educationOrganizationInterventionPrescriptionAssociation);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostEducationOrganizationInterventionPrescriptionAssociationAsyncWithHttpInfo(RalvoBexEducationOrganizationInterventionPrescriptionAssociation educationOrganizationInterventionPrescriptionAssociation);
        System.Threading.Tasks.Task PutEducationOrganizationInterventionPrescriptionAssociationAsync(string id, RalvoBexEducationOrganizationInterventionPrescriptionAssociation educationOrganizationInterventionPrescriptionAssociation, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutEducationOrganizationInterventionPrescriptionAssociationAsyncWithHttpInfo(string id, RalvoBexEducationOrganizationInterventionPrescriptionAssociation educationOrganizationInterventionPrescriptionAssociation, string ifMatch = null);
    }
}
