/*
 * Declares the contract for a client of student discipline incident non-offender association
 * records. RalvoBexStudentDisciplineIncidentNonOffenderAssociation serves as the body of Post and
 * Put and as the result of the list and by-id Get operations. The tracked deletes and key changes
 * come back as their own TrackedChanges element types. Each of the seven operations appears in
 * four forms that share one parameter list, and every optional parameter defaults to null. The
 * filter parameters of the list query match those of the student discipline incident association
 * contract.
 */
using System;
using System.Collections.Generic;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Resources;

namespace RalvoBex.MN.Sdk.Apis.Resources
{
    /// <summary>
    /// The operations on studentDisciplineIncidentNonOffenderAssociations, each plain and WithHttpInfo, sync and async.
    /// </summary>
    public interface IStudentDisciplineIncidentNonOffenderAssociationsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Requires id. ifMatch is optional, and a call through this interface always uses the
        /// interface's null default for ifMatch, even if the implementing class declares a
        /// different one.
        /// </summary>
        void DeleteStudentDisciplineIncidentNonOffenderAssociationById (string id, string ifMatch = null);
        /// <summary>
        /// Returns ApiResponse&lt;Object&gt; where the plain form returns nothing, so this is the
        /// synchronous way to get a value back from the delete.
        /// </summary>
        ApiResponse<Object> DeleteStudentDisciplineIncidentNonOffenderAssociationByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// The paging and change-version parameters are nullable. offset and limit are int?,
        /// bounded by int.MaxValue, and the version bounds are long?. A named call such as
        /// DeletesStudentDisciplineIncidentNonOffenderAssociations(minChangeVersion: 10,
        /// maxChangeVersion: 20) leaves offset, limit, totalCount and snapshotIdentifier null.
        /// </summary>
        List<TrackedChangesRalvoBexStudentDisciplineIncidentNonOffenderAssociationDelete> DeletesStudentDisciplineIncidentNonOffenderAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexStudentDisciplineIncidentNonOffenderAssociationDelete>> DeletesStudentDisciplineIncidentNonOffenderAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The filters incidentIdentifier, schoolId, studentUniqueId and id follow the six shared
        /// parameters, and snapshotIdentifier comes last. studentUniqueId and id are adjacent
        /// strings, so a positional call that swaps them still compiles and binds each value to the
        /// wrong filter.
        /// </summary>
        List<RalvoBexStudentDisciplineIncidentNonOffenderAssociation> GetStudentDisciplineIncidentNonOffenderAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string incidentIdentifier = null, int? schoolId = null, string studentUniqueId = null, string id = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexStudentDisciplineIncidentNonOffenderAssociation>> GetStudentDisciplineIncidentNonOffenderAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string incidentIdentifier = null, int? schoolId = null, string studentUniqueId = null, string id = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns a single record. Its optional ifNoneMatch and snapshotIdentifier follow the
        /// required id.
        /// </summary>
        RalvoBexStudentDisciplineIncidentNonOffenderAssociation GetStudentDisciplineIncidentNonOffenderAssociationsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexStudentDisciplineIncidentNonOffenderAssociation> GetStudentDisciplineIncidentNonOffenderAssociationsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Has the same parameters as the Deletes listing and differs only in the KeyChange element
        /// type of the result.
        /// </summary>
        List<TrackedChangesRalvoBexStudentDisciplineIncidentNonOffenderAssociationKeyChange> KeyChangesStudentDisciplineIncidentNonOffenderAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexStudentDisciplineIncidentNonOffenderAssociationKeyChange>> KeyChangesStudentDisciplineIncidentNonOffenderAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The record is the sole parameter and has no default. Post has no id, which sets it apart
        /// from Put.
        /// </summary>
        void PostStudentDisciplineIncidentNonOffenderAssociation (RalvoBexStudentDisciplineIncidentNonOffenderAssociation studentDisciplineIncidentNonOffenderAssociation);
        ApiResponse<Object> PostStudentDisciplineIncidentNonOffenderAssociationWithHttpInfo (RalvoBexStudentDisciplineIncidentNonOffenderAssociation studentDisciplineIncidentNonOffenderAssociation);
        /// <summary>
        /// Takes a required id and a required record, then the optional ifMatch. Changing this
        /// order would break every positional caller and every implementing class.
        /// </summary>
        void PutStudentDisciplineIncidentNonOffenderAssociation (string id, RalvoBexStudentDisciplineIncidentNonOffenderAssociation studentDisciplineIncidentNonOffenderAssociation, string ifMatch = null);
        ApiResponse<Object> PutStudentDisciplineIncidentNonOffenderAssociationWithHttpInfo (string id, RalvoBexStudentDisciplineIncidentNonOffenderAssociation studentDisciplineIncidentNonOffenderAssociation, string ifMatch = null);
        #endregion Synchronous Operations

