/*
 * Declares the client contract for one resource type, with seven operations each offered in four
 * forms: synchronous or Task-returning, and returning either the bare value or an ApiResponse that
 * wraps it. The fourteen synchronous members and the fourteen asynchronous ones match one for one,
 * with identical parameter lists. The operations are delete by id, list deleted items, list
 * records, get one by id, list key changes, create, and replace by id. No state or call order is
 * declared here. An implementer must supply all twenty-eight members plus those inherited from
 * IApiAccessor.
 */
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Resources;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace MelbeLix.Sdk.v6.Api.Resources
{
    /// <summary>
    /// Because this extends IApiAccessor, any implementation can also be held and passed wherever
    /// an IApiAccessor is expected, and it must supply that interface's members as well.
    /// </summary>
    public interface IStudentSchoolFoodServiceProgramAssociationsApi : IApiAccessor
    {
        /// <summary>
        /// The plain form returns void, so a caller gets nothing back on completion. The id is
        /// required, and ifMatch may be omitted, in which case it defaults to null.
        /// </summary>
        void DeleteStudentSchoolFoodServiceProgramAssociationById(string id, string ifMatch = null);
        /// <summary>
        /// This takes the same inputs as the void form but returns an ApiResponse&lt;object&gt;.
        /// Use it when the caller needs the response wrapper rather than no result at all.
        /// </summary>
        ApiResponse<object> DeleteStudentSchoolFoodServiceProgramAssociationByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// All six arguments are nullable and default to null, so a call with no arguments
        /// compiles. The list holds TrackedChanges…Delete items rather than the resource model
        /// itself.
        /// </summary>
        List<TrackedChangesRalvoBexStudentSchoolFoodServiceProgramAssociationDelete> DeletesStudentSchoolFoodServiceProgramAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexStudentSchoolFoodServiceProgramAssociationDelete>> DeletesStudentSchoolFoodServiceProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// This method has thirteen optional arguments in a fixed order, so callers who set only
        /// one filter should name it. For example,
        /// GetStudentSchoolFoodServiceProgramAssociations(studentUniqueId: "s1") leaves the other
        /// twelve null. Reordering or inserting parameters here silently rebinds any positional
        /// call.
        /// </summary>
        List<RalvoBexStudentSchoolFoodServiceProgramAssociation> GetStudentSchoolFoodServiceProgramAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, bool? directCertification = null, string snapshotIdentifier = null);
        /// <summary>
        /// This has the same thirteen parameters as the list method above, in the same order, so
        /// the two can be switched without touching the arguments. Only the return type changes, to
        /// an ApiResponse wrapping the list.
        /// </summary>
        ApiResponse<List<RalvoBexStudentSchoolFoodServiceProgramAssociation>> GetStudentSchoolFoodServiceProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, bool? directCertification = null, string snapshotIdentifier = null);
        /// <summary>
        /// This returns one model rather than a list. Only id is required, while ifNoneMatch and
        /// snapshotIdentifier default to null.
        /// </summary>
        RalvoBexStudentSchoolFoodServiceProgramAssociation GetStudentSchoolFoodServiceProgramAssociationsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexStudentSchoolFoodServiceProgramAssociation> GetStudentSchoolFoodServiceProgramAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// This has the same six-parameter shape as the Deletes pair, but it yields
        /// TrackedChanges…KeyChange items. Code written for one of these listings can reuse its
        /// paging and version arguments for the other.
        /// </summary>
        List<TrackedChangesRalvoBexStudentSchoolFoodServiceProgramAssociationKeyChange> KeyChangesStudentSchoolFoodServiceProgramAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexStudentSchoolFoodServiceProgramAssociationKeyChange>> KeyChangesStudentSchoolFoodServiceProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create takes only the body model and no id. That contrasts with Put, which needs both an
        /// id and the body.
        /// </summary>
        void PostStudentSchoolFoodServiceProgramAssociation(RalvoBexStudentSchoolFoodServiceProgramAssociation studentSchoolFoodServiceProgramAssociation);
        ApiResponse<object> PostStudentSchoolFoodServiceProgramAssociationWithHttpInfo(RalvoBexStudentSchoolFoodServiceProgramAssociation studentSchoolFoodServiceProgramAssociation);
        /// <summary>
        /// The id comes first and the body second, with ifMatch optional and last. Swapping two
        /// string-typed arguments is not possible here, because the body is a model type.
        /// </summary>
        void PutStudentSchoolFoodServiceProgramAssociation(string id, RalvoBexStudentSchoolFoodServiceProgramAssociation studentSchoolFoodServiceProgramAssociation, string ifMatch = null);
        ApiResponse<object> PutStudentSchoolFoodServiceProgramAssociationWithHttpInfo(string id, RalvoBexStudentSchoolFoodServiceProgramAssociation studentSchoolFoodServiceProgramAssociation, string ifMatch = null);
        /// <summary>
        /// From here the asynchronous twins follow in the same order as the synchronous block. Void
        /// becomes Task and T becomes Task&lt;T&gt;. The wrapper forms are named
        /// …AsyncWithHttpInfo, not …WithHttpInfoAsync.
        /// </summary>
        Task DeleteStudentSchoolFoodServiceProgramAssociationByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<object>> DeleteStudentSchoolFoodServiceProgramAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// This mirrors the synchronous Deletes method and has the same nullable defaults.
        /// </summary>
        Task<List<TrackedChangesRalvoBexStudentSchoolFoodServiceProgramAssociationDelete>> DeletesStudentSchoolFoodServiceProgramAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexStudentSchoolFoodServiceProgramAssociationDelete>>> DeletesStudentSchoolFoodServiceProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// This carries the same thirteen optional filters as the synchronous list query, so the
        /// naming advice above applies when awaiting it too.
        /// </summary>
        Task<List<RalvoBexStudentSchoolFoodServiceProgramAssociation>> GetStudentSchoolFoodServiceProgramAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, bool? directCertification = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexStudentSchoolFoodServiceProgramAssociation>>> GetStudentSchoolFoodServiceProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, bool? directCertification = null, string snapshotIdentifier = null);
        /// <summary>
        /// This awaits a single model. Apart from the Task wrapper, its parameters match the
        /// synchronous get-by-id exactly.
        /// </summary>
        Task<RalvoBexStudentSchoolFoodServiceProgramAssociation> GetStudentSchoolFoodServiceProgramAssociationsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexStudentSchoolFoodServiceProgramAssociation>> GetStudentSchoolFoodServiceProgramAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<List<TrackedChangesRalvoBexStudentSchoolFoodServiceProgramAssociationKeyChange>> KeyChangesStudentSchoolFoodServiceProgramAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexStudentSchoolFoodServiceProgramAssociationKeyChange>>> KeyChangesStudentSchoolFoodServiceProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// This is the asynchronous create. The returned Task carries no value, so use the
        /// …AsyncWithHttpInfo form for the response wrapper.
        /// </summary>
        Task PostStudentSchoolFoodServiceProgramAssociationAsync(RalvoBexStudentSchoolFoodServiceProgramAssociation studentSchoolFoodServiceProgramAssociation);
        Task<ApiResponse<object>> PostStudentSchoolFoodServiceProgramAssociationAsyncWithHttpInfo(RalvoBexStudentSchoolFoodServiceProgramAssociation studentSchoolFoodServiceProgramAssociation);
        /// <summary>
        /// This is the asynchronous replace, with the same id, body and optional ifMatch order as
        /// its synchronous twin.
        /// </summary>
        Task PutStudentSchoolFoodServiceProgramAssociationAsync(string id, RalvoBexStudentSchoolFoodServiceProgramAssociation studentSchoolFoodServiceProgramAssociation, string ifMatch = null);
        Task<ApiResponse<object>> PutStudentSchoolFoodServiceProgramAssociationAsyncWithHttpInfo(string id, RalvoBexStudentSchoolFoodServiceProgramAssociation studentSchoolFoodServiceProgramAssociation, string ifMatch = null);
    }
}
