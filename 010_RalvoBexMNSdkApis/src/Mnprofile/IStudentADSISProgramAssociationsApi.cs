/*
 * Declares the client contract for the MnStudentADSISProgramAssociation resource. Each operation
 * comes in four shapes: a synchronous call that returns the payload (or nothing), a synchronous
 * WithHttpInfo call that returns the payload wrapped in RalvoBex.MN.Sdk.Client.ApiResponse, and
 * Task-returning asynchronous forms of both. Apart from a required id or body, every parameter is
 * nullable with a null default, so a caller may omit any filter. The interface declares no state
 * and requires no call order.
 */
using System.Collections.Generic;

using System.Threading.Tasks;
using RalvoBex.MN.Sdk.Models.Resources;

namespace RalvoBex.MN.Sdk.Apis.Mnprofile
{

    /// <summary>
    /// Extending RalvoBex.MN.Sdk.Client.IApiAccessor means an implementer must also supply that
    /// interface's members, and code holding this type can use them.
    /// </summary>
    public interface IStudentADSISProgramAssociationsApi : RalvoBex.MN.Sdk.Client.IApiAccessor
    {

        /// <summary>
        /// Returns a list of TrackedChangesMnStudentADSISProgramAssociationDelete records. All six
        /// parameters default to null, so a call with no arguments is valid. minChangeVersion and
        /// maxChangeVersion are long? rather than int?, so change versions above Int32.MaxValue
        /// (2147483647) still fit.
        /// </summary>
        List<TrackedChangesMnStudentADSISProgramAssociationDelete> DeletesStudentADSISProgramAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Takes the same parameters as the plain form but returns
        /// ApiResponse&lt;List&lt;...&gt;&gt;, for callers who need that wrapper as well as the
        /// list. When a filter is added, both signatures, and their async twins, must change
        /// together.
        /// </summary>
        RalvoBex.MN.Sdk.Client.ApiResponse<List<TrackedChangesMnStudentADSISProgramAssociationDelete>> DeletesStudentADSISProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Returns void, so this form gives the caller nothing back but completion; use the
        /// WithHttpInfo form to inspect the reply. id is required and ifMatch is optional.
        /// </summary>
        void DeletestudentADSISProgramAssociationById(string id, string ifMatch = null);

        /// <summary>
        /// The payload type is System.Object because no typed body is declared for this operation.
        /// </summary>
        RalvoBex.MN.Sdk.Client.ApiResponse<System.Object> DeletestudentADSISProgramAssociationByIdWithHttpInfo(string id, string ifMatch = null);

        /// <summary>
        /// This list read has the widest filter set: the five paging and change-version options,
        /// then beginDate, two organization ids, programName, programTypeDescriptor,
        /// studentUniqueId and snapshotIdentifier. Because these are positional optionals, callers
        /// that set late ones should use named arguments. Inserting a new parameter anywhere but
        /// the end would silently shift existing positional calls.
        /// </summary>
        List<MnStudentADSISProgramAssociation> GetStudentADSISProgramAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, System.DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string snapshotIdentifier = null);

