using System;
using System.Collections.Generic;
using System.Linq;
using MelbeLix.Sdk.Client;
using System.Web;
using MelbeLix.Sdk.Models.Resources;
using MelbeLix.Sdk.v7.Models.Resources;


namespace MelbeLix.Sdk.v7.Api.Resources
{
    public interface IStudentSpecialEducationProgramAssociationsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifMatch"> indicating the version of the resource to be deleted. The update will fail if the version of the resource to be deleted isn&#x27;t the same as specified in the If-Match header. (optional)</param>
        void DeleteStudentSpecialEducationProgramAssociationById (string id, string ifMatch = null);

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifMatch"> indicating the version of the resource to be deleted. The update will fail if the version of the resource to be deleted isn&#x27;t the same as specified in the If-Match header. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> DeleteStudentSpecialEducationProgramAssociationByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// The Deletes end point retrieves deleted resources based on change version.  The ChangeVersion values can be found in the metadata of Get http method.
        /// </summary>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in the deletes and key changes to specify a range of change versions to be included in the response. (optional)</param>
        /// <param name="maxChangeVersion">Used in the deletes and key changes to specify a range of change versions to be included in the response. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response.  If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional, default to false)</param>
        /// <param name="useSnapshot">Indicates the configured Snapshot instance should be read from. (optional, default to false)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexStudentSpecialEducationProgramAssociationDelete&gt;</returns>
        List<TrackedChangesRalvoBexStudentSpecialEducationProgramAssociationDelete> DeletesStudentSpecialEducationProgramAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// The Deletes end point retrieves deleted resources based on change version.  The ChangeVersion values can be found in the metadata of Get http method.
        /// </summary>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in the deletes and key changes to specify a range of change versions to be included in the response. (optional)</param>
        /// <param name="maxChangeVersion">Used in the deletes and key changes to specify a range of change versions to be included in the response. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response.  If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional, default to false)</param>
        /// <param name="useSnapshot">Indicates the configured Snapshot instance should be read from. (optional, default to false)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexStudentSpecialEducationProgramAssociationDelete&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexStudentSpecialEducationProgramAssociationDelete>> DeletesStudentSpecialEducationProgramAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Retrieves specific resources using the resource&#x27;s property values (using the \&quot;Get\&quot; pattern).  This GET operation provides access to resources using the \&quot;Get\&quot; search pattern.  The values of any properties of the resource that are specified will be used to return all matching results (if it exists).
        /// </summary>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="pageToken">The client requests the next “page” of data using the encoded value in the PageToken response header. (optional)</param>
        /// <param name="pageSize">Specifies a maximum number of resources to return per page when requesting the next page through the PageToken request parameter. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in the deletes and key changes to specify a range of change versions to be included in the response. (optional)</param>
        /// <param name="maxChangeVersion">Used in the deletes and key changes to specify a range of change versions to be included in the response. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response.  If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional, default to false)</param>
        /// <param name="beginDate">A unique value used as natural identifier to reference StudentSpecialEducationProgramAssociation (optional)</param>
        /// <param name="educationOrganizationId">A unique value used as natural identifier to reference StudentSpecialEducationProgramAssociation (optional)</param>
        /// <param name="programEducationOrganizationId">A unique value used as natural identifier to reference StudentSpecialEducationProgramAssociation (optional)</param>
        /// <param name="programName">A unique value used as natural identifier to reference StudentSpecialEducationProgramAssociation (optional)</param>
        /// <param name="programTypeDescriptor">A unique value used as natural identifier to reference StudentSpecialEducationProgramAssociation (optional)</param>
        /// <param name="studentUniqueId">A unique value used as natural identifier to reference StudentSpecialEducationProgramAssociation (optional)</param>
        /// <param name="specialEducationExitReasonDescriptor"> (optional)</param>
        /// <param name="specialEducationSettingDescriptor"> (optional)</param>
        /// <param name="ideaEligibility"> (optional)</param>
        /// <param name="iepBeginDate"> (optional)</param>
        /// <param name="iepEndDate"> (optional)</param>
        /// <param name="iepReviewDate"> (optional)</param>
        /// <param name="lastEvaluationDate"> (optional)</param>
        /// <param name="medicallyFragile"> (optional)</param>
        /// <param name="multiplyDisabled"> (optional)</param>
        /// <param name="reductionInHoursPerWeekComparedToPeers"> (optional)</param>
        /// <param name="schoolHoursPerWeek"> (optional)</param>
        /// <param name="shortenedSchoolDayIndicator"> (optional)</param>
        /// <param name="specialEducationExitDate"> (optional)</param>
        /// <param name="specialEducationExitExplained"> (optional)</param>
        /// <param name="specialEducationHoursPerWeek"> (optional)</param>
        /// <param name="reasonExitedDescriptor"> (optional)</param>
        /// <param name="endDate"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="servedOutsideOfRegularSession"> (optional)</param>
        /// <param name="useSnapshot">Indicates the configured Snapshot instance should be read from. (optional, default to false)</param>
        /// <returns>List&lt;RalvoBexStudentSpecialEducationProgramAssociation&gt;</returns>
        List<RalvoBexStudentSpecialEducationProgramAssociation> GetStudentSpecialEducationProgramAssociations (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, long? educationOrganizationId = null, long? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string specialEducationExitReasonDescriptor = null, string specialEducationSettingDescriptor = null, bool? ideaEligibility = null, DateTime? iepBeginDate = null, DateTime? iepEndDate = null, DateTime? iepReviewDate = null, DateTime? lastEvaluationDate = null, bool? medicallyFragile = null, bool? multiplyDisabled = null, double? reductionInHoursPerWeekComparedToPeers = null, double? schoolHoursPerWeek = null, bool? shortenedSchoolDayIndicator = null, DateTime? specialEducationExitDate = null, string specialEducationExitExplained = null, double? specialEducationHoursPerWeek = null, string reasonExitedDescriptor = null, DateTime? endDate = null, string id = null, bool? servedOutsideOfRegularSession = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves specific resources using the resource&#x27;s property values (using the \&quot;Get\&quot; pattern).  This GET operation provides access to resources using the \&quot;Get\&quot; search pattern.  The values of any properties of the resource that are specified will be used to return all matching results (if it exists).
        /// </summary>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="pageToken">The client requests the next “page” of data using the encoded value in the PageToken response header. (optional)</param>
        /// <param name="pageSize">Specifies a maximum number of resources to return per page when requesting the next page through the PageToken request parameter. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in the deletes and key changes to specify a range of change versions to be included in the response. (optional)</param>
        /// <param name="maxChangeVersion">Used in the deletes and key changes to specify a range of change versions to be included in the response. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response.  If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional, default to false)</param>
        /// <param name="beginDate">A unique value used as natural identifier to reference StudentSpecialEducationProgramAssociation (optional)</param>
        /// <param name="educationOrganizationId">A unique value used as natural identifier to reference StudentSpecialEducationProgramAssociation (optional)</param>
        /// <param name="programEducationOrganizationId">A unique value used as natural identifier to reference StudentSpecialEducationProgramAssociation (optional)</param>
        /// <param name="programName">A unique value used as natural identifier to reference StudentSpecialEducationProgramAssociation (optional)</param>
        /// <param name="programTypeDescriptor">A unique value used as natural identifier to reference StudentSpecialEducationProgramAssociation (optional)</param>
        /// <param name="studentUniqueId">A unique value used as natural identifier to reference StudentSpecialEducationProgramAssociation (optional)</param>
        /// <param name="specialEducationExitReasonDescriptor"> (optional)</param>
        /// <param name="specialEducationSettingDescriptor"> (optional)</param>
        /// <param name="ideaEligibility"> (optional)</param>
        /// <param name="iepBeginDate"> (optional)</param>
        /// <param name="iepEndDate"> (optional)</param>
        /// <param name="iepReviewDate"> (optional)</param>
        /// <param name="lastEvaluationDate"> (optional)</param>
        /// <param name="medicallyFragile"> (optional)</param>
        /// <param name="multiplyDisabled"> (optional)</param>
        /// <param name="reductionInHoursPerWeekComparedToPeers"> (optional)</param>
        /// <param name="schoolHoursPerWeek"> (optional)</param>
        /// <param name="shortenedSchoolDayIndicator"> (optional)</param>
        /// <param name="specialEducationExitDate"> (optional)</param>
        /// <param name="specialEducationExitExplained"> (optional)</param>
        /// <param name="specialEducationHoursPerWeek"> (optional)</param>
        /// <param name="reasonExitedDescriptor"> (optional)</param>
        /// <param name="endDate"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="servedOutsideOfRegularSession"> (optional)</param>
        /// <param name="useSnapshot">Indicates the configured Snapshot instance should be read from. (optional, default to false)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexStudentSpecialEducationProgramAssociation&gt;</returns>
        ApiResponse<List<RalvoBexStudentSpecialEducationProgramAssociation>> GetStudentSpecialEducationProgramAssociationsWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, long? educationOrganizationId = null, long? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string specialEducationExitReasonDescriptor = null, string specialEducationSettingDescriptor = null, bool? ideaEligibility = null, DateTime? iepBeginDate = null, DateTime? iepEndDate = null, DateTime? iepReviewDate = null, DateTime? lastEvaluationDate = null, bool? medicallyFragile = null, bool? multiplyDisabled = null, double? reductionInHoursPerWeekComparedToPeers = null, double? schoolHoursPerWeek = null, bool? shortenedSchoolDayIndicator = null, DateTime? specialEducationExitDate = null, string specialEducationExitExplained = null, double? specialEducationHoursPerWeek = null, string reasonExitedDescriptor = null, DateTime? endDate = null, string id = null, bool? servedOutsideOfRegularSession = null, bool? useSnapshot = null);
        /// <summary>
        /// Retrieves a specific resource using the resource&#x27;s identifier (using the \&quot;Get By Id\&quot; pattern).  This GET operation retrieves a resource by the specified resource identifier.
        /// </summary>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifNoneMatch">etag value previously returned for the requested resource. (optional)</param>
        /// <param name="useSnapshot">Indicates the configured Snapshot instance should be read from. (optional, default to false)</param>
        /// <returns>RalvoBexStudentSpecialEducationProgramAssociation</returns>
        RalvoBexStudentSpecialEducationProgramAssociation GetStudentSpecialEducationProgramAssociationsById (string id, string ifNoneMatch = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves a specific resource using the resource&#x27;s identifier (using the \&quot;Get By Id\&quot; pattern).  This GET operation retrieves a resource by the specified resource identifier.
        /// </summary>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifNoneMatch">etag value previously returned for the requested resource. (optional)</param>
        /// <param name="useSnapshot">Indicates the configured Snapshot instance should be read from. (optional, default to false)</param>
        /// <returns>ApiResponse of RalvoBexStudentSpecialEducationProgramAssociation</returns>
        ApiResponse<RalvoBexStudentSpecialEducationProgramAssociation> GetStudentSpecialEducationProgramAssociationsByIdWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Returns data segemented into a number of partitions.  Each partition can be retrieved independently by using \&quot;number\&quot; parameter.
        /// </summary>
        /// <param name="number">Partition number. (optional, default to 1)</param>
        /// <param name="minChangeVersion">Used in the deletes and key changes to specify a range of change versions to be included in the response. (optional)</param>
        /// <param name="maxChangeVersion">Used in the deletes and key changes to specify a range of change versions to be included in the response. (optional)</param>
        /// <param name="beginDate">A unique value used as natural identifier to reference StudentSpecialEducationProgramAssociation (optional)</param>
        /// <param name="educationOrganizationId">A unique value used as natural identifier to reference StudentSpecialEducationProgramAssociation (optional)</param>
        /// <param name="programEducationOrganizationId">A unique value used as natural identifier to reference StudentSpecialEducationProgramAssociation (optional)</param>
        /// <param name="programName">A unique value used as natural identifier to reference StudentSpecialEducationProgramAssociation (optional)</param>
        /// <param name="programTypeDescriptor">A unique value used as natural identifier to reference StudentSpecialEducationProgramAssociation (optional)</param>
        /// <param name="studentUniqueId">A unique value used as natural identifier to reference StudentSpecialEducationProgramAssociation (optional)</param>
        /// <param name="specialEducationExitReasonDescriptor"> (optional)</param>
        /// <param name="specialEducationSettingDescriptor"> (optional)</param>
        /// <param name="ideaEligibility"> (optional)</param>
        /// <param name="iepBeginDate"> (optional)</param>
        /// <param name="iepEndDate"> (optional)</param>
        /// <param name="iepReviewDate"> (optional)</param>
        /// <param name="lastEvaluationDate"> (optional)</param>
        /// <param name="medicallyFragile"> (optional)</param>
        /// <param name="multiplyDisabled"> (optional)</param>
        /// <param name="reductionInHoursPerWeekComparedToPeers"> (optional)</param>
        /// <param name="schoolHoursPerWeek"> (optional)</param>
        /// <param name="shortenedSchoolDayIndicator"> (optional)</param>
        /// <param name="specialEducationExitDate"> (optional)</param>
        /// <param name="specialEducationExitExplained"> (optional)</param>
        /// <param name="specialEducationHoursPerWeek"> (optional)</param>
        /// <param name="reasonExitedDescriptor"> (optional)</param>
        /// <param name="endDate"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="servedOutsideOfRegularSession"> (optional)</param>
        /// <param name="useSnapshot">Indicates the configured Snapshot instance should be read from. (optional, default to false)</param>
        /// <returns>InlineResponse200</returns>
        InlineResponse200 GetStudentSpecialEducationProgramAssociationsPartitions (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, DateTime? beginDate = null, long? educationOrganizationId = null, long? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string specialEducationExitReasonDescriptor = null, string specialEducationSettingDescriptor = null, bool? ideaEligibility = null, DateTime? iepBeginDate = null, DateTime? iepEndDate = null, DateTime? iepReviewDate = null, DateTime? lastEvaluationDate = null, bool? medicallyFragile = null, bool? multiplyDisabled = null, double? reductionInHoursPerWeekComparedToPeers = null, double? schoolHoursPerWeek = null, bool? shortenedSchoolDayIndicator = null, DateTime? specialEducationExitDate = null, string specialEducationExitExplained = null, double? specialEducationHoursPerWeek = null, string reasonExitedDescriptor = null, DateTime? endDate = null, string id = null, bool? servedOutsideOfRegularSession = null, bool? useSnapshot = null);

        /// <summary>
        /// Returns data segemented into a number of partitions.  Each partition can be retrieved independently by using \&quot;number\&quot; parameter.
        /// </summary>
        /// <param name="number">Partition number. (optional, default to 1)</param>
        /// <param name="minChangeVersion">Used in the deletes and key changes to specify a range of change versions to be included in the response. (optional)</param>
        /// <param name="maxChangeVersion">Used in the deletes and key changes to specify a range of change versions to be included in the response. (optional)</param>
        /// <param name="beginDate">A unique value used as natural identifier to reference StudentSpecialEducationProgramAssociation (optional)</param>
        /// <param name="educationOrganizationId">A unique value used as natural identifier to reference StudentSpecialEducationProgramAssociation (optional)</param>
        /// <param name="programEducationOrganizationId">A unique value used as natural identifier to reference StudentSpecialEducationProgramAssociation (optional)</param>
        /// <param name="programName">A unique value used as natural identifier to reference StudentSpecialEducationProgramAssociation (optional)</param>
        /// <param name="programTypeDescriptor">A unique value used as natural identifier to reference StudentSpecialEducationProgramAssociation (optional)</param>
        /// <param name="studentUniqueId">A unique value used as natural identifier to reference StudentSpecialEducationProgramAssociation (optional)</param>
        /// <param name="specialEducationExitReasonDescriptor"> (optional)</param>
        /// <param name="specialEducationSettingDescriptor"> (optional)</param>
        /// <param name="ideaEligibility"> (optional)</param>
        /// <param name="iepBeginDate"> (optional)</param>
        /// <param name="iepEndDate"> (optional)</param>
        /// <param name="iepReviewDate"> (optional)</param>
        /// <param name="lastEvaluationDate"> (optional)</param>
        /// <param name="medicallyFragile"> (optional)</param>
        /// <param name="multiplyDisabled"> (optional)</param>
        /// <param name="reductionInHoursPerWeekComparedToPeers"> (optional)</param>
        /// <param name="schoolHoursPerWeek"> (optional)</param>
        /// <param name="shortenedSchoolDayIndicator"> (optional)</param>
        /// <param name="specialEducationExitDate"> (optional)</param>
        /// <param name="specialEducationExitExplained"> (optional)</param>
        /// <param name="specialEducationHoursPerWeek"> (optional)</param>
        /// <param name="reasonExitedDescriptor"> (optional)</param>
        /// <param name="endDate"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="servedOutsideOfRegularSession"> (optional)</param>
        /// <param name="useSnapshot">Indicates the configured Snapshot instance should be read from. (optional, default to false)</param>
        /// <returns>ApiResponse of InlineResponse200</returns>
        ApiResponse<InlineResponse200> GetStudentSpecialEducationProgramAssociationsPartitionsWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, DateTime? beginDate = null, long? educationOrganizationId = null, long? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string specialEducationExitReasonDescriptor = null, string specialEducationSettingDescriptor = null, bool? ideaEligibility = null, DateTime? iepBeginDate = null, DateTime? iepEndDate = null, DateTime? iepReviewDate = null, DateTime? lastEvaluationDate = null, bool? medicallyFragile = null, bool? multiplyDisabled = null, double? reductionInHoursPerWeekComparedToPeers = null, double? schoolHoursPerWeek = null, bool? shortenedSchoolDayIndicator = null, DateTime? specialEducationExitDate = null, string specialEducationExitExplained = null, double? specialEducationHoursPerWeek = null, string reasonExitedDescriptor = null, DateTime? endDate = null, string id = null, bool? servedOutsideOfRegularSession = null, bool? useSnapshot = null);
        /// <summary>
        /// The KeyChanges end point identifies resources should be refreshes by clients based on changes to primary or natural keys.  Clients should perform a delete action on the old key values and a insert action using the new key values.
        /// </summary>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in the deletes and key changes to specify a range of change versions to be included in the response. (optional)</param>
        /// <param name="maxChangeVersion">Used in the deletes and key changes to specify a range of change versions to be included in the response. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response.  If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional, default to false)</param>
        /// <param name="useSnapshot">Indicates the configured Snapshot instance should be read from. (optional, default to false)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexStudentSpecialEducationProgramAssociationKeyChange&gt;</returns>
        List<TrackedChangesRalvoBexStudentSpecialEducationProgramAssociationKeyChange> KeyChangesStudentSpecialEducationProgramAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// The KeyChanges end point identifies resources should be refreshes by clients based on changes to primary or natural keys.  Clients should perform a delete action on the old key values and a insert action using the new key values.
        /// </summary>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in the deletes and key changes to specify a range of change versions to be included in the response. (optional)</param>
        /// <param name="maxChangeVersion">Used in the deletes and key changes to specify a range of change versions to be included in the response. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response.  If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional, default to false)</param>
        /// <param name="useSnapshot">Indicates the configured Snapshot instance should be read from. (optional, default to false)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexStudentSpecialEducationProgramAssociationKeyChange&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexStudentSpecialEducationProgramAssociationKeyChange>> KeyChangesStudentSpecialEducationProgramAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.  The PUT operation can be used to create or update resources by a natural key value that is client-determined. In this case the database key is unknown and so is not specified.  A resource should only be updated using PUT if the client originally created the resource using PUT.  If any values for required properties are missing, a &#x27;400 Bad Request&#x27; is returned.              PUT can only be used to create resources if the resource type is creatable with PUT. If a resource is not createable with PUT, a &#x27;405 Method Not Allowed&#x27; is returned.  If any values for required properties are missing, a &#x27;400 Bad Request&#x27; is returned.
        /// </summary>
        void PostStudentSpecialEducationProgramAssociation (RalvoBexStudentSpecialEducationProgramAssociation studentSpecialEducationProgramAssociation);

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.  The PUT operation can be used to create or update resources by a natural key value that is client-determined. In this case the database key is unknown and so is not specified.  A resource should only be updated using PUT if the client originally created the resource using PUT.  If any values for required properties are missing, a &#x27;400 Bad Request&#x27; is returned.              PUT can only be used to create resources if the resource type is creatable with PUT. If a resource is not createable with PUT, a &#x27;405 Method Not Allowed&#x27; is returned.  If any values for required properties are missing, a &#x27;400 Bad Request&#x27; is returned.
        /// </summary>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PostStudentSpecialEducationProgramAssociationWithHttpInfo (RalvoBexStudentSpecialEducationProgramAssociation studentSpecialEducationProgramAssociation);
        /// <summary>
        /// Updates a resource based on the resource identifier.  The PUT operation is used to update a resource by an identifier that is supplied by the server. In this case the database key has been supplied.  A resource should only be updated using PUT if the client originally retrieved the resource using GET and not POST. The only exception is where a client wants to update all fields in a resource without knowing original state.  If any values for required properties are missing, a &#x27;400 Bad Request&#x27; is returned.              PUT can only be used to create resources if the resource type is allows clientSpecified Ids.  If IDs are not specified as clientSpecified, a &#x27;405 Method Not Allowed&#x27; is returned.  If any values for required properties are missing, a &#x27;400 Bad Request&#x27; is returned.
        /// </summary>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifMatch"> indicating the version of the resource to be updated. The update will fail if the version of the resource to be updated isn&#x27;t the same as specified in the If-Match header. (optional)</param>
        void PutStudentSpecialEducationProgramAssociation (string id, RalvoBexStudentSpecialEducationProgramAssociation studentSpecialEducationProgramAssociation, string ifMatch = null);

