/*
 * Declares the client contract for a second resource collection with the same seven operations as
 * the attendance-event interface: delete by id, list deletions, filtered list, get by id, list key
 * changes, create and replace. Each operation comes in blocking and Task-returning forms, and each
 * of those in a plain form and a WithHttpInfo form that returns ApiResponse. Only the model types
 * and the list filters differ, so the two interfaces can be kept in step when one of them changes.
 * Nothing here holds state or fixes a call order.
 */
namespace MelbeLix.Sdk.v6.Api.Resources
{
    using MelbeLix.Sdk.v6.Models.Resources;
    using MelbeLix.Sdk.Client;
    using System;
    using System.Threading.Tasks;
    using System.Collections.Generic;

    /// <summary>
    /// Any implementation must meet IApiAccessor as well. The 28 members split into 14 blocking and
    /// 14 async, so a new operation needs four matching declarations.
    /// </summary>
    public interface IStudentLanguageInstructionProgramAssociationsApi : IApiAccessor
    {
        /// <summary>
        /// Deleting needs the id; ifMatch is optional and defaults to null. A caller that needs the
        /// response wrapper uses the WithHttpInfo form below.
        /// </summary>
        void DeleteStudentLanguageInstructionProgramAssociationById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteStudentLanguageInstructionProgramAssociationByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// The six paging and change-version parameters match the key-changes listing exactly, and
        /// since all default to null, a call with no arguments is valid.
        /// </summary>
        List<TrackedChangesRalvoBexStudentLanguageInstructionProgramAssociationDelete> DeletesStudentLanguageInstructionProgramAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexStudentLanguageInstructionProgramAssociationDelete>> DeletesStudentLanguageInstructionProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// All fourteen parameters are optional. Unlike the attendance-event list, there is no id
        /// filter. Two organization filters sit side by side, educationOrganizationId and
        /// programEducationOrganizationId, both int?. dosage is int? and
        /// englishLearnerParticipation is bool?.
        /// </summary>
        List<RalvoBexStudentLanguageInstructionProgramAssociation> GetStudentLanguageInstructionProgramAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, int? dosage = null, bool? englishLearnerParticipation = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes the same parameters in the same order as the plain list call, but the list comes
        /// back inside ApiResponse rather than bare.
        /// </summary>
        ApiResponse<List<RalvoBexStudentLanguageInstructionProgramAssociation>> GetStudentLanguageInstructionProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, int? dosage = null, bool? englishLearnerParticipation = null, string snapshotIdentifier = null);
        /// <summary>
        /// The id is required, while ifNoneMatch and snapshotIdentifier are optional, in that
        /// order. Passing a snapshot without an ifNoneMatch value therefore needs a named argument
        /// or an explicit null in second place.
        /// </summary>
        RalvoBexStudentLanguageInstructionProgramAssociation GetStudentLanguageInstructionProgramAssociationsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexStudentLanguageInstructionProgramAssociation> GetStudentLanguageInstructionProgramAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Key changes take the same paging and change-version window as the deletions listing,
        /// with long bounds and an int offset and limit.
        /// </summary>
        List<TrackedChangesRalvoBexStudentLanguageInstructionProgramAssociationKeyChange> KeyChangesStudentLanguageInstructionProgramAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexStudentLanguageInstructionProgramAssociationKeyChange>> KeyChangesStudentLanguageInstructionProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Creation passes only the model; there is no id parameter, unlike the replacement call
        /// below.
        /// </summary>
        void PostStudentLanguageInstructionProgramAssociation(RalvoBexStudentLanguageInstructionProgramAssociation studentLanguageInstructionProgramAssociation);
        ApiResponse<Object> PostStudentLanguageInstructionProgramAssociationWithHttpInfo(RalvoBexStudentLanguageInstructionProgramAssociation studentLanguageInstructionProgramAssociation);
        /// <summary>
        /// Both id and model are required and come before the optional ifMatch, so a positional
        /// call reads (id, model) or (id, model, ifMatch).
        /// </summary>
        void PutStudentLanguageInstructionProgramAssociation(string id, RalvoBexStudentLanguageInstructionProgramAssociation studentLanguageInstructionProgramAssociation, string ifMatch = null);
        ApiResponse<Object> PutStudentLanguageInstructionProgramAssociationWithHttpInfo(string id, RalvoBexStudentLanguageInstructionProgramAssociation studentLanguageInstructionProgramAssociation, string ifMatch = null);
        /// <summary>
        /// Each async member mirrors a blocking member above with the same parameters, returning a
        /// plain Task where the blocking form is void.
        /// </summary>
        Task DeleteStudentLanguageInstructionProgramAssociationByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteStudentLanguageInstructionProgramAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<TrackedChangesRalvoBexStudentLanguageInstructionProgramAssociationDelete>> DeletesStudentLanguageInstructionProgramAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexStudentLanguageInstructionProgramAssociationDelete>>> DeletesStudentLanguageInstructionProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Keep this parameter list in the same order as the blocking list call, because callers
        /// passing positional arguments rely on the two matching.
        /// </summary>
        Task<List<RalvoBexStudentLanguageInstructionProgramAssociation>> GetStudentLanguageInstructionProgramAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, int? dosage = null, bool? englishLearnerParticipation = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexStudentLanguageInstructionProgramAssociation>>> GetStudentLanguageInstructionProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, int? dosage = null, bool? englishLearnerParticipation = null, string snapshotIdentifier = null);
        Task<RalvoBexStudentLanguageInstructionProgramAssociation> GetStudentLanguageInstructionProgramAssociationsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexStudentLanguageInstructionProgramAssociation>> GetStudentLanguageInstructionProgramAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<List<TrackedChangesRalvoBexStudentLanguageInstructionProgramAssociationKeyChange>> KeyChangesStudentLanguageInstructionProgramAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The wrapper variants put Async before WithHttpInfo in the name, the same as every other
        /// async wrapper here.
        /// </summary>
        Task<ApiResponse<List<TrackedChangesRalvoBexStudentLanguageInstructionProgramAssociationKeyChange>>> KeyChangesStudentLanguageInstructionProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task PostStudentLanguageInstructionProgramAssociationAsync(RalvoBexStudentLanguageInstructionProgramAssociation studentLanguageInstructionProgramAssociation);
        Task<ApiResponse<Object>> PostStudentLanguageInstructionProgramAssociationAsyncWithHttpInfo(RalvoBexStudentLanguageInstructionProgramAssociation studentLanguageInstructionProgramAssociation);
        Task PutStudentLanguageInstructionProgramAssociationAsync(string id, RalvoBexStudentLanguageInstructionProgramAssociation studentLanguageInstructionProgramAssociation, string ifMatch = null);
        Task<ApiResponse<Object>> PutStudentLanguageInstructionProgramAssociationAsyncWithHttpInfo(string id, RalvoBexStudentLanguageInstructionProgramAssociation studentLanguageInstructionProgramAssociation, string ifMatch = null);
    }
}
