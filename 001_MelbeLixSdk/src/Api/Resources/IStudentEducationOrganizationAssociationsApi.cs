/*
 * Declares the client contract for student education organization association records: reading
 * them as a filtered list, by id or as partitions, reading tracked deletes and key changes, and
 * creating, replacing and deleting single records. Eight operations each appear in four forms,
 * synchronous and Task-based, each form returning either the payload alone (or nothing) or the
 * payload wrapped in ApiResponse from the client namespace. Every parameter except the id and the
 * record body defaults to null, so callers name only the filters and paging values they need. No
 * shared state or call order is declared here; implementers must also supply the IApiAccessor
 * members.
 */
namespace MelbeLix.Sdk.Api.Resources
{
    using MelbeLix.Sdk.Client;
    using MelbeLix.Sdk.Models.Resources;
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    
    /// <summary>
    /// Members come in pairs: a name ending in WithHttpInfo returns ApiResponse&lt;T&gt; where its
    /// partner returns T, and a void partner pairs with ApiResponse&lt;Object&gt;. The Task-based
    /// members repeat the synchronous ones with identical parameter lists, so changing one
    /// signature means changing its three siblings as well.
    /// </summary>
    public interface IStudentEducationOrganizationAssociationsApi : IApiAccessor
    {
        /// <summary>
        /// The id string is required and ifMatch is optional. The call returns nothing, so a caller
        /// that needs the response uses the WithHttpInfo form, whose result type is
        /// ApiResponse&lt;Object&gt; because there is no typed payload.
        /// </summary>
        void DeleteStudentEducationOrganizationAssociationById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteStudentEducationOrganizationAssociationByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Returns tracked delete entries rather than records. The nullable long minChangeVersion
        /// and maxChangeVersion sit beside offset and limit for paging and the optional totalCount
        /// and useSnapshot flags. Unlike the plain list query, it takes no per-field record
        /// filters.
        /// </summary>
        List<TrackedChangesRalvoBexStudentEducationOrganizationAssociationDelete> DeletesStudentEducationOrganizationAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<List<TrackedChangesRalvoBexStudentEducationOrganizationAssociationDelete>> DeletesStudentEducationOrganizationAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// This is the only query that takes both offset/limit and pageToken/pageSize paging. It
        /// also takes the change-version bounds and one optional filter per record field, ending
        /// with the three identification fields. The nullable value types int?, long? and bool? let
        /// null stand for an argument that was not given, which a plain int or bool could not
        /// express. For example, GetStudentEducationOrganizationAssociations(limit: 25,
        /// studentUniqueId: "s1") sets two arguments and leaves the other twenty-six null.
        /// </summary>
        List<RalvoBexStudentEducationOrganizationAssociation> GetStudentEducationOrganizationAssociations(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, long? educationOrganizationId = null, string studentUniqueId = null, string barrierToInternetAccessInResidenceDescriptor = null, string internetAccessTypeInResidenceDescriptor = null, string internetPerformanceInResidenceDescriptor = null, string limitedEnglishProficiencyDescriptor = null, string primaryLearningDeviceAccessDescriptor = null, string primaryLearningDeviceAwayFromSchoolDescriptor = null, string primaryLearningDeviceProviderDescriptor = null, string sexDescriptor = null, string supporterMilitaryConnectionDescriptor = null, string genderIdentity = null, bool? hispanicLatinoEthnicity = null, string id = null, bool? internetAccessInResidence = null, string loginId = null, string profileThumbnail = null, bool? useSnapshot = null, string studentIdentificationSystemDescriptor = null, string assigningOrganizationIdentificationCode = null, string identificationCode = null);
        /// <summary>
        /// Takes the same parameters in the same order as the list query above, so a new filter
        /// must be added to both, and to their two Task-based forms.
        /// </summary>
        ApiResponse<List<RalvoBexStudentEducationOrganizationAssociation>> GetStudentEducationOrganizationAssociationsWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, long? educationOrganizationId = null, string studentUniqueId = null, string barrierToInternetAccessInResidenceDescriptor = null, string internetAccessTypeInResidenceDescriptor = null, string internetPerformanceInResidenceDescriptor = null, string limitedEnglishProficiencyDescriptor = null, string primaryLearningDeviceAccessDescriptor = null, string primaryLearningDeviceAwayFromSchoolDescriptor = null, string primaryLearningDeviceProviderDescriptor = null, string sexDescriptor = null, string supporterMilitaryConnectionDescriptor = null, string genderIdentity = null, bool? hispanicLatinoEthnicity = null, string id = null, bool? internetAccessInResidence = null, string loginId = null, string profileThumbnail = null, bool? useSnapshot = null, string studentIdentificationSystemDescriptor = null, string assigningOrganizationIdentificationCode = null, string identificationCode = null);
        /// <summary>
        /// Reads one record by its required id. Here the optional string is ifNoneMatch, whereas
        /// delete and put take ifMatch. useSnapshot is the same optional flag the list queries
        /// take.
        /// </summary>
        RalvoBexStudentEducationOrganizationAssociation GetStudentEducationOrganizationAssociationsById(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        ApiResponse<RalvoBexStudentEducationOrganizationAssociation> GetStudentEducationOrganizationAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Returns an InlineResponse200 instead of a record list and takes number in place of
        /// paging. Its filter list matches the list query without offset, limit, pageToken,
        /// pageSize and totalCount.
        /// </summary>
        InlineResponse200 GetStudentEducationOrganizationAssociationsPartitions(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, long? educationOrganizationId = null, string studentUniqueId = null, string barrierToInternetAccessInResidenceDescriptor = null, string internetAccessTypeInResidenceDescriptor = null, string internetPerformanceInResidenceDescriptor = null, string limitedEnglishProficiencyDescriptor = null, string primaryLearningDeviceAccessDescriptor = null, string primaryLearningDeviceAwayFromSchoolDescriptor = null, string primaryLearningDeviceProviderDescriptor = null, string sexDescriptor = null, string supporterMilitaryConnectionDescriptor = null, string genderIdentity = null, bool? hispanicLatinoEthnicity = null, string id = null, bool? internetAccessInResidence = null, string loginId = null, string profileThumbnail = null, bool? useSnapshot = null, string studentIdentificationSystemDescriptor = null, string assigningOrganizationIdentificationCode = null, string identificationCode = null);
        /// <summary>
        /// Takes the same parameter list as the partition call above; keep the two aligned.
        /// </summary>
        ApiResponse<InlineResponse200> GetStudentEducationOrganizationAssociationsPartitionsWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, long? educationOrganizationId = null, string studentUniqueId = null, string barrierToInternetAccessInResidenceDescriptor = null, string internetAccessTypeInResidenceDescriptor = null, string internetPerformanceInResidenceDescriptor = null, string limitedEnglishProficiencyDescriptor = null, string primaryLearningDeviceAccessDescriptor = null, string primaryLearningDeviceAwayFromSchoolDescriptor = null, string primaryLearningDeviceProviderDescriptor = null, string sexDescriptor = null, string supporterMilitaryConnectionDescriptor = null, string genderIdentity = null, bool? hispanicLatinoEthnicity = null, string id = null, bool? internetAccessInResidence = null, string loginId = null, string profileThumbnail = null, bool? useSnapshot = null, string studentIdentificationSystemDescriptor = null, string assigningOrganizationIdentificationCode = null, string identificationCode = null);
        /// <summary>
        /// Takes the same six parameters as the deletes query, but returns the KeyChange
        /// tracked-change model, so key-change entries and delete entries are read through separate
        /// calls.
        /// </summary>
        List<TrackedChangesRalvoBexStudentEducationOrganizationAssociationKeyChange> KeyChangesStudentEducationOrganizationAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<List<TrackedChangesRalvoBexStudentEducationOrganizationAssociationKeyChange>> KeyChangesStudentEducationOrganizationAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Takes only the record body, with no id or ifMatch parameter, and returns nothing. The
        /// WithHttpInfo form below returns ApiResponse&lt;Object&gt; for callers that need the
        /// response.
        /// </summary>
        void PostStudentEducationOrganizationAssociation(RalvoBexStudentEducationOrganizationAssociation studentEducationOrganizationAssociation);
        ApiResponse<Object> PostStudentEducationOrganizationAssociationWithHttpInfo(RalvoBexStudentEducationOrganizationAssociation studentEducationOrganizationAssociation);
        /// <summary>
        /// Needs both the id and the full record body, with ifMatch optional as on delete. The body
        /// type is the same model that post accepts and the get calls return.
        /// </summary>
        void PutStudentEducationOrganizationAssociation(string id, RalvoBexStudentEducationOrganizationAssociation studentEducationOrganizationAssociation, string ifMatch = null);
        ApiResponse<Object> PutStudentEducationOrganizationAssociationWithHttpInfo(string id, RalvoBexStudentEducationOrganizationAssociation studentEducationOrganizationAssociation, string ifMatch = null);
        /// <summary>
        /// The Task-based forms start here, one for each synchronous member above and in the same
        /// order. Their names put Async before WithHttpInfo, and the wrapped forms return
        /// Task&lt;ApiResponse&lt;T&gt;&gt;.
        /// </summary>
        Task DeleteStudentEducationOrganizationAssociationByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteStudentEducationOrganizationAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Task form of the deletes query with the same six optional parameters; the result is the
        /// same list type, wrapped in Task.
        /// </summary>
        Task<List<TrackedChangesRalvoBexStudentEducationOrganizationAssociationDelete>> DeletesStudentEducationOrganizationAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexStudentEducationOrganizationAssociationDelete>>> DeletesStudentEducationOrganizationAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Task form of the list query; its parameter list must stay identical to the synchronous
        /// list calls.
        /// </summary>
        Task<List<RalvoBexStudentEducationOrganizationAssociation>> GetStudentEducationOrganizationAssociationsAsync(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, long? educationOrganizationId = null, string studentUniqueId = null, string barrierToInternetAccessInResidenceDescriptor = null, string internetAccessTypeInResidenceDescriptor = null, string internetPerformanceInResidenceDescriptor = null, string limitedEnglishProficiencyDescriptor = null, string primaryLearningDeviceAccessDescriptor = null, string primaryLearningDeviceAwayFromSchoolDescriptor = null, string primaryLearningDeviceProviderDescriptor = null, string sexDescriptor = null, string supporterMilitaryConnectionDescriptor = null, string genderIdentity = null, bool? hispanicLatinoEthnicity = null, string id = null, bool? internetAccessInResidence = null, string loginId = null, string profileThumbnail = null, bool? useSnapshot = null, string studentIdentificationSystemDescriptor = null, string assigningOrganizationIdentificationCode = null, string identificationCode = null);
        Task<ApiResponse<List<RalvoBexStudentEducationOrganizationAssociation>>> GetStudentEducationOrganizationAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, long? educationOrganizationId = null, string studentUniqueId = null, string barrierToInternetAccessInResidenceDescriptor = null, string internetAccessTypeInResidenceDescriptor = null, string internetPerformanceInResidenceDescriptor = null, string limitedEnglishProficiencyDescriptor = null, string primaryLearningDeviceAccessDescriptor = null, string primaryLearningDeviceAwayFromSchoolDescriptor = null, string primaryLearningDeviceProviderDescriptor = null, string sexDescriptor = null, string supporterMilitaryConnectionDescriptor = null, string genderIdentity = null, bool? hispanicLatinoEthnicity = null, string id = null, bool? internetAccessInResidence = null, string loginId = null, string profileThumbnail = null, bool? useSnapshot = null, string studentIdentificationSystemDescriptor = null, string assigningOrganizationIdentificationCode = null, string identificationCode = null);
        /// <summary>
        /// Task form of the read by id, with the same required id and optional ifNoneMatch and
        /// useSnapshot.
        /// </summary>
        Task<RalvoBexStudentEducationOrganizationAssociation> GetStudentEducationOrganizationAssociationsByIdAsync(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        Task<ApiResponse<RalvoBexStudentEducationOrganizationAssociation>> GetStudentEducationOrganizationAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Task form of the partition query; its parameter list must stay identical to the
        /// synchronous partition calls.
        /// </summary>
        Task<InlineResponse200> GetStudentEducationOrganizationAssociationsPartitionsAsync(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, long? educationOrganizationId = null, string studentUniqueId = null, string barrierToInternetAccessInResidenceDescriptor = null, string internetAccessTypeInResidenceDescriptor = null, string internetPerformanceInResidenceDescriptor = null, string limitedEnglishProficiencyDescriptor = null, string primaryLearningDeviceAccessDescriptor = null, string primaryLearningDeviceAwayFromSchoolDescriptor = null, string primaryLearningDeviceProviderDescriptor = null, string sexDescriptor = null, string supporterMilitaryConnectionDescriptor = null, string genderIdentity = null, bool? hispanicLatinoEthnicity = null, string id = null, bool? internetAccessInResidence = null, string loginId = null, string profileThumbnail = null, bool? useSnapshot = null, string studentIdentificationSystemDescriptor = null, string assigningOrganizationIdentificationCode = null, string identificationCode = null);
        Task<ApiResponse<InlineResponse200>> GetStudentEducationOrganizationAssociationsPartitionsAsyncWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, long? educationOrganizationId = null, string studentUniqueId = null, string barrierToInternetAccessInResidenceDescriptor = null, string internetAccessTypeInResidenceDescriptor = null, string internetPerformanceInResidenceDescriptor = null, string limitedEnglishProficiencyDescriptor = null, string primaryLearningDeviceAccessDescriptor = null, string primaryLearningDeviceAwayFromSchoolDescriptor = null, string primaryLearningDeviceProviderDescriptor = null, string sexDescriptor = null, string supporterMilitaryConnectionDescriptor = null, string genderIdentity = null, bool? hispanicLatinoEthnicity = null, string id = null, bool? internetAccessInResidence = null, string loginId = null, string profileThumbnail = null, bool? useSnapshot = null, string studentIdentificationSystemDescriptor = null, string assigningOrganizationIdentificationCode = null, string identificationCode = null);
        /// <summary>
        /// Task form of the key-change query, with the same parameters as the deletes query.
        /// </summary>
        Task<List<TrackedChangesRalvoBexStudentEducationOrganizationAssociationKeyChange>> KeyChangesStudentEducationOrganizationAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexStudentEducationOrganizationAssociationKeyChange>>> KeyChangesStudentEducationOrganizationAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Task form of post; the plain version completes with no value, and the WithHttpInfo
        /// version yields ApiResponse&lt;Object&gt;.
        /// </summary>
        Task PostStudentEducationOrganizationAssociationAsync(RalvoBexStudentEducationOrganizationAssociation studentEducationOrganizationAssociation);
        Task<ApiResponse<Object>> PostStudentEducationOrganizationAssociationAsyncWithHttpInfo(RalvoBexStudentEducationOrganizationAssociation studentEducationOrganizationAssociation);
        /// <summary>
        /// Task form of put, keeping the order id, body, then the optional ifMatch.
        /// </summary>
        Task PutStudentEducationOrganizationAssociationAsync(string id, RalvoBexStudentEducationOrganizationAssociation studentEducationOrganizationAssociation, string ifMatch = null);
        Task<ApiResponse<Object>> PutStudentEducationOrganizationAssociationAsyncWithHttpInfo(string id, RalvoBexStudentEducationOrganizationAssociation studentEducationOrganizationAssociation, string ifMatch = null);
    }
}
