/*
 * Declares the operations a caller uses on student education organization association records:
 * deleting one by id, listing deletions and key changes, querying with filters, fetching one by
 * id, creating and replacing. Each operation appears in four forms: a blocking call that returns
 * only the payload or nothing, a blocking WithHttpInfo call that returns an ApiResponse wrapper,
 * and Task-returning versions of both. The four forms of one operation take the same arguments in
 * the same order, so a caller can switch between them without changing the call's arguments. Every
 * argument after the required ones defaults to null and may be left out.
 */
using System;
using System.Collections.Generic;
using MelbeLix.Sdk.v6.Models.Composites;
using MelbeLix.Sdk.Client;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// Extends IApiAccessor, so any implementation has to satisfy that interface's members as well
    /// as the operations below.
    /// </summary>
    public interface IStudentEducationOrganizationAssociationsApi : IApiAccessor
    {
        /// <summary>
        /// Only id is required. ifMatch defaults to null, so a plain call passes none. The void
        /// return gives the caller nothing to inspect, and the WithHttpInfo form below is the one
        /// to use when the wrapped response is needed.
        /// </summary>
        void DeleteStudentEducationOrganizationAssociationById(string id, string ifMatch = null);
        /// <summary>
        /// Takes the same arguments as the void form and differs only in returning
        /// ApiResponse&lt;Object&gt;, so switching between the two never changes a call's
        /// arguments.
        /// </summary>
        ApiResponse<Object> DeleteStudentEducationOrganizationAssociationByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// All six arguments are nullable and default to null, so named arguments select just the
        /// ones wanted. For example, DeletesStudentEducationOrganizationAssociations(limit: 25,
        /// minChangeVersion: 1000) leaves offset, maxChangeVersion, totalCount and
        /// snapshotIdentifier null. The change versions are long? while offset and limit are int?.
        /// </summary>
        List<TrackedChangesRalvoBexStudentEducationOrganizationAssociationDelete> DeletesStudentEducationOrganizationAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexStudentEducationOrganizationAssociationDelete>> DeletesStudentEducationOrganizationAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Most of these filters are strings and sit next to each other. Swapping two descriptor
        /// arguments in a positional call still compiles, so named arguments are the only guard
        /// against filtering on the wrong field. educationOrganizationId is an int? and the three
        /// flags are bool?, unlike the other filters.
        /// </summary>
        List<RalvoBexStudentEducationOrganizationAssociation> GetStudentEducationOrganizationAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationId = null, string studentUniqueId = null, string barrierToInternetAccessInResidenceDescriptor = null, string internetAccessTypeInResidenceDescriptor = null, string internetPerformanceInResidenceDescriptor = null, string limitedEnglishProficiencyDescriptor = null, string oldEthnicityDescriptor = null, string primaryLearningDeviceAccessDescriptor = null, string primaryLearningDeviceAwayFromSchoolDescriptor = null, string primaryLearningDeviceProviderDescriptor = null, string sexDescriptor = null, bool? hispanicLatinoEthnicity = null, string id = null, bool? internetAccessInResidence = null, string loginId = null, string profileThumbnail = null, string snapshotIdentifier = null);
        /// <summary>
        /// Its parameter list must stay identical to the one above and to both async versions. A
        /// filter added to only one of the four forms breaks the rule that every form takes the
        /// same arguments.
        /// </summary>
        ApiResponse<List<RalvoBexStudentEducationOrganizationAssociation>> GetStudentEducationOrganizationAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationId = null, string studentUniqueId = null, string barrierToInternetAccessInResidenceDescriptor = null, string internetAccessTypeInResidenceDescriptor = null, string internetPerformanceInResidenceDescriptor = null, string limitedEnglishProficiencyDescriptor = null, string oldEthnicityDescriptor = null, string primaryLearningDeviceAccessDescriptor = null, string primaryLearningDeviceAwayFromSchoolDescriptor = null, string primaryLearningDeviceProviderDescriptor = null, string sexDescriptor = null, bool? hispanicLatinoEthnicity = null, string id = null, bool? internetAccessInResidence = null, string loginId = null, string profileThumbnail = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns a single model rather than a list. ifNoneMatch and snapshotIdentifier are
        /// optional strings, so GetStudentEducationOrganizationAssociationsById(id) alone is a
        /// valid call.
        /// </summary>
        RalvoBexStudentEducationOrganizationAssociation GetStudentEducationOrganizationAssociationsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexStudentEducationOrganizationAssociation> GetStudentEducationOrganizationAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Shares its exact parameter set with the deletion listing above. The only difference is
        /// the element type of the returned list, KeyChange instead of Delete.
        /// </summary>
        List<TrackedChangesRalvoBexStudentEducationOrganizationAssociationKeyChange> KeyChangesStudentEducationOrganizationAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexStudentEducationOrganizationAssociationKeyChange>> KeyChangesStudentEducationOrganizationAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes only the model and no separate id, unlike Put below, which takes both.
        /// </summary>
        void PostStudentEducationOrganizationAssociation(RalvoBexStudentEducationOrganizationAssociation studentEducationOrganizationAssociation);
        ApiResponse<Object> PostStudentEducationOrganizationAssociationWithHttpInfo(RalvoBexStudentEducationOrganizationAssociation studentEducationOrganizationAssociation);
        /// <summary>
        /// id comes first as its own argument and the model comes second. ifMatch is last and
        /// optional, matching the delete-by-id signature.
        /// </summary>
        void PutStudentEducationOrganizationAssociation(string id, RalvoBexStudentEducationOrganizationAssociation studentEducationOrganizationAssociation, string ifMatch = null);
        ApiResponse<Object> PutStudentEducationOrganizationAssociationWithHttpInfo(string id, RalvoBexStudentEducationOrganizationAssociation studentEducationOrganizationAssociation, string ifMatch = null);

        /// <summary>
        /// The async block repeats the blocking block above in the same order. An operation added
        /// to one block needs its counterpart in the other, or implementations and callers of the
        /// two styles fall out of step.
        /// </summary>
        System.Threading.Tasks.Task DeleteStudentEducationOrganizationAssociationByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteStudentEducationOrganizationAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Returns a Task of the same list type as the blocking version, so awaiting it gives the
        /// same result shape.
        /// </summary>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentEducationOrganizationAssociationDelete>> DeletesStudentEducationOrganizationAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentEducationOrganizationAssociationDelete>>> DeletesStudentEducationOrganizationAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// This long parameter list must be kept identical to the blocking query above, including
        /// the order of the many same-typed string filters.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexStudentEducationOrganizationAssociation>> GetStudentEducationOrganizationAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationId = null, string studentUniqueId = null, string barrierToInternetAccessInResidenceDescriptor = null, string internetAccessTypeInResidenceDescriptor = null, string internetPerformanceInResidenceDescriptor = null, string limitedEnglishProficiencyDescriptor = null, string oldEthnicityDescriptor = null, string primaryLearningDeviceAccessDescriptor = null, string primaryLearningDeviceAwayFromSchoolDescriptor = null, string primaryLearningDeviceProviderDescriptor = null, string sexDescriptor = null, bool? hispanicLatinoEthnicity = null, string id = null, bool? internetAccessInResidence = null, string loginId = null, string profileThumbnail = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStudentEducationOrganizationAssociation>>> GetStudentEducationOrganizationAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationId = null, string studentUniqueId = null, string barrierToInternetAccessInResidenceDescriptor = null, string internetAccessTypeInResidenceDescriptor = null, string internetPerformanceInResidenceDescriptor = null, string limitedEnglishProficiencyDescriptor = null, string oldEthnicityDescriptor = null, string primaryLearningDeviceAccessDescriptor = null, string primaryLearningDeviceAwayFromSchoolDescriptor = null, string primaryLearningDeviceProviderDescriptor = null, string sexDescriptor = null, bool? hispanicLatinoEthnicity = null, string id = null, bool? internetAccessInResidence = null, string loginId = null, string profileThumbnail = null, string snapshotIdentifier = null);
        /// <summary>
        /// Task counterpart of the fetch by id. Only id is required.
        /// </summary>
        System.Threading.Tasks.Task<RalvoBexStudentEducationOrganizationAssociation> GetStudentEducationOrganizationAssociationsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexStudentEducationOrganizationAssociation>> GetStudentEducationOrganizationAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Task counterpart of the key-change listing, with the same six optional paging and
        /// version arguments.
        /// </summary>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentEducationOrganizationAssociationKeyChange>> KeyChangesStudentEducationOrganizationAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentEducationOrganizationAssociationKeyChange>>> KeyChangesStudentEducationOrganizationAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The plain Task result carries no value. The AsyncWithHttpInfo version below returns a
        /// Task of ApiResponse&lt;Object&gt; for callers that need the wrapper.
        /// </summary>
        System.Threading.Tasks.Task PostStudentEducationOrganizationAssociationAsync(RalvoBexStudentEducationOrganizationAssociation studentEducationOrganizationAssociation);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostStudentEducationOrganizationAssociationAsyncWithHttpInfo(RalvoBexStudentEducationOrganizationAssociation studentEducationOrganizationAssociation);
        /// <summary>
        /// Task counterpart of the replace operation, with the same required id and model and the
        /// same optional ifMatch.
        /// </summary>
        System.Threading.Tasks.Task PutStudentEducationOrganizationAssociationAsync(string id, RalvoBexStudentEducationOrganizationAssociation studentEducationOrganizationAssociation, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutStudentEducationOrganizationAssociationAsyncWithHttpInfo(string id, RalvoBexStudentEducationOrganizationAssociation studentEducationOrganizationAssociation, string ifMatch = null);
    }
}
