/*
 * Declares the client contract for the MnStudentCEISProgramAssociation resource, with the same
 * shape as the neighbouring program-association interface. Every operation has a plain synchronous
 * call, a synchronous WithHttpInfo call that returns RalvoBex.MN.Sdk.Client.ApiResponse, and
 * Task-returning async forms of both. Only ids and request bodies are required; every filter and
 * precondition string is nullable and defaults to null. The interface holds no state and fixes no
 * call order.
 */
using System.Collections.Generic;

using System.Threading.Tasks;
using RalvoBex.MN.Sdk.Models.Resources;

namespace RalvoBex.MN.Sdk.Apis.Mnprofile
{

    /// <summary>
    /// Inheriting RalvoBex.MN.Sdk.Client.IApiAccessor obliges an implementer to provide that
    /// interface's members as well.
    /// </summary>
    public interface IStudentCEISProgramAssociationsApi : RalvoBex.MN.Sdk.Client.IApiAccessor
    {

        /// <summary>
        /// Lists TrackedChangesMnStudentCEISProgramAssociationDelete records. Every argument is
        /// optional, and the change-version bounds are long?, so values beyond the int range are
        /// accepted.
        /// </summary>
        List<TrackedChangesMnStudentCEISProgramAssociationDelete> DeletesStudentCEISProgramAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Takes the same arguments as the plain call, with the list wrapped in ApiResponse; the
        /// parameter lists of the two must stay aligned.
        /// </summary>
        RalvoBex.MN.Sdk.Client.ApiResponse<List<TrackedChangesMnStudentCEISProgramAssociationDelete>> DeletesStudentCEISProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Returns void: the plain form yields no response object, so callers who need one use the
        /// WithHttpInfo form.
        /// </summary>
        void DeletestudentCEISProgramAssociationById(string id, string ifMatch = null);

        /// <summary>
        /// The result is typed ApiResponse&lt;System.Object&gt; since no specific payload type is
        /// declared for this operation.
        /// </summary>
        RalvoBex.MN.Sdk.Client.ApiResponse<System.Object> DeletestudentCEISProgramAssociationByIdWithHttpInfo(string id, string ifMatch = null);

        /// <summary>
        /// Offers twelve optional filters, including beginDate, both organization ids, programName,
        /// programTypeDescriptor and studentUniqueId. Because all are positional, named arguments
        /// keep calls readable. New parameters belong at the end, or existing positional calls
        /// would bind to the wrong ones.
        /// </summary>
        List<MnStudentCEISProgramAssociation> GetStudentCEISProgramAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, System.DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string snapshotIdentifier = null);

        RalvoBex.MN.Sdk.Client.ApiResponse<List<MnStudentCEISProgramAssociation>> GetStudentCEISProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, System.DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string snapshotIdentifier = null);

        /// <summary>
        /// Fetches one record by string id. ifNoneMatch precedes snapshotIdentifier, so setting
        /// only the snapshot requires a named argument or an explicit null.
        /// </summary>
        MnStudentCEISProgramAssociation GetStudentCEISProgramAssociationsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        RalvoBex.MN.Sdk.Client.ApiResponse<MnStudentCEISProgramAssociation> GetStudentCEISProgramAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Shares the deletes listing's six filters but returns
        /// TrackedChangesMnStudentCEISProgramAssociationKeyChange records.
        /// </summary>
        List<TrackedChangesMnStudentCEISProgramAssociationKeyChange> KeyChangesStudentCEISProgramAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        RalvoBex.MN.Sdk.Client.ApiResponse<List<TrackedChangesMnStudentCEISProgramAssociationKeyChange>> KeyChangesStudentCEISProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Needs only the body; no id or ifMatch is accepted here.
        /// </summary>
        void PoststudentCEISProgramAssociation(MnStudentCEISProgramAssociation studentCEISProgramAssociation);

        RalvoBex.MN.Sdk.Client.ApiResponse<System.Object> PoststudentCEISProgramAssociationWithHttpInfo(MnStudentCEISProgramAssociation studentCEISProgramAssociation);

        /// <summary>
        /// Requires both id and body, with ifMatch optional and last, as in delete-by-id.
        /// </summary>
        void PutstudentCEISProgramAssociation(string id, MnStudentCEISProgramAssociation studentCEISProgramAssociation, string ifMatch = null);

        RalvoBex.MN.Sdk.Client.ApiResponse<System.Object> PutstudentCEISProgramAssociationWithHttpInfo(string id, MnStudentCEISProgramAssociation studentCEISProgramAssociation, string ifMatch = null);

        #region Asynchronous Operations

        /// <summary>
        /// Async members repeat the synchronous signatures exactly, replacing void with Task and T
        /// with Task&lt;T&gt;.
        /// </summary>
        System.Threading.Tasks.Task<List<TrackedChangesMnStudentCEISProgramAssociationDelete>> DeletesStudentCEISProgramAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<RalvoBex.MN.Sdk.Client.ApiResponse<List<TrackedChangesMnStudentCEISProgramAssociationDelete>>> DeletesStudentCEISProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// The returned Task carries no value; awaiting it reports only completion or failure.
        /// </summary>
        System.Threading.Tasks.Task DeletestudentCEISProgramAssociationByIdAsync(string id, string ifMatch = null);

        System.Threading.Tasks.Task<RalvoBex.MN.Sdk.Client.ApiResponse<System.Object>> DeletestudentCEISProgramAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null);

        /// <summary>
        /// Must keep the same parameter order as GetStudentCEISProgramAssociations so that
        /// positional calls mean the same thing in both forms.
        /// </summary>
        System.Threading.Tasks.Task<List<MnStudentCEISProgramAssociation>> GetStudentCEISProgramAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, System.DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<RalvoBex.MN.Sdk.Client.ApiResponse<List<MnStudentCEISProgramAssociation>>> GetStudentCEISProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, System.DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<MnStudentCEISProgramAssociation> GetStudentCEISProgramAssociationsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<RalvoBex.MN.Sdk.Client.ApiResponse<MnStudentCEISProgramAssociation>> GetStudentCEISProgramAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<List<TrackedChangesMnStudentCEISProgramAssociationKeyChange>> KeyChangesStudentCEISProgramAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<RalvoBex.MN.Sdk.Client.ApiResponse<List<TrackedChangesMnStudentCEISProgramAssociationKeyChange>>> KeyChangesStudentCEISProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task PoststudentCEISProgramAssociationAsync(MnStudentCEISProgramAssociation studentCEISProgramAssociation);

        System.Threading.Tasks.Task<RalvoBex.MN.Sdk.Client.ApiResponse<System.Object>> PoststudentCEISProgramAssociationAsyncWithHttpInfo(MnStudentCEISProgramAssociation studentCEISProgramAssociation);

        System.Threading.Tasks.Task PutstudentCEISProgramAssociationAsync(string id, MnStudentCEISProgramAssociation studentCEISProgramAssociation, string ifMatch = null);

        /// <summary>
        /// Closes the async set; each synchronous member above has exactly one async counterpart in
        /// this region.
        /// </summary>
        System.Threading.Tasks.Task<RalvoBex.MN.Sdk.Client.ApiResponse<System.Object>> PutstudentCEISProgramAssociationAsyncWithHttpInfo(string id, MnStudentCEISProgramAssociation studentCEISProgramAssociation, string ifMatch = null);

        #endregion Asynchronous Operations
    }
}
