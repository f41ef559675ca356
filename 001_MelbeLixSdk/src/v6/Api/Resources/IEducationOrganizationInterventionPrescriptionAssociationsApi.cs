/*
 * Declares the client operations for records that link an education organization to an
 * intervention prescription. Each operation appears four ways: synchronous bare result,
 * synchronous ApiResponse result, and asynchronous Task versions of both. Collection reads share
 * offset, limit, minChangeVersion, maxChangeVersion and totalCount in front and snapshotIdentifier
 * at the end. Single-record reads, updates and deletes take a string id. Apart from id and the
 * record body, every parameter is nullable or a string defaulting to null, so any subset of
 * filters can be given.
 */
using System;
using System.Collections.Generic;
using MelbeLix.Sdk.Client;
using System.Threading.Tasks;
using MelbeLix.Sdk.v6.Models.Resources;

namespace MelbeLix.Sdk.v6.Api.Resources
{
	/// <summary>
	/// Inheriting IApiAccessor obliges implementers to provide that interface's members alongside
	/// the association operations.
	/// </summary>
	public interface IEducationOrganizationInterventionPrescriptionAssociationsApi : IApiAccessor
	{
		#region Synchronous Operations
		/// <summary>
		/// The string id here is the record's resource id, distinct from the integer organization
		/// ids used as query filters. ifMatch is optional.
		/// </summary>
		void DeleteEducationOrganizationInterventionPrescriptionAssociationById(string id, string ifMatch = null);
		/// <summary>
		/// Returns ApiResponse&lt;Object&gt; because no typed model is declared for a delete
		/// result.
		/// </summary>
		ApiResponse<Object> DeleteEducationOrganizationInterventionPrescriptionAssociationByIdWithHttpInfo(string id, string ifMatch = null);
		/// <summary>
		/// Returns TrackedChanges delete entries. A call with no arguments leaves all six filters
		/// null.
		/// </summary>
		List<TrackedChangesRalvoBexEducationOrganizationInterventionPrescriptionAssociationDelete> DeletesEducationOrganizationInterventionPrescriptionAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
		ApiResponse<List<TrackedChangesRalvoBexEducationOrganizationInterventionPrescriptionAssociationDelete>> DeletesEducationOrganizationInterventionPrescriptionAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
		/// <summary>
		/// Has 12 optional parameters. educationOrganizationId and
		/// interventionPrescriptionEducationOrganizationId are both int? and adjacent, and
		/// beginDate and endDate are both DateTime? and adjacent, so swapping either pair in a
		/// positional call compiles without error. Named arguments prevent this, and any reordering
		/// of this signature changes the meaning of existing positional calls.
		/// </summary>
		List<RalvoBexEducationOrganizationInterventionPrescriptionAssociation> GetEducationOrganizationInterventionPrescriptionAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationId = null, int? interventionPrescriptionEducationOrganizationId = null, string interventionPrescriptionIdentificationCode = null, DateTime? beginDate = null, DateTime? endDate = null, string id = null, string snapshotIdentifier = null);
		/// <summary>
		/// Matches the bare query's parameter list exactly but returns ApiResponse wrapping the
		/// list.
		/// </summary>
		ApiResponse<List<RalvoBexEducationOrganizationInterventionPrescriptionAssociation>> GetEducationOrganizationInterventionPrescriptionAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationId = null, int? interventionPrescriptionEducationOrganizationId = null, string interventionPrescriptionIdentificationCode = null, DateTime? beginDate = null, DateTime? endDate = null, string id = null, string snapshotIdentifier = null);
		/// <summary>
		/// Requires id. ifNoneMatch and snapshotIdentifier default to null. Yields one association
		/// record.
		/// </summary>
		RalvoBexEducationOrganizationInterventionPrescriptionAssociation GetEducationOrganizationInterventionPrescriptionAssociationsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
		ApiResponse<RalvoBexEducationOrganizationInterventionPrescriptionAssociation> GetEducationOrganizationInterventionPrescriptionAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
		/// <summary>
		/// Mirrors the six-parameter shape of the deletes query but returns KeyChange entries, so
		/// both change-tracking reads accept the same arguments.
		/// </summary>
		List<TrackedChangesRalvoBexEducationOrganizationInterventionPrescriptionAssociationKeyChange> KeyChangesEducationOrganizationInterventionPrescriptionAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
		ApiResponse<List<TrackedChangesRalvoBexEducationOrganizationInterventionPrescriptionAssociationKeyChange>> KeyChangesEducationOrganizationInterventionPrescriptionAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
		/// <summary>
		/// Create takes the whole association record and no separate id.
		/// </summary>
		void PostEducationOrganizationInterventionPrescriptionAssociation(RalvoBexEducationOrganizationInterventionPrescriptionAssociation educationOrganizationInterventionPrescriptionAssociation);
		ApiResponse<Object> PostEducationOrganizationInterventionPrescriptionAssociationWithHttpInfo(RalvoBexEducationOrganizationInterventionPrescriptionAssociation educationOrganizationInterventionPrescriptionAssociation);
		/// <summary>
		/// Update takes the id separately from the record body, plus an optional ifMatch.
		/// </summary>
		void PutEducationOrganizationInterventionPrescriptionAssociation(string id, RalvoBexEducationOrganizationInterventionPrescriptionAssociation educationOrganizationInterventionPrescriptionAssociation, string ifMatch = null);
		ApiResponse<Object> PutEducationOrganizationInterventionPrescriptionAssociationWithHttpInfo(string id, RalvoBexEducationOrganizationInterventionPrescriptionAssociation educationOrganizationInterventionPrescriptionAssociation, string ifMatch = null);
		#endregion Synchronous Operations
		#region Asynchronous Operations
		/// <summary>
		/// The asynchronous region repeats each synchronous method one for one with identical
		/// parameter names, order and defaults. Changing a signature in one form requires the same
		/// change in its three siblings to keep them interchangeable.
		/// </summary>
		Task DeleteEducationOrganizationInterventionPrescriptionAssociationByIdAsync(string id, string ifMatch = null);
		Task<ApiResponse<Object>> DeleteEducationOrganizationInterventionPrescriptionAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null);
		Task<List<TrackedChangesRalvoBexEducationOrganizationInterventionPrescriptionAssociationDelete>> DeletesEducationOrganizationInterventionPrescriptionAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
		Task<ApiResponse<List<TrackedChangesRalvoBexEducationOrganizationInterventionPrescriptionAssociationDelete>>> DeletesEducationOrganizationInterventionPrescriptionAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
		/// <summary>
		/// Must keep the same 12-parameter order as the synchronous query, including the two
		/// same-typed id and date pairs.
		/// </summary>
		Task<List<RalvoBexEducationOrganizationInterventionPrescriptionAssociation>> GetEducationOrganizationInterventionPrescriptionAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationId = null, int? interventionPrescriptionEducationOrganizationId = null, string interventionPrescriptionIdentificationCode = null, DateTime? beginDate = null, DateTime? endDate = null, string id = null, string snapshotIdentifier = null);
		Task<ApiResponse<List<RalvoBexEducationOrganizationInterventionPrescriptionAssociation>>> GetEducationOrganizationInterventionPrescriptionAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationId = null, int? interventionPrescriptionEducationOrganizationId = null, string interventionPrescriptionIdentificationCode = null, DateTime? beginDate = null, DateTime? endDate = null, string id = null, string snapshotIdentifier = null);
		/// <summary>
		/// Async form of the single-record read. It returns Task of the record, or
		/// Task&lt;ApiResponse&lt;T&gt;&gt; for the WithHttpInfo variant.
		/// </summary>
		Task<RalvoBexEducationOrganizationInterventionPrescriptionAssociation> GetEducationOrganizationInterventionPrescriptionAssociationsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
		Task<ApiResponse<RalvoBexEducationOrganizationInterventionPrescriptionAssociation>> GetEducationOrganizationInterventionPrescriptionAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
		Task<List<TrackedChangesRalvoBexEducationOrganizationInterventionPrescriptionAssociationKeyChange>> KeyChangesEducationOrganizationInterventionPrescriptionAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
		Task<ApiResponse<List<TrackedChangesRalvoBexEducationOrganizationInterventionPrescriptionAssociationKeyChange>>> KeyChangesEducationOrganizationInterventionPrescriptionAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
		/// <summary>
		/// Returns a plain Task to match the void synchronous create. The update below follows the
		/// same pattern.
		/// </summary>
		Task PostEducationOrganizationInterventionPrescriptionAssociationAsync(RalvoBexEducationOrganizationInterventionPrescriptionAssociation educationOrganizationInterventionPrescriptionAssociation);
		Task<ApiResponse<Object>> PostEducationOrganizationInterventionPrescriptionAssociationAsyncWithHttpInfo(RalvoBexEducationOrganizationInterventionPrescriptionAssociation educationOrganizationInterventionPrescriptionAssociation);
		Task PutEducationOrganizationInterventionPrescriptionAssociationAsync(string id, RalvoBexEducationOrganizationInterventionPrescriptionAssociation educationOrganizationInterventionPrescriptionAssociation, string ifMatch = null);
		Task<ApiResponse<Object>> PutEducationOrganizationInterventionPrescriptionAssociationAsyncWithHttpInfo(string id, RalvoBexEducationOrganizationInterventionPrescriptionAssociation educationOrganizationInterventionPrescriptionAssociation, string ifMatch = null);
		#endregion Asynchronous Operations
	}
}
