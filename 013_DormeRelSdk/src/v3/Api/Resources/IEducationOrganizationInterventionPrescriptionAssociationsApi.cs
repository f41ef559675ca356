/*
 * Declares every call a client offers for education organization intervention prescription
 * association records: delete by id, a feed of deleted records, a filtered list, fetch by id,
 * create and replace. Each operation comes in four shapes. There is a blocking call that returns
 * only the payload, and a blocking WithHttpInfo call that returns the same payload inside
 * ApiResponse. Each of those also has a Task-returning async twin. When one shape's parameters
 * change, the other three need the same change so callers can switch shapes without rewriting
 * arguments.
 */
using System;
using System.Collections.Generic;
using DormeRel.Sdk.Client;

using DormeRel.Sdk.v3.Models.Resources;
namespace DormeRel.Sdk.v3.Api.Resources {
    /// <summary>
    /// Because this interface inherits IApiAccessor, an implementing class must satisfy that
    /// contract as well. Adding a member here breaks every existing implementation until the member
    /// is added there too.
    /// </summary>
    public interface IEducationOrganizationInterventionPrescriptionAssociationsApi : IApiAccessor {
        /// <summary>
        /// Returns nothing, so a caller learns of success only because the call returns. Use the
        /// WithHttpInfo form when the response itself is needed.
        /// </summary>
        void DeleteEducationOrganizationInterventionPrescriptionAssociationById(string id, string ifMatch = null);
        /// <summary>
        /// Takes the same arguments as the plain delete. The result is ApiResponse&lt;Object&gt;
        /// because the plain form has no payload type to carry.
        /// </summary>
        ApiResponse<Object> DeleteEducationOrganizationInterventionPrescriptionAssociationByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// All five arguments are nullable and default to null, so a caller can leave any of them
        /// unset rather than passing 0. Positional calls are fragile here: with (0, 50), offset is
        /// 0 and limit is 50, but a single 50 sets only offset. Offset and limit share int?, and
        /// the two change-version bounds share long?, so swapping either pair still compiles.
        /// </summary>
        List<DeletedResource> DeletesEducationOrganizationInterventionPrescriptionAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<List<DeletedResource>> DeletesEducationOrganizationInterventionPrescriptionAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// BeginDate and endDate share DateTime?, and the two organization id filters share int?.
        /// Reordering them would therefore silently change what existing positional callers mean;
        /// named arguments avoid this. TotalCount is bool?, so null stays distinct from false.
        /// </summary>
        List<RalvoBexEducationOrganizationInterventionPrescriptionAssociation> GetEducationOrganizationInterventionPrescriptionAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationId = null, int? interventionPrescriptionEducationOrganizationId = null, string interventionPrescriptionIdentificationCode = null, DateTime? beginDate = null, DateTime? endDate = null, string id = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexEducationOrganizationInterventionPrescriptionAssociation>> GetEducationOrganizationInterventionPrescriptionAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationId = null, int? interventionPrescriptionEducationOrganizationId = null, string interventionPrescriptionIdentificationCode = null, DateTime? beginDate = null, DateTime? endDate = null, string id = null, string snapshotIdentifier = null);
        /// <summary>
        /// Unlike the list, this lookup requires an id. IfNoneMatch appears only on this read and
        /// its variants, while delete and replace take ifMatch instead.
        /// </summary>
        RalvoBexEducationOrganizationInterventionPrescriptionAssociation GetEducationOrganizationInterventionPrescriptionAssociationsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexEducationOrganizationInterventionPrescriptionAssociation> GetEducationOrganizationInterventionPrescriptionAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create takes only the model, with no id and no ifMatch.
        /// </summary>
        void PostEducationOrganizationInterventionPrescriptionAssociation(RalvoBexEducationOrganizationInterventionPrescriptionAssociation educationOrganizationInterventionPrescriptionAssociation);
        ApiResponse<Object> PostEducationOrganizationInterventionPrescriptionAssociationWithHttpInfo(RalvoBexEducationOrganizationInterventionPrescriptionAssociation educationOrganizationInterventionPrescriptionAssociation);
        /// <summary>
        /// Replace is the only operation that takes both an id and a model; ifMatch comes last and
        /// is optional.
        /// </summary>
        void PutEducationOrganizationInterventionPrescriptionAssociation(string id, RalvoBexEducationOrganizationInterventionPrescriptionAssociation educationOrganizationInterventionPrescriptionAssociation, string ifMatch = null);
        ApiResponse<Object> PutEducationOrganizationInterventionPrescriptionAssociationWithHttpInfo(string id, RalvoBexEducationOrganizationInterventionPrescriptionAssociation educationOrganizationInterventionPrescriptionAssociation, string ifMatch = null);
        /// <summary>
        /// From here on, the async forms repeat each blocking signature one for one. They differ
        /// only in returning Task, or Task&lt;T&gt; around the blocking form's result type.
        /// </summary>
        System.Threading.Tasks.Task DeleteEducationOrganizationInterventionPrescriptionAssociationByIdAsync(string id, string ifMatch = null);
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
