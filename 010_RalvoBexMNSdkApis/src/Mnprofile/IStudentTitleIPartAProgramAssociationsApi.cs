/*
 * Declares the client contract for a second program-association resource with the same shape as
 * the special-education one: filtered list, fetch by id, create, replace by id, delete by id, and
 * listings of tracked deletes and key changes. Every operation has sync and async forms, each with
 * a plain and a WithHttpInfo variant. Apart from type and body-parameter names, the parameter
 * lists differ in one place only: the list query's last filter before snapshotIdentifier is
 * titleIPartAParticipantDescriptor.
 */
using System.Collections.Generic;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Resources;

namespace RalvoBex.MN.Sdk.Apis.Mnprofile
{
    /// <summary>
    /// Implementers supply all 28 members, 14 synchronous and 14 asynchronous, on top of
    /// IApiAccessor. The two halves must stay aligned so that each operation keeps all four forms.
    /// </summary>
    public interface IStudentTitleIPartAProgramAssociationsApi : IApiAccessor
    {
        /// <summary>
        /// Pages through tracked delete records using offset and limit together with change-version
        /// bounds. None of the association filters are accepted here.
        /// </summary>
        List<TrackedChangesRalvoBexStudentTitleIPartAProgramAssociationDelete> DeletesStudentTitleIPartAProgramAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexStudentTitleIPartAProgramAssociationDelete>> DeletesStudentTitleIPartAProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// id is required, and ifMatch defaults to null when omitted. The void return gives the
        /// caller nothing back, so the WithHttpInfo form is the one that yields an
        /// ApiResponse&lt;object&gt;.
        /// </summary>
        void DeletestudentTitleIPartAProgramAssociationById(string id, string ifMatch = null);
        ApiResponse<object> DeletestudentTitleIPartAProgramAssociationByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// The filter list runs from beginDate through the two organization ids, programName,
        /// programTypeDescriptor and studentUniqueId, then titleIPartAParticipantDescriptor, with
        /// snapshotIdentifier last. The two int? organization ids sit side by side, so swapping
        /// them in a positional call compiles without complaint.
        /// </summary>
        List<RalvoBexStudentTitleIPartAProgramAssociation> GetStudentTitleIPartAProgramAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, System.DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string titleIPartAParticipantDescriptor = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexStudentTitleIPartAProgramAssociation>> GetStudentTitleIPartAProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, System.DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string titleIPartAParticipantDescriptor = null, string snapshotIdentifier = null);
        /// <summary>
        /// Fetches one association by its required id string. ifNoneMatch and snapshotIdentifier
        /// are optional trailing arguments.
        /// </summary>
        RalvoBexStudentTitleIPartAProgramAssociation GetStudentTitleIPartAProgramAssociationsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexStudentTitleIPartAProgramAssociation> GetStudentTitleIPartAProgramAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Has the same signature as the deletes listing apart from the element type, which is the
        /// key-change record.
        /// </summary>
        List<TrackedChangesRalvoBexStudentTitleIPartAProgramAssociationKeyChange> KeyChangesStudentTitleIPartAProgramAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexStudentTitleIPartAProgramAssociationKeyChange>> KeyChangesStudentTitleIPartAProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Creates from the body alone, so no id argument exists for this call.
        /// </summary>
        void PoststudentTitleIPartAProgramAssociation(RalvoBexStudentTitleIPartAProgramAssociation studentTitleIPartAProgramAssociation);
        ApiResponse<object> PoststudentTitleIPartAProgramAssociationWithHttpInfo(RalvoBexStudentTitleIPartAProgramAssociation studentTitleIPartAProgramAssociation);
        /// <summary>
        /// Replaces the resource named by id with the given body. ifMatch is the only argument a
        /// caller may leave out.
        /// </summary>
        void PutstudentTitleIPartAProgramAssociation(string id, RalvoBexStudentTitleIPartAProgramAssociation studentTitleIPartAProgramAssociation, string ifMatch = null);
        ApiResponse<object> PutstudentTitleIPartAProgramAssociationWithHttpInfo(string id, RalvoBexStudentTitleIPartAProgramAssociation studentTitleIPartAProgramAssociation, string ifMatch = null);
        /// <summary>
        /// Starts the asynchronous mirror of the calls above. Each async member keeps its
        /// synchronous partner's parameters exactly, and its result is wrapped in Task or
        /// Task&lt;T&gt;.
        /// </summary>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentTitleIPartAProgramAssociationDelete>> DeletesStudentTitleIPartAProgramAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentTitleIPartAProgramAssociationDelete>>> DeletesStudentTitleIPartAProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task DeletestudentTitleIPartAProgramAssociationByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> DeletestudentTitleIPartAProgramAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Matches the synchronous list query's parameter order, including the adjacent int?
        /// organization ids.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexStudentTitleIPartAProgramAssociation>> GetStudentTitleIPartAProgramAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, System.DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string titleIPartAParticipantDescriptor = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStudentTitleIPartAProgramAssociation>>> GetStudentTitleIPartAProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, System.DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string titleIPartAParticipantDescriptor = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexStudentTitleIPartAProgramAssociation> GetStudentTitleIPartAProgramAssociationsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexStudentTitleIPartAProgramAssociation>> GetStudentTitleIPartAProgramAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentTitleIPartAProgramAssociationKeyChange>> KeyChangesStudentTitleIPartAProgramAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentTitleIPartAProgramAssociationKeyChange>>> KeyChangesStudentTitleIPartAProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Both async create forms take just the body. The plain one returns a bare Task, and the
        /// WithHttpInfo one returns Task&lt;ApiResponse&lt;object&gt;&gt;.
        /// </summary>
        System.Threading.Tasks.Task PoststudentTitleIPartAProgramAssociationAsync(RalvoBexStudentTitleIPartAProgramAssociation studentTitleIPartAProgramAssociation);
        System.Threading.Tasks.Task<ApiResponse<object>> PoststudentTitleIPartAProgramAssociationAsyncWithHttpInfo(RalvoBexStudentTitleIPartAProgramAssociation studentTitleIPartAProgramAssociation);
        System.Threading.Tasks.Task PutstudentTitleIPartAProgramAssociationAsync(string id, RalvoBexStudentTitleIPartAProgramAssociation studentTitleIPartAProgramAssociation, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> PutstudentTitleIPartAProgramAssociationAsyncWithHttpInfo(string id, RalvoBexStudentTitleIPartAProgramAssociation studentTitleIPartAProgramAssociation, string ifMatch = null);
    }
}
