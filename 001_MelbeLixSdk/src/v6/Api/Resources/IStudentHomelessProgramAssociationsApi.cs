/*
 * Declares the client-side contract for one resource collection as seven operations, each offered
 * in four forms: synchronous or Task-returning, and plain or WithHttpInfo, where the WithHttpInfo
 * form wraps its result in ApiResponse. Callers program against this interface and an implementing
 * class performs the calls, so the signatures here fix only parameter order, types and defaults.
 * Every optional parameter defaults to null, which lets a caller pass just the paging values or
 * filters it needs. No shared state or required call order is declared.
 */
using MelbeLix.Sdk.v6.Models.Resources;
using System;
using System.Collections.Generic;
using MelbeLix.Sdk.Client;

namespace MelbeLix.Sdk.v6.Api.Resources
{
    /// <summary>
    /// An implementing class must supply all 28 members here plus those inherited from
    /// IApiAccessor, so adding a member breaks every implementation until it is written.
    /// Optional-parameter defaults are compiled into each caller, so changing one here only reaches
    /// callers once they are rebuilt.
    /// </summary>
    public interface IStudentHomelessProgramAssociationsApi : IApiAccessor
    {
        /// <summary>
        /// Returns nothing; a caller that needs the response details uses the WithHttpInfo form
        /// below. When ifMatch is omitted it arrives as null.
        /// </summary>
        void DeleteStudentHomelessProgramAssociationById(string id, string ifMatch = null);

        /// <summary>
        /// Takes the same inputs as the void form, but its payload is typed Object, so a caller
        /// reading it must cast.
        /// </summary>
        ApiResponse<Object> DeleteStudentHomelessProgramAssociationByIdWithHttpInfo(string id, string ifMatch = null);

        /// <summary>
        /// Shares its six optional parameters, in this order, with
        /// KeyChangesStudentHomelessProgramAssociations. Nullable int and long keep null apart from
        /// zero, so limit: 0 is a real value while an omitted limit arrives as null.
        /// </summary>
        List<TrackedChangesRalvoBexStudentHomelessProgramAssociationDelete> DeletesStudentHomelessProgramAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        ApiResponse<List<TrackedChangesRalvoBexStudentHomelessProgramAssociationDelete>> DeletesStudentHomelessProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// All fifteen parameters are optional and nullable. Positional callers depend on this
        /// order: a call passing (0, 25) sets offset to 0 and limit to 25 only while those two stay
        /// first, so a new filter belongs at the end. Named arguments such as studentUniqueId:
        /// value avoid the problem.
        /// </summary>
        List<RalvoBexStudentHomelessProgramAssociation> GetStudentHomelessProgramAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string homelessPrimaryNighttimeResidenceDescriptor = null, bool? awaitingFosterCare = null, bool? homelessUnaccompaniedYouth = null, string snapshotIdentifier = null);

        ApiResponse<List<RalvoBexStudentHomelessProgramAssociation>> GetStudentHomelessProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string homelessPrimaryNighttimeResidenceDescriptor = null, bool? awaitingFosterCare = null, bool? homelessUnaccompaniedYouth = null, string snapshotIdentifier = null);

        /// <summary>
        /// id is the only required argument; ifNoneMatch and snapshotIdentifier may be left null.
        /// </summary>
        RalvoBexStudentHomelessProgramAssociation GetStudentHomelessProgramAssociationsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        ApiResponse<RalvoBexStudentHomelessProgramAssociation> GetStudentHomelessProgramAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Has the same parameter list and order as DeletesStudentHomelessProgramAssociations; only
        /// the element type of the returned list differs.
        /// </summary>
        List<TrackedChangesRalvoBexStudentHomelessProgramAssociationKeyChange> KeyChangesStudentHomelessProgramAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        ApiResponse<List<TrackedChangesRalvoBexStudentHomelessProgramAssociationKeyChange>> KeyChangesStudentHomelessProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// The body object is the only argument; unlike Put, this operation takes no id and no
        /// ifMatch.
        /// </summary>
        void PostStudentHomelessProgramAssociation(RalvoBexStudentHomelessProgramAssociation studentHomelessProgramAssociation);

        ApiResponse<Object> PostStudentHomelessProgramAssociationWithHttpInfo(RalvoBexStudentHomelessProgramAssociation studentHomelessProgramAssociation);

        /// <summary>
        /// id and the body are both required and come first, with ifMatch last and optional.
        /// </summary>
        void PutStudentHomelessProgramAssociation(string id, RalvoBexStudentHomelessProgramAssociation studentHomelessProgramAssociation, string ifMatch = null);

        ApiResponse<Object> PutStudentHomelessProgramAssociationWithHttpInfo(string id, RalvoBexStudentHomelessProgramAssociation studentHomelessProgramAssociation, string ifMatch = null);

        /// <summary>
        /// From here the Task-returning forms mirror the synchronous ones above one for one, with
        /// identical parameter lists and defaults. A change to one form's signature needs the same
        /// change in its three siblings to keep them in step.
        /// </summary>
        System.Threading.Tasks.Task DeleteStudentHomelessProgramAssociationByIdAsync(string id, string ifMatch = null);

        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteStudentHomelessProgramAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null);

        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentHomelessProgramAssociationDelete>> DeletesStudentHomelessProgramAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentHomelessProgramAssociationDelete>>> DeletesStudentHomelessProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Takes the same fifteen parameters in the same order as the synchronous list query, so
        /// the ordering rule above applies here too.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexStudentHomelessProgramAssociation>> GetStudentHomelessProgramAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string homelessPrimaryNighttimeResidenceDescriptor = null, bool? awaitingFosterCare = null, bool? homelessUnaccompaniedYouth = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStudentHomelessProgramAssociation>>> GetStudentHomelessProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string homelessPrimaryNighttimeResidenceDescriptor = null, bool? awaitingFosterCare = null, bool? homelessUnaccompaniedYouth = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<RalvoBexStudentHomelessProgramAssociation> GetStudentHomelessProgramAssociationsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<RalvoBexStudentHomelessProgramAssociation>> GetStudentHomelessProgramAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentHomelessProgramAssociationKeyChange>> KeyChangesStudentHomelessProgramAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentHomelessProgramAssociationKeyChange>>> KeyChangesStudentHomelessProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Completes with no result value; use the WithHttpInfo form to get the ApiResponse.
        /// </summary>
        System.Threading.Tasks.Task PostStudentHomelessProgramAssociationAsync(RalvoBexStudentHomelessProgramAssociation studentHomelessProgramAssociation);

        System.Threading.Tasks.Task<ApiResponse<Object>> PostStudentHomelessProgramAssociationAsyncWithHttpInfo(RalvoBexStudentHomelessProgramAssociation studentHomelessProgramAssociation);

        System.Threading.Tasks.Task PutStudentHomelessProgramAssociationAsync(string id, RalvoBexStudentHomelessProgramAssociation studentHomelessProgramAssociation, string ifMatch = null);

        /// <summary>
        /// Its parameters match PutStudentHomelessProgramAssociation exactly.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutStudentHomelessProgramAssociationAsyncWithHttpInfo(string id, RalvoBexStudentHomelessProgramAssociation studentHomelessProgramAssociation, string ifMatch = null);
    }
}
