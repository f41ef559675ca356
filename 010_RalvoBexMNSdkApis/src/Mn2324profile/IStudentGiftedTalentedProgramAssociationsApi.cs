/*
 * Declares the client contract for student gifted and talented program association records, using
 * the Mn-prefixed model types. It offers the same seven operations as the other association
 * interfaces: deleted-record and key-change listings, a filtered list, lookup, deletion and
 * replacement by id, and creation. Each operation appears in four forms with identical parameters:
 * plain, WithHttpInfo wrapping the result in ApiResponse, and Async versions of both returning a
 * Task. Reads produce Readable models while Post and Put take the Writable model.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RestSharp;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Mn2324profile;

namespace RalvoBex.MN.Sdk.Apis.Mn2324profile
{
    /// <summary>
    /// Implementers must provide twenty-eight members, one synchronous and one Task-returning
    /// version of each of fourteen signatures.
    /// </summary>
    public interface IStudentGiftedTalentedProgramAssociationsApi : IApiAccessor
    {
        /// <summary>
        /// All six arguments are nullable with null defaults, so omitting them leaves paging,
        /// change-version bounds, totalCount and snapshotIdentifier unset.
        /// </summary>
        List<TrackedChangesMnStudentGiftedTalentedProgramAssociationReadableDelete> DeletesStudentGiftedTalentedProgramAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Same list as the plain call, wrapped in ApiResponse for callers that need more than the
        /// body.
        /// </summary>
        ApiResponse<List<TrackedChangesMnStudentGiftedTalentedProgramAssociationReadableDelete>> DeletesStudentGiftedTalentedProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns nothing; the optional ifMatch string is null when not given.
        /// </summary>
        void DeletestudentGiftedTalentedProgramAssociationById(string id, string ifMatch = null);
        /// <summary>
        /// Object is the payload type because the plain delete has nothing to return.
        /// </summary>
        ApiResponse<Object> DeletestudentGiftedTalentedProgramAssociationByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Filters differ from the responsibility association list: there is no endDate or id
        /// argument, but there are program fields (programEducationOrganizationId, programName,
        /// programTypeDescriptor) and giftedTalentedParticipationDescriptor, each optional and null
        /// by default.
        /// </summary>
        List<MnStudentGiftedTalentedProgramAssociationReadable> GetStudentGiftedTalentedProgramAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string giftedTalentedParticipationDescriptor = null, string snapshotIdentifier = null);
        ApiResponse<List<MnStudentGiftedTalentedProgramAssociationReadable>> GetStudentGiftedTalentedProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string giftedTalentedParticipationDescriptor = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns one Readable record; ifNoneMatch and snapshotIdentifier are both optional and
        /// independent.
        /// </summary>
        MnStudentGiftedTalentedProgramAssociationReadable GetStudentGiftedTalentedProgramAssociationsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<MnStudentGiftedTalentedProgramAssociationReadable> GetStudentGiftedTalentedProgramAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Shares the deletes listing's six arguments but yields KeyChange tracked-change elements.
        /// </summary>
        List<TrackedChangesMnStudentGiftedTalentedProgramAssociationReadableKeyChange> KeyChangesStudentGiftedTalentedProgramAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesMnStudentGiftedTalentedProgramAssociationReadableKeyChange>> KeyChangesStudentGiftedTalentedProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Creation takes only the Writable body, with no id argument, and returns nothing.
        /// </summary>
        void PoststudentGiftedTalentedProgramAssociation(MnStudentGiftedTalentedProgramAssociationWritable studentGiftedTalentedProgramAssociation);
        ApiResponse<Object> PoststudentGiftedTalentedProgramAssociationWithHttpInfo(MnStudentGiftedTalentedProgramAssociationWritable studentGiftedTalentedProgramAssociation);
        /// <summary>
        /// id is passed separately from the Writable body, and ifMatch is optional.
        /// </summary>
        void PutstudentGiftedTalentedProgramAssociation(string id, MnStudentGiftedTalentedProgramAssociationWritable studentGiftedTalentedProgramAssociation, string ifMatch = null);
        ApiResponse<Object> PutstudentGiftedTalentedProgramAssociationWithHttpInfo(string id, MnStudentGiftedTalentedProgramAssociationWritable studentGiftedTalentedProgramAssociation, string ifMatch = null);
        /// <summary>
        /// The async members that follow repeat the synchronous signatures exactly, returning Task
        /// or Task of the same result type.
        /// </summary>
        Task<List<TrackedChangesMnStudentGiftedTalentedProgramAssociationReadableDelete>> DeletesStudentGiftedTalentedProgramAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesMnStudentGiftedTalentedProgramAssociationReadableDelete>>> DeletesStudentGiftedTalentedProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Plain Task, matching the void synchronous delete.
        /// </summary>
        Task DeletestudentGiftedTalentedProgramAssociationByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeletestudentGiftedTalentedProgramAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Carries all thirteen filter arguments of the synchronous list, so filter changes must be
        /// made in both versions.
        /// </summary>
        Task<List<MnStudentGiftedTalentedProgramAssociationReadable>> GetStudentGiftedTalentedProgramAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string giftedTalentedParticipationDescriptor = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<MnStudentGiftedTalentedProgramAssociationReadable>>> GetStudentGiftedTalentedProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string giftedTalentedParticipationDescriptor = null, string snapshotIdentifier = null);
        /// <summary>
        /// Async single-record lookup with the same optional ifNoneMatch and snapshotIdentifier.
        /// </summary>
        Task<MnStudentGiftedTalentedProgramAssociationReadable> GetStudentGiftedTalentedProgramAssociationsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<MnStudentGiftedTalentedProgramAssociationReadable>> GetStudentGiftedTalentedProgramAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Async key-change listing with the same six optional arguments.
        /// </summary>
        Task<List<TrackedChangesMnStudentGiftedTalentedProgramAssociationReadableKeyChange>> KeyChangesStudentGiftedTalentedProgramAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesMnStudentGiftedTalentedProgramAssociationReadableKeyChange>>> KeyChangesStudentGiftedTalentedProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The returned Task carries no value; completion is the only result.
        /// </summary>
        Task PoststudentGiftedTalentedProgramAssociationAsync(MnStudentGiftedTalentedProgramAssociationWritable studentGiftedTalentedProgramAssociation);
        Task<ApiResponse<Object>> PoststudentGiftedTalentedProgramAssociationAsyncWithHttpInfo(MnStudentGiftedTalentedProgramAssociationWritable studentGiftedTalentedProgramAssociation);
        /// <summary>
        /// Argument order matches the synchronous Put: id, body, optional ifMatch.
        /// </summary>
        Task PutstudentGiftedTalentedProgramAssociationAsync(string id, MnStudentGiftedTalentedProgramAssociationWritable studentGiftedTalentedProgramAssociation, string ifMatch = null);
        /// <summary>
        /// Final Put form, with the Object payload used by every void operation's WithHttpInfo
        /// variant.
        /// </summary>
        Task<ApiResponse<Object>> PutstudentGiftedTalentedProgramAssociationAsyncWithHttpInfo(string id, MnStudentGiftedTalentedProgramAssociationWritable studentGiftedTalentedProgramAssociation, string ifMatch = null);
    }
}
