/*
 * Declares the client contract for one resource. It covers seven operations: delete by id, a
 * deletions feed, a filtered listing, get by id, a key-changes feed, create and replace. Each
 * operation comes as a blocking call and as a Task-returning call. Each of those has a plain form
 * and a WithHttpInfo form whose result is ApiResponse of the same type; void plain forms pair with
 * ApiResponse<object>. The plain and WithHttpInfo forms of an operation take the same parameters,
 * so a caller can switch between them without changing arguments. Every optional parameter
 * defaults to null, and an implementer must also supply IApiAccessor's members.
 */
using RestSharp;
using System.Collections.Generic;
using System.Threading.Tasks;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Resources;

namespace RalvoBex.MN.Sdk.Apis.Resources
{
    /// <summary>
    /// Implementations must provide all 28 members. Each signature appears four times (sync, sync
    /// WithHttpInfo, async, async WithHttpInfo), so a parameter change to one must be repeated in
    /// its three siblings.
    /// </summary>
    public interface IStudentEducationOrganizationAssociationsApi : IApiAccessor
    {
        /// <summary>
        /// Only the id is required; ifMatch is optional. Nothing is returned, so a caller that
        /// needs the response itself uses the WithHttpInfo sibling.
        /// </summary>
        void DeleteStudentEducationOrganizationAssociationById(string id, string ifMatch = null);
        /// <summary>
        /// Same inputs as the void form above. The result is typed ApiResponse&lt;object&gt;
        /// because the operation declares no payload type of its own.
        /// </summary>
        ApiResponse<object> DeleteStudentEducationOrganizationAssociationByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Paging (offset, limit), the change-version window (minChangeVersion, maxChangeVersion),
        /// totalCount and snapshotIdentifier are all nullable, so any mix may be left out. The
        /// result is a list of TrackedChanges Delete records, not full entities.
        /// </summary>
        List<TrackedChangesRalvoBexStudentEducationOrganizationAssociationDelete> DeletesStudentEducationOrganizationAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexStudentEducationOrganizationAssociationDelete>> DeletesStudentEducationOrganizationAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The widest signature in this contract has 22 parameters: five paging, window and count
        /// values, then 17 entity filters ending with snapshotIdentifier. Pass filters by name,
        /// e.g. limit: 25, studentUniqueId: s. A positional call reaching studentUniqueId would
        /// need six nulls before it.
        /// </summary>
        List<RalvoBexStudentEducationOrganizationAssociation> GetStudentEducationOrganizationAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationId = null, string studentUniqueId = null, string barrierToInternetAccessInResidenceDescriptor = null, string internetAccessTypeInResidenceDescriptor = null, string internetPerformanceInResidenceDescriptor = null, string limitedEnglishProficiencyDescriptor = null, string oldEthnicityDescriptor = null, string primaryLearningDeviceAccessDescriptor = null, string primaryLearningDeviceAwayFromSchoolDescriptor = null, string primaryLearningDeviceProviderDescriptor = null, string sexDescriptor = null, bool? hispanicLatinoEthnicity = null, string id = null, bool? internetAccessInResidence = null, string loginId = null, string profileThumbnail = null, string snapshotIdentifier = null);
        /// <summary>
        /// The parameter order must stay identical to the plain form above, so that positional
        /// callers get the same binding from either overload.
        /// </summary>
        ApiResponse<List<RalvoBexStudentEducationOrganizationAssociation>> GetStudentEducationOrganizationAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationId = null, string studentUniqueId = null, string barrierToInternetAccessInResidenceDescriptor = null, string internetAccessTypeInResidenceDescriptor = null, string internetPerformanceInResidenceDescriptor = null, string limitedEnglishProficiencyDescriptor = null, string oldEthnicityDescriptor = null, string primaryLearningDeviceAccessDescriptor = null, string primaryLearningDeviceAwayFromSchoolDescriptor = null, string primaryLearningDeviceProviderDescriptor = null, string sexDescriptor = null, bool? hispanicLatinoEthnicity = null, string id = null, bool? internetAccessInResidence = null, string loginId = null, string profileThumbnail = null, string snapshotIdentifier = null);
        /// <summary>
        /// The id is required, while ifNoneMatch and snapshotIdentifier default to null. This
        /// returns one entity rather than the list that the filtered query yields.
        /// </summary>
        RalvoBexStudentEducationOrganizationAssociation GetStudentEducationOrganizationAssociationsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexStudentEducationOrganizationAssociation> GetStudentEducationOrganizationAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes the same six optional parameters as the deletions feed but yields KeyChange
        /// records instead of Delete records. A caller can reuse one set of paging and window
        /// arguments for both feeds.
        /// </summary>
        List<TrackedChangesRalvoBexStudentEducationOrganizationAssociationKeyChange> KeyChangesStudentEducationOrganizationAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexStudentEducationOrganizationAssociationKeyChange>> KeyChangesStudentEducationOrganizationAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create takes only the entity body and no separate id, in contrast to the Put pair below,
        /// which needs both.
        /// </summary>
        void PostStudentEducationOrganizationAssociation(RalvoBexStudentEducationOrganizationAssociation studentEducationOrganizationAssociation);
        ApiResponse<object> PostStudentEducationOrganizationAssociationWithHttpInfo(RalvoBexStudentEducationOrganizationAssociation studentEducationOrganizationAssociation);
        /// <summary>
        /// The id travels separately from the body object. ifMatch is the optional last argument,
        /// in the same position as in the delete-by-id signature.
        /// </summary>
        void PutStudentEducationOrganizationAssociation(string id, RalvoBexStudentEducationOrganizationAssociation studentEducationOrganizationAssociation, string ifMatch = null);
        ApiResponse<object> PutStudentEducationOrganizationAssociationWithHttpInfo(string id, RalvoBexStudentEducationOrganizationAssociation studentEducationOrganizationAssociation, string ifMatch = null);
        /// <summary>
        /// From here down every member returns Task or Task&lt;T&gt; and keeps the exact parameter
        /// list of its synchronous counterpart. For example, this mirrors
        /// DeleteStudentEducationOrganizationAssociationById, and a non-generic Task stands in for
        /// its void return.
        /// </summary>
        Task DeleteStudentEducationOrganizationAssociationByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<object>> DeleteStudentEducationOrganizationAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// This is the async twin of the deletions feed, with Task&lt;List&lt;...Delete&gt;&gt;
        /// replacing the bare list.
        /// </summary>
        Task<List<TrackedChangesRalvoBexStudentEducationOrganizationAssociationDelete>> DeletesStudentEducationOrganizationAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexStudentEducationOrganizationAssociationDelete>>> DeletesStudentEducationOrganizationAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// This is the async twin of the 22-parameter query, so the same named-argument advice
        /// applies here.
        /// </summary>
        Task<List<RalvoBexStudentEducationOrganizationAssociation>> GetStudentEducationOrganizationAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationId = null, string studentUniqueId = null, string barrierToInternetAccessInResidenceDescriptor = null, string internetAccessTypeInResidenceDescriptor = null, string internetPerformanceInResidenceDescriptor = null, string limitedEnglishProficiencyDescriptor = null, string oldEthnicityDescriptor = null, string primaryLearningDeviceAccessDescriptor = null, string primaryLearningDeviceAwayFromSchoolDescriptor = null, string primaryLearningDeviceProviderDescriptor = null, string sexDescriptor = null, bool? hispanicLatinoEthnicity = null, string id = null, bool? internetAccessInResidence = null, string loginId = null, string profileThumbnail = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexStudentEducationOrganizationAssociation>>> GetStudentEducationOrganizationAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationId = null, string studentUniqueId = null, string barrierToInternetAccessInResidenceDescriptor = null, string internetAccessTypeInResidenceDescriptor = null, string internetPerformanceInResidenceDescriptor = null, string limitedEnglishProficiencyDescriptor = null, string oldEthnicityDescriptor = null, string primaryLearningDeviceAccessDescriptor = null, string primaryLearningDeviceAwayFromSchoolDescriptor = null, string primaryLearningDeviceProviderDescriptor = null, string sexDescriptor = null, bool? hispanicLatinoEthnicity = null, string id = null, bool? internetAccessInResidence = null, string loginId = null, string profileThumbnail = null, string snapshotIdentifier = null);
        /// <summary>
        /// Awaiting this yields a single entity; ifNoneMatch and snapshotIdentifier stay optional,
        /// as in the sync form.
        /// </summary>
        Task<RalvoBexStudentEducationOrganizationAssociation> GetStudentEducationOrganizationAssociationsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexStudentEducationOrganizationAssociation>> GetStudentEducationOrganizationAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<List<TrackedChangesRalvoBexStudentEducationOrganizationAssociationKeyChange>> KeyChangesStudentEducationOrganizationAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexStudentEducationOrganizationAssociationKeyChange>>> KeyChangesStudentEducationOrganizationAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns a non-generic Task, so awaiting it produces no value; use the WithHttpInfo twin
        /// below to get the ApiResponse&lt;object&gt;.
        /// </summary>
        Task PostStudentEducationOrganizationAssociationAsync(RalvoBexStudentEducationOrganizationAssociation studentEducationOrganizationAssociation);
        Task<ApiResponse<object>> PostStudentEducationOrganizationAssociationAsyncWithHttpInfo(RalvoBexStudentEducationOrganizationAssociation studentEducationOrganizationAssociation);
        /// <summary>
        /// This mirrors the synchronous Put, with the id first, the body second and ifMatch
        /// optional.
        /// </summary>
        Task PutStudentEducationOrganizationAssociationAsync(string id, RalvoBexStudentEducationOrganizationAssociation studentEducationOrganizationAssociation, string ifMatch = null);
        Task<ApiResponse<object>> PutStudentEducationOrganizationAssociationAsyncWithHttpInfo(string id, RalvoBexStudentEducationOrganizationAssociation studentEducationOrganizationAssociation, string ifMatch = null);
    }
}