        /// <summary>
        /// Updates a resource based on the resource identifier.  The PUT operation is used to update a resource by an identifier that is supplied by the server. In this case the database key has been supplied.  A resource should only be updated using PUT if the client originally retrieved the resource using GET and not POST. The only exception is where a client wants to update all fields in a resource without knowing original state.  If any values for required properties are missing, a &#x27;400 Bad Request&#x27; is returned.              PUT can only be used to create resources if the resource type is allows clientSpecified Ids.  If IDs are not specified as clientSpecified, a &#x27;405 Method Not Allowed&#x27; is returned.  If any values for required properties are missing, a &#x27;400 Bad Request&#x27; is returned.
        /// </summary>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifMatch"> indicating the version of the resource to be updated. The update will fail if the version of the resource to be updated isn&#x27;t the same as specified in the If-Match header. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PutStudentSpecialEducationProgramAssociationWithHttpInfo (string id, RalvoBexStudentSpecialEducationProgramAssociation studentSpecialEducationProgramAssociation, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// Deletes an existing resource using the resource identifier. 
        /// </summary>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifMatch"> indicating the version of the resource to be deleted. The update will fail if the version of the resource to be deleted isn&#x27;t the same as specified in the If-Match header. (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task DeleteStudentSpecialEducationProgramAssociationByIdAsync (string id, string ifMatch = null);

