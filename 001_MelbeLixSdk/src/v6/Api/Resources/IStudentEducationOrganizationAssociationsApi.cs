/*
 * Declares the client contract for the student education organization association resource, laid
 * out like the early learning association interface: a synchronous region and an asynchronous
 * region that match operation for operation. Each operation has a plain form returning the payload
 * or nothing and a WithHttpInfo form returning ApiResponse of the same type. The operations are
 * delete by id, read by id, a filtered list query, create, replace by id, and the two
 * change-tracking reads for deletions and key changes. The model types carry a RalvoBex prefix
 * where the early learning interface uses Ne. No parameter is a DateTime, so System is not
 * imported.
 */
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Resources;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace MelbeLix.Sdk.v6.Api.Resources
{
    /// <summary>
    /// Extends IApiAccessor, so an implementing class must also supply that interface's members.
    /// </summary>
    public interface IStudentEducationOrganizationAssociationsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// id is required and ifMatch defaults to null; this form returns nothing, so use the
        /// WithHttpInfo form below to inspect the response.
        /// </summary>
        void DeleteStudentEducationOrganizationAssociationById (string id, string ifMatch = null);

        /// <summary>
        /// Same delete; the result is ApiResponse&lt;object&gt; because no model type is declared
        /// for it.
        /// </summary>
        ApiResponse<object> DeleteStudentEducationOrganizationAssociationByIdWithHttpInfo (string id, string ifMatch = null);

        /// <summary>
        /// Returns deleted-record entries filtered only by paging, the long? change-version window,
        /// the totalCount flag and snapshotIdentifier, all nullable with null defaults.
        /// </summary>
        List<TrackedChangesRalvoBexStudentEducationOrganizationAssociationDelete> DeletesStudentEducationOrganizationAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        ApiResponse<List<TrackedChangesRalvoBexStudentEducationOrganizationAssociationDelete>> DeletesStudentEducationOrganizationAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// This query takes 22 parameters: the five shared paging and version ones, then
        /// educationOrganizationId and studentUniqueId, then nine descriptor strings, then
        /// hispanicLatinoEthnicity, id, internetAccessInResidence, loginId and profileThumbnail,
        /// with snapshotIdentifier last. Long runs of adjacent string parameters mean a positional
        /// call that skips or reorders one still compiles but binds the value to the wrong filter,
        /// so pass arguments by name.
        /// </summary>
        List<RalvoBexStudentEducationOrganizationAssociation> GetStudentEducationOrganizationAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationId = null, string studentUniqueId = null, string barrierToInternetAccessInResidenceDescriptor = null, string internetAccessTypeInResidenceDescriptor = null, string internetPerformanceInResidenceDescriptor = null, string limitedEnglishProficiencyDescriptor = null, string oldEthnicityDescriptor = null, string primaryLearningDeviceAccessDescriptor = null, string primaryLearningDeviceAwayFromSchoolDescriptor = null, string primaryLearningDeviceProviderDescriptor = null, string sexDescriptor = null, bool? hispanicLatinoEthnicity = null, string id = null, bool? internetAccessInResidence = null, string loginId = null, string profileThumbnail = null, string snapshotIdentifier = null);

        /// <summary>
        /// Here id is an optional filter on the list with a null default, unlike the required id of
        /// the ById methods; the WithHttpInfo form keeps the same 22 parameters in the same order.
        /// </summary>
        ApiResponse<List<RalvoBexStudentEducationOrganizationAssociation>> GetStudentEducationOrganizationAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationId = null, string studentUniqueId = null, string barrierToInternetAccessInResidenceDescriptor = null, string internetAccessTypeInResidenceDescriptor = null, string internetPerformanceInResidenceDescriptor = null, string limitedEnglishProficiencyDescriptor = null, string oldEthnicityDescriptor = null, string primaryLearningDeviceAccessDescriptor = null, string primaryLearningDeviceAwayFromSchoolDescriptor = null, string primaryLearningDeviceProviderDescriptor = null, string sexDescriptor = null, bool? hispanicLatinoEthnicity = null, string id = null, bool? internetAccessInResidence = null, string loginId = null, string profileThumbnail = null, string snapshotIdentifier = null);

        /// <summary>
        /// Single-record read; only id is required, and ifNoneMatch and snapshotIdentifier default
        /// to null.
        /// </summary>
        RalvoBexStudentEducationOrganizationAssociation GetStudentEducationOrganizationAssociationsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        ApiResponse<RalvoBexStudentEducationOrganizationAssociation> GetStudentEducationOrganizationAssociationsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Takes the same six parameters as the deletes read but returns key-change entries, so
        /// both reads can share one change-version window.
        /// </summary>
        List<TrackedChangesRalvoBexStudentEducationOrganizationAssociationKeyChange> KeyChangesStudentEducationOrganizationAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        ApiResponse<List<TrackedChangesRalvoBexStudentEducationOrganizationAssociationKeyChange>> KeyChangesStudentEducationOrganizationAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Create takes only the record, with no id or ifMatch.
        /// </summary>
        void PostStudentEducationOrganizationAssociation(RalvoBexStudentEducationOrganizationAssociation studentEducationOrganizationAssociation);

        ApiResponse<object> PostStudentEducationOrganizationAssociationWithHttpInfo(RalvoBexStudentEducationOrganizationAssociation studentEducationOrganizationAssociation);

        /// <summary>
        /// Replace takes arguments in the order id, record, then the optional ifMatch; the record
        /// comes second, unlike Post where it is the only argument.
        /// </summary>
        void PutStudentEducationOrganizationAssociation(string id, RalvoBexStudentEducationOrganizationAssociation studentEducationOrganizationAssociation, string ifMatch = null);

        ApiResponse<object> PutStudentEducationOrganizationAssociationWithHttpInfo(string id, RalvoBexStudentEducationOrganizationAssociation studentEducationOrganizationAssociation, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// The asynchronous region mirrors each synchronous operation with identical parameters and
        /// defaults; void becomes Task and T becomes Task&lt;T&gt;.
        /// </summary>
        Task DeleteStudentEducationOrganizationAssociationByIdAsync (string id, string ifMatch = null);

        Task<ApiResponse<object>> DeleteStudentEducationOrganizationAssociationByIdAsyncWithHttpInfo (string id, string ifMatch = null);

        Task<List<TrackedChangesRalvoBexStudentEducationOrganizationAssociationDelete>> DeletesStudentEducationOrganizationAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        Task<ApiResponse<List<TrackedChangesRalvoBexStudentEducationOrganizationAssociationDelete>>> DeletesStudentEducationOrganizationAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Carries the same 22 parameters in the same order as the synchronous query, so the
        /// named-argument caution applies equally.
        /// </summary>
        Task<List<RalvoBexStudentEducationOrganizationAssociation>> GetStudentEducationOrganizationAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationId = null, string studentUniqueId = null, string barrierToInternetAccessInResidenceDescriptor = null, string internetAccessTypeInResidenceDescriptor = null, string internetPerformanceInResidenceDescriptor = null, string limitedEnglishProficiencyDescriptor = null, string oldEthnicityDescriptor = null, string primaryLearningDeviceAccessDescriptor = null, string primaryLearningDeviceAwayFromSchoolDescriptor = null, string primaryLearningDeviceProviderDescriptor = null, string sexDescriptor = null, bool? hispanicLatinoEthnicity = null, string id = null, bool? internetAccessInResidence = null, string loginId = null, string profileThumbnail = null, string snapshotIdentifier = null);

        Task<ApiResponse<List<RalvoBexStudentEducationOrganizationAssociation>>> GetStudentEducationOrganizationAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationId = null, string studentUniqueId = null, string barrierToInternetAccessInResidenceDescriptor = null, string internetAccessTypeInResidenceDescriptor = null, string internetPerformanceInResidenceDescriptor = null, string limitedEnglishProficiencyDescriptor = null, string oldEthnicityDescriptor = null, string primaryLearningDeviceAccessDescriptor = null, string primaryLearningDeviceAwayFromSchoolDescriptor = null, string primaryLearningDeviceProviderDescriptor = null, string sexDescriptor = null, bool? hispanicLatinoEthnicity = null, string id = null, bool? internetAccessInResidence = null, string loginId = null, string profileThumbnail = null, string snapshotIdentifier = null);

        /// <summary>
        /// Same required id and optional ifNoneMatch and snapshotIdentifier as the synchronous read
        /// by id.
        /// </summary>
        Task<RalvoBexStudentEducationOrganizationAssociation> GetStudentEducationOrganizationAssociationsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        Task<ApiResponse<RalvoBexStudentEducationOrganizationAssociation>> GetStudentEducationOrganizationAssociationsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Same six parameters as the asynchronous deletes read, returning key-change entries
        /// instead of delete entries.
        /// </summary>
        Task<List<TrackedChangesRalvoBexStudentEducationOrganizationAssociationKeyChange>> KeyChangesStudentEducationOrganizationAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        Task<ApiResponse<List<TrackedChangesRalvoBexStudentEducationOrganizationAssociationKeyChange>>> KeyChangesStudentEducationOrganizationAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        Task PostStudentEducationOrganizationAssociationAsync(RalvoBexStudentEducationOrganizationAssociation studentEducationOrganizationAssociation);

        Task<ApiResponse<object>> PostStudentEducationOrganizationAssociationAsyncWithHttpInfo(RalvoBexStudentEducationOrganizationAssociation studentEducationOrganizationAssociation);

        /// <summary>
        /// Order is id, record, then ifMatch, matching the synchronous Put.
        /// </summary>
        Task PutStudentEducationOrganizationAssociationAsync(string id, RalvoBexStudentEducationOrganizationAssociation studentEducationOrganizationAssociation, string ifMatch = null);

        /// <summary>
        /// The awaited result is ApiResponse&lt;object&gt;, the same wrapper type the synchronous
        /// WithHttpInfo Put returns.
        /// </summary>
        Task<ApiResponse<object>> PutStudentEducationOrganizationAssociationAsyncWithHttpInfo(string id, RalvoBexStudentEducationOrganizationAssociation studentEducationOrganizationAssociation, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
