/*
 * Declares the client contract for a second resource type and follows the same seven-operation,
 * four-form pattern as the interface above. Only the resource model, the tracked-change types and
 * the filter parameters of the full listing differ. Sync and async forms, plain and WithHttpInfo,
 * share the same parameter lists, and every optional argument defaults to null. Nothing in the
 * interface requires one call to come before another.
 */
using System;
using System.Collections.Generic;
using MelbeLix.Sdk.v6.Models.Resources;
using MelbeLix.Sdk.Client;

namespace MelbeLix.Sdk.v6.Api.Resources
{
    /// <summary>
    /// Like the attendance-event interface, this extends IApiAccessor and adds twenty-eight
    /// members, seven operations times plain or WithHttpInfo times sync or async.
    /// </summary>
    public interface IStudentLanguageInstructionProgramAssociationsApi : MelbeLix.Sdk.Client.IApiAccessor
    {
        /// <summary>
        /// Needs only the id; ifMatch is optional. Nothing is returned, so any caller that needs
        /// the response wrapper must call the WithHttpInfo variant.
        /// </summary>
        void DeleteStudentLanguageInstructionProgramAssociationById(string id, string ifMatch = null);
        MelbeLix.Sdk.Client.ApiResponse<Object> DeleteStudentLanguageInstructionProgramAssociationByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Takes paging, a change-version window (minChangeVersion, maxChangeVersion as longs), a
        /// totalCount flag and a snapshot identifier, but no resource filters; the items are
        /// TrackedChanges…Delete records.
        /// </summary>
        List<TrackedChangesRalvoBexStudentLanguageInstructionProgramAssociationDelete> DeletesStudentLanguageInstructionProgramAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexStudentLanguageInstructionProgramAssociationDelete>> DeletesStudentLanguageInstructionProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Has fourteen optional parameters. For example, naming only programName: p and beginDate:
        /// d leaves the other twelve null. Here the filters differ from the attendance-event
        /// listing: dosage is int?, englishLearnerParticipation is bool?, and beginDate is a
        /// DateTime?, so a caller can leave any of them unset.
        /// </summary>
        List<RalvoBexStudentLanguageInstructionProgramAssociation> GetStudentLanguageInstructionProgramAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, int? dosage = null, bool? englishLearnerParticipation = null, string snapshotIdentifier = null);
        /// <summary>
        /// Mirrors the plain listing parameter for parameter and returns the list wrapped in
        /// ApiResponse rather than bare.
        /// </summary>
        MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexStudentLanguageInstructionProgramAssociation>> GetStudentLanguageInstructionProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, int? dosage = null, bool? englishLearnerParticipation = null, string snapshotIdentifier = null);
        /// <summary>
        /// Uses ifNoneMatch, as the other interface's get-by-id does, while delete and put use
        /// ifMatch; snapshotIdentifier is optional here too.
        /// </summary>
        RalvoBexStudentLanguageInstructionProgramAssociation GetStudentLanguageInstructionProgramAssociationsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        MelbeLix.Sdk.Client.ApiResponse<RalvoBexStudentLanguageInstructionProgramAssociation> GetStudentLanguageInstructionProgramAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Shares its six-parameter list with the Deletes listing; only the element type,
        /// TrackedChanges…KeyChange, is different.
        /// </summary>
        List<TrackedChangesRalvoBexStudentLanguageInstructionProgramAssociationKeyChange> KeyChangesStudentLanguageInstructionProgramAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexStudentLanguageInstructionProgramAssociationKeyChange>> KeyChangesStudentLanguageInstructionProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Accepts just the body object; neither an id nor an ifMatch value can be passed, so the
        /// post form has no way to supply either.
        /// </summary>
        void PostStudentLanguageInstructionProgramAssociation(RalvoBexStudentLanguageInstructionProgramAssociation studentLanguageInstructionProgramAssociation);
        MelbeLix.Sdk.Client.ApiResponse<Object> PostStudentLanguageInstructionProgramAssociationWithHttpInfo(RalvoBexStudentLanguageInstructionProgramAssociation studentLanguageInstructionProgramAssociation);
        /// <summary>
        /// Requires the id and the body, in that order, with ifMatch last and optional; positional
        /// callers depend on this order.
        /// </summary>
        void PutStudentLanguageInstructionProgramAssociation(string id, RalvoBexStudentLanguageInstructionProgramAssociation studentLanguageInstructionProgramAssociation, string ifMatch = null);
        MelbeLix.Sdk.Client.ApiResponse<Object> PutStudentLanguageInstructionProgramAssociationWithHttpInfo(string id, RalvoBexStudentLanguageInstructionProgramAssociation studentLanguageInstructionProgramAssociation, string ifMatch = null);
        /// <summary>
        /// From here on, each member is the Task-returning twin of a synchronous member above, in
        /// the same sequence and with identical parameters and defaults.
        /// </summary>
        System.Threading.Tasks.Task DeleteStudentLanguageInstructionProgramAssociationByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> DeleteStudentLanguageInstructionProgramAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentLanguageInstructionProgramAssociationDelete>> DeletesStudentLanguageInstructionProgramAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexStudentLanguageInstructionProgramAssociationDelete>>> DeletesStudentLanguageInstructionProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Repeats the fourteen-parameter filtered listing; any filter added to the synchronous
        /// form must be added here and to both WithHttpInfo forms as well.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexStudentLanguageInstructionProgramAssociation>> GetStudentLanguageInstructionProgramAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, int? dosage = null, bool? englishLearnerParticipation = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexStudentLanguageInstructionProgramAssociation>>> GetStudentLanguageInstructionProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, int? dosage = null, bool? englishLearnerParticipation = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexStudentLanguageInstructionProgramAssociation> GetStudentLanguageInstructionProgramAssociationsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<RalvoBexStudentLanguageInstructionProgramAssociation>> GetStudentLanguageInstructionProgramAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns a Task of the same KeyChange list as the synchronous call, with the same six
        /// optional parameters.
        /// </summary>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentLanguageInstructionProgramAssociationKeyChange>> KeyChangesStudentLanguageInstructionProgramAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexStudentLanguageInstructionProgramAssociationKeyChange>>> KeyChangesStudentLanguageInstructionProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostStudentLanguageInstructionProgramAssociationAsync(RalvoBexStudentLanguageInstructionProgramAssociation studentLanguageInstructionProgramAssociation);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> PostStudentLanguageInstructionProgramAssociationAsyncWithHttpInfo(RalvoBexStudentLanguageInstructionProgramAssociation studentLanguageInstructionProgramAssociation);
        /// <summary>
        /// Matches the synchronous put: id first, then body, then an optional ifMatch, and returns
        /// a bare Task.
        /// </summary>
        System.Threading.Tasks.Task PutStudentLanguageInstructionProgramAssociationAsync(string id, RalvoBexStudentLanguageInstructionProgramAssociation studentLanguageInstructionProgramAssociation, string ifMatch = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> PutStudentLanguageInstructionProgramAssociationAsyncWithHttpInfo(string id, RalvoBexStudentLanguageInstructionProgramAssociation studentLanguageInstructionProgramAssociation, string ifMatch = null);
    }
}
