/*
 * Declares the client contract for one resource: a filtered list, a fetch by id, a create, a
 * replace by id, a delete by id, and two change listings whose elements are tracked delete and
 * key-change records rather than the resource. Each operation appears four times: a plain call, a
 * WithHttpInfo call that wraps its result in ApiResponse, and async versions of both. All four
 * forms of an operation take the same parameters in the same order. Every optional parameter
 * defaults to null, so callers pass only the arguments they need, usually by name.
 */
using System.Collections.Generic;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Resources;

namespace RalvoBex.MN.Sdk.Apis.Mnprofile
{
    /// <summary>
    /// An implementer must supply all 28 members here plus whatever IApiAccessor requires. Adding
    /// an operation therefore means declaring its four forms together and implementing each of
    /// them.
    /// </summary>
    public interface IStudentSpecialEducationProgramAssociationsApi : IApiAccessor
    {
        /// <summary>
        /// Takes only paging, the min and max change-version bounds, totalCount and
        /// snapshotIdentifier, and none of the resource filters the list query accepts. The
        /// elements are tracked delete records, not the resource itself.
        /// </summary>
        List<TrackedChangesRalvoBexStudentSpecialEducationProgramAssociationDelete> DeletesStudentSpecialEducationProgramAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes the same arguments as the plain form, but the list comes back inside ApiResponse,
        /// so this is the form to call when a caller needs more from the call than the list.
        /// </summary>
        ApiResponse<List<TrackedChangesRalvoBexStudentSpecialEducationProgramAssociationDelete>> DeletesStudentSpecialEducationProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns void, so a caller that needs anything back from the delete must use the
        /// WithHttpInfo form, which returns ApiResponse&lt;object&gt;. ifMatch is optional and is
        /// null when not passed.
        /// </summary>
        void DeletestudentSpecialEducationProgramAssociationById(string id, string ifMatch = null);
        ApiResponse<object> DeletestudentSpecialEducationProgramAssociationByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// The filters come after the paging and change-version arguments, and snapshotIdentifier
        /// comes last. Several neighbouring filters are strings, so inserting or reordering one
        /// here would silently shift values in positional calls. A call made through this interface
        /// uses the defaults declared here, whatever defaults an implementing class declares.
        /// </summary>
        List<RalvoBexStudentSpecialEducationProgramAssociation> GetStudentSpecialEducationProgramAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, System.DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string specialEducationSettingDescriptor = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexStudentSpecialEducationProgramAssociation>> GetStudentSpecialEducationProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, System.DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string specialEducationSettingDescriptor = null, string snapshotIdentifier = null);
        /// <summary>
        /// id is required and comes first, while ifNoneMatch and snapshotIdentifier are optional.
        /// Returns a single resource, not a list.
        /// </summary>
        RalvoBexStudentSpecialEducationProgramAssociation GetStudentSpecialEducationProgramAssociationsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexStudentSpecialEducationProgramAssociation> GetStudentSpecialEducationProgramAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes the same parameter list as the deletes listing, but its elements are key-change
        /// records.
        /// </summary>
        List<TrackedChangesRalvoBexStudentSpecialEducationProgramAssociationKeyChange> KeyChangesStudentSpecialEducationProgramAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexStudentSpecialEducationProgramAssociationKeyChange>> KeyChangesStudentSpecialEducationProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes only the resource body with no separate id, unlike the Put call, which takes the
        /// id before the body.
        /// </summary>
        void PoststudentSpecialEducationProgramAssociation(RalvoBexStudentSpecialEducationProgramAssociation studentSpecialEducationProgramAssociation);
        ApiResponse<object> PoststudentSpecialEducationProgramAssociationWithHttpInfo(RalvoBexStudentSpecialEducationProgramAssociation studentSpecialEducationProgramAssociation);
        /// <summary>
        /// id is passed as its own argument ahead of the body, and ifMatch, placed last, is the
        /// only optional parameter.
        /// </summary>
        void PutstudentSpecialEducationProgramAssociation(string id, RalvoBexStudentSpecialEducationProgramAssociation studentSpecialEducationProgramAssociation, string ifMatch = null);
        ApiResponse<object> PutstudentSpecialEducationProgramAssociationWithHttpInfo(string id, RalvoBexStudentSpecialEducationProgramAssociation studentSpecialEducationProgramAssociation, string ifMatch = null);
        /// <summary>
        /// The async block mirrors the sync block member for member and in the same order, with
        /// Async placed before WithHttpInfo in the names. Switching a call to async changes only
        /// the name and the awaiting, not the arguments.
        /// </summary>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentSpecialEducationProgramAssociationDelete>> DeletesStudentSpecialEducationProgramAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentSpecialEducationProgramAssociationDelete>>> DeletesStudentSpecialEducationProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The plain async delete returns a bare Task, while its WithHttpInfo form returns
        /// Task&lt;ApiResponse&lt;object&gt;&gt;.
        /// </summary>
        System.Threading.Tasks.Task DeletestudentSpecialEducationProgramAssociationByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> DeletestudentSpecialEducationProgramAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Uses the same filter order and defaults as the synchronous list call, so the caution
        /// about positional string arguments applies here too.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexStudentSpecialEducationProgramAssociation>> GetStudentSpecialEducationProgramAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, System.DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string specialEducationSettingDescriptor = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStudentSpecialEducationProgramAssociation>>> GetStudentSpecialEducationProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, System.DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string specialEducationSettingDescriptor = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexStudentSpecialEducationProgramAssociation> GetStudentSpecialEducationProgramAssociationsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexStudentSpecialEducationProgramAssociation>> GetStudentSpecialEducationProgramAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentSpecialEducationProgramAssociationKeyChange>> KeyChangesStudentSpecialEducationProgramAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentSpecialEducationProgramAssociationKeyChange>>> KeyChangesStudentSpecialEducationProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PoststudentSpecialEducationProgramAssociationAsync(RalvoBexStudentSpecialEducationProgramAssociation studentSpecialEducationProgramAssociation);
        System.Threading.Tasks.Task<ApiResponse<object>> PoststudentSpecialEducationProgramAssociationAsyncWithHttpInfo(RalvoBexStudentSpecialEducationProgramAssociation studentSpecialEducationProgramAssociation);
        System.Threading.Tasks.Task PutstudentSpecialEducationProgramAssociationAsync(string id, RalvoBexStudentSpecialEducationProgramAssociation studentSpecialEducationProgramAssociation, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> PutstudentSpecialEducationProgramAssociationAsyncWithHttpInfo(string id, RalvoBexStudentSpecialEducationProgramAssociation studentSpecialEducationProgramAssociation, string ifMatch = null);
    }
}
