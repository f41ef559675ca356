/*
 * Declares, in two partial parts of one interface, the client contract for student education
 * organization association records: delete by id, list deleted entries, list records, fetch by id,
 * create, and replace by id. The first part extends IApiAccessor and holds the blocking methods;
 * the second part holds one Task-returning counterpart for each of them. Every operation has a
 * plain form and a WithHttpInfo form that wraps the same result in ApiResponse. The shape matches
 * the sibling association interfaces, but this one's list query takes a much wider set of filters.
 */
namespace DormeRel.Sdk.v3.Api.Resources
{
	using System.Collections.Generic;
	using DormeRel.Sdk.Client;
    using DormeRel.Sdk.v3.Models.Resources;
        
    public partial interface IStudentEducationOrganizationAssociationsApi : IApiAccessor
    {
        /// <summary>
        /// Only id is required; ifMatch defaults to null. The void return gives the caller no
        /// result, while the WithHttpInfo twin returns ApiResponse&lt;object&gt;.
        /// </summary>
        void DeleteStudentEducationOrganizationAssociationById(string id, string ifMatch = null);
        ApiResponse<object> DeleteStudentEducationOrganizationAssociationByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Lists DeletedResource entries, not association records. It takes only paging (int?
        /// offset and limit), long? change-version bounds and a snapshotIdentifier, all null by
        /// default, with none of the field filters the Get list offers.
        /// </summary>
        List<DeletedResource> DeletesStudentEducationOrganizationAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<List<DeletedResource>> DeletesStudentEducationOrganizationAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Besides paging, the change-version bounds and totalCount, this list takes int?
        /// educationOrganizationId, studentUniqueId, nine descriptor strings, two bool? flags
        /// (hispanicLatinoEthnicity, internetAccessInResidence), id, loginId, profileThumbnail and
        /// snapshotIdentifier. All default to null. Most are strings in a long run, so callers
        /// should use named arguments; a positional call that skips or reorders one still compiles
        /// and puts a value into the wrong filter.
        /// </summary>
        List<RalvoBexStudentEducationOrganizationAssociation> GetStudentEducationOrganizationAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationId = null, string studentUniqueId = null, string barrierToInternetAccessInResidenceDescriptor = null, string internetAccessTypeInResidenceDescriptor = null, string internetPerformanceInResidenceDescriptor = null, string limitedEnglishProficiencyDescriptor = null, string oldEthnicityDescriptor = null, string primaryLearningDeviceAccessDescriptor = null, string primaryLearningDeviceAwayFromSchoolDescriptor = null, string primaryLearningDeviceProviderDescriptor = null, string sexDescriptor = null, bool? hispanicLatinoEthnicity = null, string id = null, bool? internetAccessInResidence = null, string loginId = null, string profileThumbnail = null, string snapshotIdentifier = null);
        /// <summary>
        /// Same parameters, in the same order, as the plain list above. Only the return type
        /// changes, to ApiResponse wrapping the list, so any filter added to one method must be
        /// added at the same position in the other.
        /// </summary>
        ApiResponse<List<RalvoBexStudentEducationOrganizationAssociation>> GetStudentEducationOrganizationAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationId = null, string studentUniqueId = null, string barrierToInternetAccessInResidenceDescriptor = null, string internetAccessTypeInResidenceDescriptor = null, string internetPerformanceInResidenceDescriptor = null, string limitedEnglishProficiencyDescriptor = null, string oldEthnicityDescriptor = null, string primaryLearningDeviceAccessDescriptor = null, string primaryLearningDeviceAwayFromSchoolDescriptor = null, string primaryLearningDeviceProviderDescriptor = null, string sexDescriptor = null, bool? hispanicLatinoEthnicity = null, string id = null, bool? internetAccessInResidence = null, string loginId = null, string profileThumbnail = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns one record for the required id. ifNoneMatch and snapshotIdentifier are optional
        /// strings that default to null.
        /// </summary>
        RalvoBexStudentEducationOrganizationAssociation GetStudentEducationOrganizationAssociationsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexStudentEducationOrganizationAssociation> GetStudentEducationOrganizationAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create takes only the record body. Unlike Put below, there is no separate id and no
        /// ifMatch argument.
        /// </summary>
        void PostStudentEducationOrganizationAssociation(RalvoBexStudentEducationOrganizationAssociation studentEducationOrganizationAssociation);
        ApiResponse<object> PostStudentEducationOrganizationAssociationWithHttpInfo(RalvoBexStudentEducationOrganizationAssociation studentEducationOrganizationAssociation);
        /// <summary>
        /// Replace needs both the id string and the record body. ifMatch is an optional trailing
        /// string, so a positional swap with id would still compile.
        /// </summary>
        void PutStudentEducationOrganizationAssociation(string id, RalvoBexStudentEducationOrganizationAssociation studentEducationOrganizationAssociation, string ifMatch = null);
        ApiResponse<object> PutStudentEducationOrganizationAssociationWithHttpInfo(string id, RalvoBexStudentEducationOrganizationAssociation studentEducationOrganizationAssociation, string ifMatch = null);
    }
}
namespace DormeRel.Sdk.v3.Api.Resources
{
	using System.Collections.Generic;
	using DormeRel.Sdk.Client;
    using DormeRel.Sdk.v3.Models.Resources;