        #region Asynchronous Operations
        /// <summary>
        /// Each async member matches a sync member one for one. It returns Task for a void sync
        /// form and Task&lt;T&gt; for a form that returns T, with the same parameters and defaults.
        /// </summary>
        System.Threading.Tasks.Task DeleteStudentDisciplineIncidentNonOffenderAssociationByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteStudentDisciplineIncidentNonOffenderAssociationByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentDisciplineIncidentNonOffenderAssociationDelete>> DeletesStudentDisciplineIncidentNonOffenderAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentDisciplineIncidentNonOffenderAssociationDelete>>> DeletesStudentDisciplineIncidentNonOffenderAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Keeps the same ten-parameter list as the sync list query, so the four list-query forms
        /// must change together.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexStudentDisciplineIncidentNonOffenderAssociation>> GetStudentDisciplineIncidentNonOffenderAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string incidentIdentifier = null, int? schoolId = null, string studentUniqueId = null, string id = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStudentDisciplineIncidentNonOffenderAssociation>>> GetStudentDisciplineIncidentNonOffenderAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string incidentIdentifier = null, int? schoolId = null, string studentUniqueId = null, string id = null, string snapshotIdentifier = null);
        /// <summary>
        /// Awaiting this gives the same single record that the sync by-id form returns.
        /// </summary>
        System.Threading.Tasks.Task<RalvoBexStudentDisciplineIncidentNonOffenderAssociation> GetStudentDisciplineIncidentNonOffenderAssociationsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexStudentDisciplineIncidentNonOffenderAssociation>> GetStudentDisciplineIncidentNonOffenderAssociationsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentDisciplineIncidentNonOffenderAssociationKeyChange>> KeyChangesStudentDisciplineIncidentNonOffenderAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentDisciplineIncidentNonOffenderAssociationKeyChange>>> KeyChangesStudentDisciplineIncidentNonOffenderAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Completes with no value. Use the AsyncWithHttpInfo form below to obtain the
        /// ApiResponse&lt;Object&gt;.
        /// </summary>
        System.Threading.Tasks.Task PostStudentDisciplineIncidentNonOffenderAssociationAsync (RalvoBexStudentDisciplineIncidentNonOffenderAssociation studentDisciplineIncidentNonOffenderAssociation);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostStudentDisciplineIncidentNonOffenderAssociationAsyncWithHttpInfo (RalvoBexStudentDisciplineIncidentNonOffenderAssociation studentDisciplineIncidentNonOffenderAssociation);
        /// <summary>
        /// Takes the same id, record and ifMatch order as the sync Put.
        /// </summary>
        System.Threading.Tasks.Task PutStudentDisciplineIncidentNonOffenderAssociationAsync (string id, RalvoBexStudentDisciplineIncidentNonOffenderAssociation studentDisciplineIncidentNonOffenderAssociation, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutStudentDisciplineIncidentNonOffenderAssociationAsyncWithHttpInfo (string id, RalvoBexStudentDisciplineIncidentNonOffenderAssociation studentDisciplineIncidentNonOffenderAssociation, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