        /// <summary>
        /// Deletes an existing resource using the resource identifier. 
        /// </summary>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifMatch"> indicating the version of the resource to be deleted. The update will fail if the version of the resource to be deleted isn&#x27;t the same as specified in the If-Match header. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteStudentSpecialEducationProgramAssociationByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// The Deletes end point retrieves deleted resources based on change version.  The ChangeVersion values can be found in the metadata of Get http method. 
        /// </summary>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in the deletes and key changes to specify a range of change versions to be included in the response. (optional)</param>
        /// <param name="maxChangeVersion">Used in the deletes and key changes to specify a range of change versions to be included in the response. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response.  If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional, default to false)</param>
        /// <param name="useSnapshot">Indicates the configured Snapshot instance should be read from. (optional, default to false)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexStudentSpecialEducationProgramAssociationDelete&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentSpecialEducationProgramAssociationDelete>> DeletesStudentSpecialEducationProgramAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// The Deletes end point retrieves deleted resources based on change version.  The ChangeVersion values can be found in the metadata of Get http method. 
        /// </summary>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in the deletes and key changes to specify a range of change versions to be included in the response. (optional)</param>
        /// <param name="maxChangeVersion">Used in the deletes and key changes to specify a range of change versions to be included in the response. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response.  If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional, default to false)</param>
        /// <param name="useSnapshot">Indicates the configured Snapshot instance should be read from. (optional, default to false)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexStudentSpecialEducationProgramAssociationDelete&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentSpecialEducationProgramAssociationDelete>>> DeletesStudentSpecialEducationProgramAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Retrieves specific resources using the resource&#x27;s property values (using the \&quot;Get\&quot; pattern).  This GET operation provides access to resources using the \&quot;Get\&quot; search pattern.  The values of any properties of the resource that are specified will be used to return all matching results (if it exists). 
        /// </summary>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="pageToken">The client requests the next “page” of data using the encoded value in the PageToken response header. (optional)</param>
        /// <param name="pageSize">Specifies a maximum number of resources to return per page when requesting the next page through the PageToken request parameter. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in the deletes and key changes to specify a range of change versions to be included in the response. (optional)</param>
        /// <param name="maxChangeVersion">Used in the deletes and key changes to specify a range of change versions to be included in the response. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response.  If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional, default to false)</param>
        /// <param name="beginDate">A unique value used as natural identifier to reference StudentSpecialEducationProgramAssociation (optional)</param>
        /// <param name="educationOrganizationId">A unique value used as natural identifier to reference StudentSpecialEducationProgramAssociation (optional)</param>
        /// <param name="programEducationOrganizationId">A unique value used as natural identifier to reference StudentSpecialEducationProgramAssociation (optional)</param>
        /// <param name="programName">A unique value used as natural identifier to reference StudentSpecialEducationProgramAssociation (optional)</param>
        /// <param name="programTypeDescriptor">A unique value used as natural identifier to reference StudentSpecialEducationProgramAssociation (optional)</param>
        /// <param name="studentUniqueId">A unique value used as natural identifier to reference StudentSpecialEducationProgramAssociation (optional)</param>
        /// <param name="specialEducationExitReasonDescriptor"> (optional)</param>
        /// <param name="specialEducationSettingDescriptor"> (optional)</param>
        /// <param name="ideaEligibility"> (optional)</param>
        /// <param name="iepBeginDate"> (optional)</param>
        /// <param name="iepEndDate"> (optional)</param>
        /// <param name="iepReviewDate"> (optional)</param>
        /// <param name="lastEvaluationDate"> (optional)</param>
        /// <param name="medicallyFragile"> (optional)</param>
        /// <param name="multiplyDisabled"> (optional)</param>
        /// <param name="reductionInHoursPerWeekComparedToPeers"> (optional)</param>
        /// <param name="schoolHoursPerWeek"> (optional)</param>
        /// <param name="shortenedSchoolDayIndicator"> (optional)</param>
        /// <param name="specialEducationExitDate"> (optional)</param>
        /// <param name="specialEducationExitExplained"> (optional)</param>
        /// <param name="specialEducationHoursPerWeek"> (optional)</param>
        /// <param name="reasonExitedDescriptor"> (optional)</param>
        /// <param name="endDate"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="servedOutsideOfRegularSession"> (optional)</param>
        /// <param name="useSnapshot">Indicates the configured Snapshot instance should be read from. (optional, default to false)</param>
        /// <returns>Task of List&lt;RalvoBexStudentSpecialEducationProgramAssociation&gt;</returns>
        System.Threading.Tasks.Task<List<RalvoBexStudentSpecialEducationProgramAssociation>> GetStudentSpecialEducationProgramAssociationsAsync (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, long? educationOrganizationId = null, long? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string specialEducationExitReasonDescriptor = null, string specialEducationSettingDescriptor = null, bool? ideaEligibility = null, DateTime? iepBeginDate = null, DateTime? iepEndDate = null, DateTime? iepReviewDate = null, DateTime? lastEvaluationDate = null, bool? medicallyFragile = null, bool? multiplyDisabled = null, double? reductionInHoursPerWeekComparedToPeers = null, double? schoolHoursPerWeek = null, bool? shortenedSchoolDayIndicator = null, DateTime? specialEducationExitDate = null, string specialEducationExitExplained = null, double? specialEducationHoursPerWeek = null, string reasonExitedDescriptor = null, DateTime? endDate = null, string id = null, bool? servedOutsideOfRegularSession = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves specific resources using the resource&#x27;s property values (using the \&quot;Get\&quot; pattern).  This GET operation provides access to resources using the \&quot;Get\&quot; search pattern.  The values of any properties of the resource that are specified will be used to return all matching results (if it exists). 
        /// </summary>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="pageToken">The client requests the next “page” of data using the encoded value in the PageToken response header. (optional)</param>
        /// <param name="pageSize">Specifies a maximum number of resources to return per page when requesting the next page through the PageToken request parameter. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in the deletes and key changes to specify a range of change versions to be included in the response. (optional)</param>
        /// <param name="maxChangeVersion">Used in the deletes and key changes to specify a range of change versions to be included in the response. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response.  If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional, default to false)</param>
        /// <param name="beginDate">A unique value used as natural identifier to reference StudentSpecialEducationProgramAssociation (optional)</param>
        /// <param name="educationOrganizationId">A unique value used as natural identifier to reference StudentSpecialEducationProgramAssociation (optional)</param>
        /// <param name="programEducationOrganizationId">A unique value used as natural identifier to reference StudentSpecialEducationProgramAssociation (optional)</param>
        /// <param name="programName">A unique value used as natural identifier to reference StudentSpecialEducationProgramAssociation (optional)</param>
        /// <param name="programTypeDescriptor">A unique value used as natural identifier to reference StudentSpecialEducationProgramAssociation (optional)</param>
        /// <param name="studentUniqueId">A unique value used as natural identifier to reference StudentSpecialEducationProgramAssociation (optional)</param>
        /// <param name="specialEducationExitReasonDescriptor"> (optional)</param>
        /// <param name="specialEducationSettingDescriptor"> (optional)</param>
        /// <param name="ideaEligibility"> (optional)</param>
        /// <param name="iepBeginDate"> (optional)</param>
        /// <param name="iepEndDate"> (optional)</param>
        /// <param name="iepReviewDate"> (optional)</param>
        /// <param name="lastEvaluationDate"> (optional)</param>
        /// <param name="medicallyFragile"> (optional)</param>
        /// <param name="multiplyDisabled"> (optional)</param>
        /// <param name="reductionInHoursPerWeekComparedToPeers"> (optional)</param>
        /// <param name="schoolHoursPerWeek"> (optional)</param>
        /// <param name="shortenedSchoolDayIndicator"> (optional)</param>
        /// <param name="specialEducationExitDate"> (optional)</param>
        /// <param name="specialEducationExitExplained"> (optional)</param>
        /// <param name="specialEducationHoursPerWeek"> (optional)</param>
        /// <param name="reasonExitedDescriptor"> (optional)</param>
        /// <param name="endDate"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="servedOutsideOfRegularSession"> (optional)</param>
        /// <param name="useSnapshot">Indicates the configured Snapshot instance should be read from. (optional, default to false)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexStudentSpecialEducationProgramAssociation&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStudentSpecialEducationProgramAssociation>>> GetStudentSpecialEducationProgramAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, long? educationOrganizationId = null, long? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string specialEducationExitReasonDescriptor = null, string specialEducationSettingDescriptor = null, bool? ideaEligibility = null, DateTime? iepBeginDate = null, DateTime? iepEndDate = null, DateTime? iepReviewDate = null, DateTime? lastEvaluationDate = null, bool? medicallyFragile = null, bool? multiplyDisabled = null, double? reductionInHoursPerWeekComparedToPeers = null, double? schoolHoursPerWeek = null, bool? shortenedSchoolDayIndicator = null, DateTime? specialEducationExitDate = null, string specialEducationExitExplained = null, double? specialEducationHoursPerWeek = null, string reasonExitedDescriptor = null, DateTime? endDate = null, string id = null, bool? servedOutsideOfRegularSession = null, bool? useSnapshot = null);
        /// <summary>
        /// Retrieves a specific resource using the resource&#x27;s identifier (using the \&quot;Get By Id\&quot; pattern).  This GET operation retrieves a resource by the specified resource identifier. 
        /// </summary>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifNoneMatch">etag value previously returned for the requested resource. (optional)</param>
        /// <param name="useSnapshot">Indicates the configured Snapshot instance should be read from. (optional, default to false)</param>
        /// <returns>Task of RalvoBexStudentSpecialEducationProgramAssociation</returns>
        System.Threading.Tasks.Task<RalvoBexStudentSpecialEducationProgramAssociation> GetStudentSpecialEducationProgramAssociationsByIdAsync (string id, string ifNoneMatch = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves a specific resource using the resource&#x27;s identifier (using the \&quot;Get By Id\&quot; pattern).  This GET operation retrieves a resource by the specified resource identifier. 
        /// </summary>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifNoneMatch">etag value previously returned for the requested resource. (optional)</param>
        /// <param name="useSnapshot">Indicates the configured Snapshot instance should be read from. (optional, default to false)</param>
        /// <returns>Task of ApiResponse (RalvoBexStudentSpecialEducationProgramAssociation)</returns>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexStudentSpecialEducationProgramAssociation>> GetStudentSpecialEducationProgramAssociationsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Returns data segemented into a number of partitions.  Each partition can be retrieved independently by using \&quot;number\&quot; parameter.
        /// </summary>
        /// <param name="number">Partition number. (optional, default to 1)</param>
        /// <param name="minChangeVersion">Used in the deletes and key changes to specify a range of change versions to be included in the response. (optional)</param>
        /// <param name="maxChangeVersion">Used in the deletes and key changes to specify a range of change versions to be included in the response. (optional)</param>
        /// <param name="beginDate">A unique value used as natural identifier to reference StudentSpecialEducationProgramAssociation (optional)</param>
        /// <param name="educationOrganizationId">A unique value used as natural identifier to reference StudentSpecialEducationProgramAssociation (optional)</param>
        /// <param name="programEducationOrganizationId">A unique value used as natural identifier to reference StudentSpecialEducationProgramAssociation (optional)</param>
        /// <param name="programName">A unique value used as natural identifier to reference StudentSpecialEducationProgramAssociation (optional)</param>
        /// <param name="programTypeDescriptor">A unique value used as natural identifier to reference StudentSpecialEducationProgramAssociation (optional)</param>
        /// <param name="studentUniqueId">A unique value used as natural identifier to reference StudentSpecialEducationProgramAssociation (optional)</param>
        /// <param name="specialEducationExitReasonDescriptor"> (optional)</param>
        /// <param name="specialEducationSettingDescriptor"> (optional)</param>
        /// <param name="ideaEligibility"> (optional)</param>
        /// <param name="iepBeginDate"> (optional)</param>
        /// <param name="iepEndDate"> (optional)</param>
        /// <param name="iepReviewDate"> (optional)</param>
        /// <param name="lastEvaluationDate"> (optional)</param>
        /// <param name="medicallyFragile"> (optional)</param>
        /// <param name="multiplyDisabled"> (optional)</param>
        /// <param name="reductionInHoursPerWeekComparedToPeers"> (optional)</param>
        /// <param name="schoolHoursPerWeek"> (optional)</param>
        /// <param name="shortenedSchoolDayIndicator"> (optional)</param>
        /// <param name="specialEducationExitDate"> (optional)</param>
        /// <param name="specialEducationExitExplained"> (optional)</param>
        /// <param name="specialEducationHoursPerWeek"> (optional)</param>
        /// <param name="reasonExitedDescriptor"> (optional)</param>
        /// <param name="endDate"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="servedOutsideOfRegularSession"> (optional)</param>
        /// <param name="useSnapshot">Indicates the configured Snapshot instance should be read from. (optional, default to false)</param>
        /// <returns>Task of InlineResponse200</returns>
        System.Threading.Tasks.Task<InlineResponse200> GetStudentSpecialEducationProgramAssociationsPartitionsAsync (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, DateTime? beginDate = null, long? educationOrganizationId = null, long? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string specialEducationExitReasonDescriptor = null, string specialEducationSettingDescriptor = null, bool? ideaEligibility = null, DateTime? iepBeginDate = null, DateTime? iepEndDate = null, DateTime? iepReviewDate = null, DateTime? lastEvaluationDate = null, bool? medicallyFragile = null, bool? multiplyDisabled = null, double? reductionInHoursPerWeekComparedToPeers = null, double? schoolHoursPerWeek = null, bool? shortenedSchoolDayIndicator = null, DateTime? specialEducationExitDate = null, string specialEducationExitExplained = null, double? specialEducationHoursPerWeek = null, string reasonExitedDescriptor = null, DateTime? endDate = null, string id = null, bool? servedOutsideOfRegularSession = null, bool? useSnapshot = null);

        /// <summary>
        /// Returns data segemented into a number of partitions.  Each partition can be retrieved independently by using \&quot;number\&quot; parameter.
        /// </summary>
        /// <param name="number">Partition number. (optional, default to 1)</param>
        /// <param name="minChangeVersion">Used in the deletes and key changes to specify a range of change versions to be included in the response. (optional)</param>
        /// <param name="maxChangeVersion">Used in the deletes and key changes to specify a range of change versions to be included in the response. (optional)</param>
        /// <param name="beginDate">A unique value used as natural identifier to reference StudentSpecialEducationProgramAssociation (optional)</param>
        /// <param name="educationOrganizationId">A unique value used as natural identifier to reference StudentSpecialEducationProgramAssociation (optional)</param>
        /// <param name="programEducationOrganizationId">A unique value used as natural identifier to reference StudentSpecialEducationProgramAssociation (optional)</param>
        /// <param name="programName">A unique value used as natural identifier to reference StudentSpecialEducationProgramAssociation (optional)</param>
        /// <param name="programTypeDescriptor">A unique value used as natural identifier to reference StudentSpecialEducationProgramAssociation (optional)</param>
        /// <param name="studentUniqueId">A unique value used as natural identifier to reference StudentSpecialEducationProgramAssociation (optional)</param>
        /// <param name="specialEducationExitReasonDescriptor"> (optional)</param>
        /// <param name="specialEducationSettingDescriptor"> (optional)</param>
        /// <param name="ideaEligibility"> (optional)</param>
        /// <param name="iepBeginDate"> (optional)</param>
        /// <param name="iepEndDate"> (optional)</param>
        /// <param name="iepReviewDate"> (optional)</param>
        /// <param name="lastEvaluationDate"> (optional)</param>
        /// <param name="medicallyFragile"> (optional)</param>
        /// <param name="multiplyDisabled"> (optional)</param>
        /// <param name="reductionInHoursPerWeekComparedToPeers"> (optional)</param>
        /// <param name="schoolHoursPerWeek"> (optional)</param>
        /// <param name="shortenedSchoolDayIndicator"> (optional)</param>
        /// <param name="specialEducationExitDate"> (optional)</param>
        /// <param name="specialEducationExitExplained"> (optional)</param>
        /// <param name="specialEducationHoursPerWeek"> (optional)</param>
        /// <param name="reasonExitedDescriptor"> (optional)</param>
        /// <param name="endDate"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="servedOutsideOfRegularSession"> (optional)</param>
        /// <param name="useSnapshot">Indicates the configured Snapshot instance should be read from. (optional, default to false)</param>
        /// <returns>Task of ApiResponse (InlineResponse200)</returns>
        System.Threading.Tasks.Task<ApiResponse<InlineResponse200>> GetStudentSpecialEducationProgramAssociationsPartitionsAsyncWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, DateTime? beginDate = null, long? educationOrganizationId = null, long? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string specialEducationExitReasonDescriptor = null, string specialEducationSettingDescriptor = null, bool? ideaEligibility = null, DateTime? iepBeginDate = null, DateTime? iepEndDate = null, DateTime? iepReviewDate = null, DateTime? lastEvaluationDate = null, bool? medicallyFragile = null, bool? multiplyDisabled = null, double? reductionInHoursPerWeekComparedToPeers = null, double? schoolHoursPerWeek = null, bool? shortenedSchoolDayIndicator = null, DateTime? specialEducationExitDate = null, string specialEducationExitExplained = null, double? specialEducationHoursPerWeek = null, string reasonExitedDescriptor = null, DateTime? endDate = null, string id = null, bool? servedOutsideOfRegularSession = null, bool? useSnapshot = null);
        /// <summary>
        /// The KeyChanges end point identifies resources should be refreshes by clients based on changes to primary or natural keys.  Clients should perform a delete action on the old key values and a insert action using the new key values. 
        /// </summary>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in the deletes and key changes to specify a range of change versions to be included in the response. (optional)</param>
        /// <param name="maxChangeVersion">Used in the deletes and key changes to specify a range of change versions to be included in the response. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response.  If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional, default to false)</param>
        /// <param name="useSnapshot">Indicates the configured Snapshot instance should be read from. (optional, default to false)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexStudentSpecialEducationProgramAssociationKeyChange&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentSpecialEducationProgramAssociationKeyChange>> KeyChangesStudentSpecialEducationProgramAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// The KeyChanges end point identifies resources should be refreshes by clients based on changes to primary or natural keys.  Clients should perform a delete action on the old key values and a insert action using the new key values. 
        /// </summary>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in the deletes and key changes to specify a range of change versions to be included in the response. (optional)</param>
        /// <param name="maxChangeVersion">Used in the deletes and key changes to specify a range of change versions to be included in the response. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response.  If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional, default to false)</param>
        /// <param name="useSnapshot">Indicates the configured Snapshot instance should be read from. (optional, default to false)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexStudentSpecialEducationProgramAssociationKeyChange&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentSpecialEducationProgramAssociationKeyChange>>> KeyChangesStudentSpecialEducationProgramAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.  The PUT operation can be used to create or update resources by a natural key value that is client-determined. In this case the database key is unknown and so is not specified.  A resource should only be updated using PUT if the client originally created the resource using PUT.  If any values for required properties are missing, a &#x27;400 Bad Request&#x27; is returned.              PUT can only be used to create resources if the resource type is creatable with PUT. If a resource is not createable with PUT, a &#x27;405 Method Not Allowed&#x27; is returned.  If any values for required properties are missing, a &#x27;400 Bad Request&#x27; is returned. 
        /// </summary>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PostStudentSpecialEducationProgramAssociationAsync (RalvoBexStudentSpecialEducationProgramAssociation studentSpecialEducationProgramAssociation);

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.  The PUT operation can be used to create or update resources by a natural key value that is client-determined. In this case the database key is unknown and so is not specified.  A resource should only be updated using PUT if the client originally created the resource using PUT.  If any values for required properties are missing, a &#x27;400 Bad Request&#x27; is returned.              PUT can only be used to create resources if the resource type is creatable with PUT. If a resource is not createable with PUT, a &#x27;405 Method Not Allowed&#x27; is returned.  If any values for required properties are missing, a &#x27;400 Bad Request&#x27; is returned. 
        /// </summary>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PostStudentSpecialEducationProgramAssociationAsyncWithHttpInfo (RalvoBexStudentSpecialEducationProgramAssociation studentSpecialEducationProgramAssociation);
        /// <summary>
        /// Updates a resource based on the resource identifier.  The PUT operation is used to update a resource by an identifier that is supplied by the server. In this case the database key has been supplied.  A resource should only be updated using PUT if the client originally retrieved the resource using GET and not POST. The only exception is where a client wants to update all fields in a resource without knowing original state.  If any values for required properties are missing, a &#x27;400 Bad Request&#x27; is returned.              PUT can only be used to create resources if the resource type is allows clientSpecified Ids.  If IDs are not specified as clientSpecified, a &#x27;405 Method Not Allowed&#x27; is returned.  If any values for required properties are missing, a &#x27;400 Bad Request&#x27; is returned. 
        /// </summary>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifMatch"> indicating the version of the resource to be updated. The update will fail if the version of the resource to be updated isn&#x27;t the same as specified in the If-Match header. (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PutStudentSpecialEducationProgramAssociationAsync (string id, RalvoBexStudentSpecialEducationProgramAssociation studentSpecialEducationProgramAssociation, string ifMatch = null);

        /// <summary>
        /// Updates a resource based on the resource identifier.  The PUT operation is used to update a resource by an identifier that is supplied by the server. In this case the database key has been supplied.  A resource should only be updated using PUT if the client originally retrieved the resource using GET and not POST. The only exception is where a client wants to update all fields in a resource without knowing original state.  If any values for required properties are missing, a &#x27;400 Bad Request&#x27; is returned.              PUT can only be used to create resources if the resource type is allows clientSpecified Ids.  If IDs are not specified as clientSpecified, a &#x27;405 Method Not Allowed&#x27; is returned.  If any values for required properties are missing, a &#x27;400 Bad Request&#x27; is returned. 
        /// </summary>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifMatch"> indicating the version of the resource to be updated. The update will fail if the version of the resource to be updated isn&#x27;t the same as specified in the If-Match header. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutStudentSpecialEducationProgramAssociationAsyncWithHttpInfo (string id, RalvoBexStudentSpecialEducationProgramAssociation studentSpecialEducationProgramAssociation, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