        RalvoBex.MN.Sdk.Client.ApiResponse<List<MnStudentADSISProgramAssociation>> GetStudentADSISProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, System.DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string snapshotIdentifier = null);

        /// <summary>
        /// Reads a single record by string id. ifNoneMatch comes before snapshotIdentifier, so a
        /// caller who wants only a snapshot must pass null for ifNoneMatch or use a named argument.
        /// </summary>
        MnStudentADSISProgramAssociation GetStudentADSISProgramAssociationsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        RalvoBex.MN.Sdk.Client.ApiResponse<MnStudentADSISProgramAssociation> GetStudentADSISProgramAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Uses the same six optional filters as the deletes listing but yields
        /// TrackedChangesMnStudentADSISProgramAssociationKeyChange records.
        /// </summary>
        List<TrackedChangesMnStudentADSISProgramAssociationKeyChange> KeyChangesStudentADSISProgramAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        RalvoBex.MN.Sdk.Client.ApiResponse<List<TrackedChangesMnStudentADSISProgramAssociationKeyChange>> KeyChangesStudentADSISProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Takes only the body, with no id and no ifMatch, unlike Put below.
        /// </summary>
        void PoststudentADSISProgramAssociation(MnStudentADSISProgramAssociation studentADSISProgramAssociation);

        RalvoBex.MN.Sdk.Client.ApiResponse<System.Object> PoststudentADSISProgramAssociationWithHttpInfo(MnStudentADSISProgramAssociation studentADSISProgramAssociation);

        /// <summary>
        /// Both id and the body are required, and ifMatch is the optional last parameter, matching
        /// the delete-by-id calls.
        /// </summary>
        void PutstudentADSISProgramAssociation(string id, MnStudentADSISProgramAssociation studentADSISProgramAssociation, string ifMatch = null);

        RalvoBex.MN.Sdk.Client.ApiResponse<System.Object> PutstudentADSISProgramAssociationWithHttpInfo(string id, MnStudentADSISProgramAssociation studentADSISProgramAssociation, string ifMatch = null);

        #region Asynchronous Operations

        /// <summary>
        /// Each asynchronous member mirrors its synchronous counterpart with identical parameters
        /// and defaults: void becomes Task and a result T becomes Task&lt;T&gt;.
        /// </summary>
        System.Threading.Tasks.Task<List<TrackedChangesMnStudentADSISProgramAssociationDelete>> DeletesStudentADSISProgramAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<RalvoBex.MN.Sdk.Client.ApiResponse<List<TrackedChangesMnStudentADSISProgramAssociationDelete>>> DeletesStudentADSISProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Returns a Task with no result, so awaiting it only signals completion or surfaces an
        /// exception.
        /// </summary>
        System.Threading.Tasks.Task DeletestudentADSISProgramAssociationByIdAsync(string id, string ifMatch = null);

        System.Threading.Tasks.Task<RalvoBex.MN.Sdk.Client.ApiResponse<System.Object>> DeletestudentADSISProgramAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null);

        /// <summary>
        /// The parameter order must stay identical to GetStudentADSISProgramAssociations so that
        /// positional calls behave the same in both forms.
        /// </summary>
        System.Threading.Tasks.Task<List<MnStudentADSISProgramAssociation>> GetStudentADSISProgramAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, System.DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<RalvoBex.MN.Sdk.Client.ApiResponse<List<MnStudentADSISProgramAssociation>>> GetStudentADSISProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, System.DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<MnStudentADSISProgramAssociation> GetStudentADSISProgramAssociationsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<RalvoBex.MN.Sdk.Client.ApiResponse<MnStudentADSISProgramAssociation>> GetStudentADSISProgramAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<List<TrackedChangesMnStudentADSISProgramAssociationKeyChange>> KeyChangesStudentADSISProgramAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<RalvoBex.MN.Sdk.Client.ApiResponse<List<TrackedChangesMnStudentADSISProgramAssociationKeyChange>>> KeyChangesStudentADSISProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task PoststudentADSISProgramAssociationAsync(MnStudentADSISProgramAssociation studentADSISProgramAssociation);

        System.Threading.Tasks.Task<RalvoBex.MN.Sdk.Client.ApiResponse<System.Object>> PoststudentADSISProgramAssociationAsyncWithHttpInfo(MnStudentADSISProgramAssociation studentADSISProgramAssociation);

        System.Threading.Tasks.Task PutstudentADSISProgramAssociationAsync(string id, MnStudentADSISProgramAssociation studentADSISProgramAssociation, string ifMatch = null);

        /// <summary>
        /// This is the last async member; the async region pairs one-for-one with the synchronous
        /// members above.
        /// </summary>
        System.Threading.Tasks.Task<RalvoBex.MN.Sdk.Client.ApiResponse<System.Object>> PutstudentADSISProgramAssociationAsyncWithHttpInfo(string id, MnStudentADSISProgramAssociation studentADSISProgramAssociation, string ifMatch = null);

        #endregion Asynchronous Operations
    }
}