    public partial interface IStudentEducationOrganizationAssociationsApi
    {
        /// <summary>
        /// Task-returning half of the interface: each blocking method above has one counterpart
        /// here, with the suffix order Async then WithHttpInfo and the same parameter list.
        /// </summary>
        System.Threading.Tasks.Task DeleteStudentEducationOrganizationAssociationByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteStudentEducationOrganizationAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<DeletedResource>> DeletesStudentEducationOrganizationAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<DeletedResource>>> DeletesStudentEducationOrganizationAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Repeats the full filter list of the blocking Get, defaults included; keep the order
        /// identical so named and positional calls behave the same for sync and async callers.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexStudentEducationOrganizationAssociation>> GetStudentEducationOrganizationAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationId = null, string studentUniqueId = null, string barrierToInternetAccessInResidenceDescriptor = null, string internetAccessTypeInResidenceDescriptor = null, string internetPerformanceInResidenceDescriptor = null, string limitedEnglishProficiencyDescriptor = null, string oldEthnicityDescriptor = null, string primaryLearningDeviceAccessDescriptor = null, string primaryLearningDeviceAwayFromSchoolDescriptor = null, string primaryLearningDeviceProviderDescriptor = null, string sexDescriptor = null, bool? hispanicLatinoEthnicity = null, string id = null, bool? internetAccessInResidence = null, string loginId = null, string profileThumbnail = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStudentEducationOrganizationAssociation>>> GetStudentEducationOrganizationAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationId = null, string studentUniqueId = null, string barrierToInternetAccessInResidenceDescriptor = null, string internetAccessTypeInResidenceDescriptor = null, string internetPerformanceInResidenceDescriptor = null, string limitedEnglishProficiencyDescriptor = null, string oldEthnicityDescriptor = null, string primaryLearningDeviceAccessDescriptor = null, string primaryLearningDeviceAwayFromSchoolDescriptor = null, string primaryLearningDeviceProviderDescriptor = null, string sexDescriptor = null, bool? hispanicLatinoEthnicity = null, string id = null, bool? internetAccessInResidence = null, string loginId = null, string profileThumbnail = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexStudentEducationOrganizationAssociation> GetStudentEducationOrganizationAssociationsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexStudentEducationOrganizationAssociation>> GetStudentEducationOrganizationAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostStudentEducationOrganizationAssociationAsync(RalvoBexStudentEducationOrganizationAssociation studentEducationOrganizationAssociation);
        System.Threading.Tasks.Task<ApiResponse<object>> PostStudentEducationOrganizationAssociationAsyncWithHttpInfo(RalvoBexStudentEducationOrganizationAssociation studentEducationOrganizationAssociation);
        System.Threading.Tasks.Task PutStudentEducationOrganizationAssociationAsync(string id, RalvoBexStudentEducationOrganizationAssociation studentEducationOrganizationAssociation, string ifMatch = null);
        /// <summary>
        /// The last async member mirrors the blocking Put: id first, then the record, then an
        /// optional ifMatch, with the result as Task&lt;ApiResponse&lt;object&gt;&gt;.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<object>> PutStudentEducationOrganizationAssociationAsyncWithHttpInfo(string id, RalvoBexStudentEducationOrganizationAssociation studentEducationOrganizationAssociation, string ifMatch = null);
    }
}
