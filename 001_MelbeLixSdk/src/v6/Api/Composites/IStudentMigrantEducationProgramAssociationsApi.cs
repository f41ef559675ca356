/*
 * Declares the client contract for a second resource, following the same pattern: delete by id, a
 * filtered list read, read by id, create, replace, and change feeds for tracked deletes and key
 * changes. Each of the seven operations is declared four times, as synchronous or Task-based and
 * as a bare result or an ApiResponse wrapper, giving twenty-eight members an implementation must
 * provide. Within an operation the four forms share one parameter list. The list read differs most
 * from its sibling interface, because its filters include many nullable DateTime values alongside
 * ids, descriptors and a nullable flag.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models;
using MelbeLix.Sdk.v6.Models.Composites;
using Polly;
using RestSharp;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// Inherits IApiAccessor, so an implementation must meet that contract as well as every member
    /// below. Keeping the four forms of each operation in step is what lets a caller switch between
    /// them without changing arguments.
    /// </summary>
    public interface IStudentMigrantEducationProgramAssociationsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// id is required and ifMatch is optional with a null default, so
        /// DeleteStudentMigrantEducationProgramAssociationById("x") compiles with ifMatch left
        /// null.
        /// </summary>
        void DeleteStudentMigrantEducationProgramAssociationById(string id, string ifMatch = null);
        /// <summary>
        /// Identical inputs to the void form. The difference is the ApiResponse&lt;Object&gt;
        /// result, which the void form does not expose.
        /// </summary>
        ApiResponse<Object> DeleteStudentMigrantEducationProgramAssociationByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// All six parameters are nullable and default to null. An int passed in the third position
        /// binds to minChangeVersion through the implicit int-to-long? conversion, so naming the
        /// arguments avoids mixing up offset, limit and the version pair.
        /// </summary>
        List<TrackedChangesRalvoBexStudentMigrantEducationProgramAssociationDelete> DeletesStudentMigrantEducationProgramAssociations(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);
        ApiResponse<List<TrackedChangesRalvoBexStudentMigrantEducationProgramAssociationDelete>> DeletesStudentMigrantEducationProgramAssociationsWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);
        /// <summary>
        /// Has twenty-one optional parameters: eight DateTime?, four int?, two long?, two bool? and
        /// five strings, all defaulting to null. Because priorityForServices is bool?, leaving it
        /// out yields null, which is a different value from passing false. Likewise an omitted date
        /// is null rather than DateTime.MinValue.
        /// </summary>
        List<RalvoBexStudentMigrantEducationProgramAssociation> GetStudentMigrantEducationProgramAssociations(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, DateTime? beginDate = default, int? educationOrganizationId = default, int? programEducationOrganizationId = default, string programName = default, string programTypeDescriptor = default, string studentUniqueId = default, string continuationOfServicesReasonDescriptor = default, DateTime? eligibilityExpirationDate = default, DateTime? lastQualifyingMove = default, bool? priorityForServices = default, DateTime? qualifyingArrivalDate = default, DateTime? stateResidencyDate = default, DateTime? usInitialEntry = default, DateTime? usInitialSchoolEntry = default, DateTime? usMostRecentEntry = default, string snapshotIdentifier = default);
        /// <summary>
        /// Repeats the twenty-one parameters of the bare list call in the same order and wraps the
        /// list in ApiResponse. Many neighbouring parameters share a type, so a positional call
        /// that skips one silently shifts later values.
        /// </summary>
        ApiResponse<List<RalvoBexStudentMigrantEducationProgramAssociation>> GetStudentMigrantEducationProgramAssociationsWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, DateTime? beginDate = default, int? educationOrganizationId = default, int? programEducationOrganizationId = default, string programName = default, string programTypeDescriptor = default, string studentUniqueId = default, string continuationOfServicesReasonDescriptor = default, DateTime? eligibilityExpirationDate = default, DateTime? lastQualifyingMove = default, bool? priorityForServices = default, DateTime? qualifyingArrivalDate = default, DateTime? stateResidencyDate = default, DateTime? usInitialEntry = default, DateTime? usInitialSchoolEntry = default, DateTime? usMostRecentEntry = default, string snapshotIdentifier = default);
        /// <summary>
        /// Its optional strings use null rather than default. For string both produce null, so the
        /// defaults match the other members.
        /// </summary>
        RalvoBexStudentMigrantEducationProgramAssociation GetStudentMigrantEducationProgramAssociationsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexStudentMigrantEducationProgramAssociation> GetStudentMigrantEducationProgramAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Shares its six-parameter list with DeletesStudentMigrantEducationProgramAssociations.
        /// Only the tracked-change element type of the returned list differs.
        /// </summary>
        List<TrackedChangesRalvoBexStudentMigrantEducationProgramAssociationKeyChange> KeyChangesStudentMigrantEducationProgramAssociations(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);
        ApiResponse<List<TrackedChangesRalvoBexStudentMigrantEducationProgramAssociationKeyChange>> KeyChangesStudentMigrantEducationProgramAssociationsWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);
        /// <summary>
        /// Takes only the model, with no id and no ifMatch argument, so it differs in shape from
        /// the replace operation.
        /// </summary>
        void PostStudentMigrantEducationProgramAssociation(RalvoBexStudentMigrantEducationProgramAssociation studentMigrantEducationProgramAssociation);
        ApiResponse<Object> PostStudentMigrantEducationProgramAssociationWithHttpInfo(RalvoBexStudentMigrantEducationProgramAssociation studentMigrantEducationProgramAssociation);
        /// <summary>
        /// Requires id and the model, and keeps ifMatch as the final optional argument, matching
        /// the delete-by-id signature.
        /// </summary>
        void PutStudentMigrantEducationProgramAssociation(string id, RalvoBexStudentMigrantEducationProgramAssociation studentMigrantEducationProgramAssociation, string ifMatch = null);
        ApiResponse<Object> PutStudentMigrantEducationProgramAssociationWithHttpInfo(string id, RalvoBexStudentMigrantEducationProgramAssociation studentMigrantEducationProgramAssociation, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// Each Task-returning member keeps the synchronous parameter list unchanged. Void results
        /// become a plain Task, and typed results become Task&lt;T&gt; with the same T.
        /// </summary>
        System.Threading.Tasks.Task DeleteStudentMigrantEducationProgramAssociationByIdAsync(string id, string ifMatch = null);
        /// <summary>
        /// The name places Async before WithHttpInfo, the same order used by every wrapped async
        /// member in this interface.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteStudentMigrantEducationProgramAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentMigrantEducationProgramAssociationDelete>> DeletesStudentMigrantEducationProgramAssociationsAsync(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentMigrantEducationProgramAssociationDelete>>> DeletesStudentMigrantEducationProgramAssociationsAsyncWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);
        /// <summary>
        /// Carries the same twenty-one parameters in the same order as the synchronous list call. A
        /// change to that list must be repeated across all four forms of this operation.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexStudentMigrantEducationProgramAssociation>> GetStudentMigrantEducationProgramAssociationsAsync(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, DateTime? beginDate = default, int? educationOrganizationId = default, int? programEducationOrganizationId = default, string programName = default, string programTypeDescriptor = default, string studentUniqueId = default, string continuationOfServicesReasonDescriptor = default, DateTime? eligibilityExpirationDate = default, DateTime? lastQualifyingMove = default, bool? priorityForServices = default, DateTime? qualifyingArrivalDate = default, DateTime? stateResidencyDate = default, DateTime? usInitialEntry = default, DateTime? usInitialSchoolEntry = default, DateTime? usMostRecentEntry = default, string snapshotIdentifier = default);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStudentMigrantEducationProgramAssociation>>> GetStudentMigrantEducationProgramAssociationsAsyncWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, DateTime? beginDate = default, int? educationOrganizationId = default, int? programEducationOrganizationId = default, string programName = default, string programTypeDescriptor = default, string studentUniqueId = default, string continuationOfServicesReasonDescriptor = default, DateTime? eligibilityExpirationDate = default, DateTime? lastQualifyingMove = default, bool? priorityForServices = default, DateTime? qualifyingArrivalDate = default, DateTime? stateResidencyDate = default, DateTime? usInitialEntry = default, DateTime? usInitialSchoolEntry = default, DateTime? usMostRecentEntry = default, string snapshotIdentifier = default);
        System.Threading.Tasks.Task<RalvoBexStudentMigrantEducationProgramAssociation> GetStudentMigrantEducationProgramAssociationsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexStudentMigrantEducationProgramAssociation>> GetStudentMigrantEducationProgramAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentMigrantEducationProgramAssociationKeyChange>> KeyChangesStudentMigrantEducationProgramAssociationsAsync(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentMigrantEducationProgramAssociationKeyChange>>> KeyChangesStudentMigrantEducationProgramAssociationsAsyncWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);
        /// <summary>
        /// Like its synchronous counterpart, it accepts only the model.
        /// </summary>
        System.Threading.Tasks.Task PostStudentMigrantEducationProgramAssociationAsync(RalvoBexStudentMigrantEducationProgramAssociation studentMigrantEducationProgramAssociation);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostStudentMigrantEducationProgramAssociationAsyncWithHttpInfo(RalvoBexStudentMigrantEducationProgramAssociation studentMigrantEducationProgramAssociation);
        /// <summary>
        /// Keeps id and model required and ifMatch optional, as in the synchronous replace.
        /// </summary>
        System.Threading.Tasks.Task PutStudentMigrantEducationProgramAssociationAsync(string id, RalvoBexStudentMigrantEducationProgramAssociation studentMigrantEducationProgramAssociation, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutStudentMigrantEducationProgramAssociationAsyncWithHttpInfo(string id, RalvoBexStudentMigrantEducationProgramAssociation studentMigrantEducationProgramAssociation, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
