using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RestSharp;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Resources;

namespace RalvoBex.MN.Sdk.Apis.Mnprofile {
    /// <summary>
    ///  Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IStudentGiftedTalentedProgramAssociationsApi : IApiAccessor
    {

        /// <summary>
        /// Retrieves deleted resources based on change version.&lt;p&gt;The Deletes API is used to retrieve deleted resources. Deleted resources can be retrieved using the &lt;em&gt;Get Deleted Resources&lt;/em&gt; operation. Using the metadata associated with deleted resource you may 
        /// </summary>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot-Identifier value being provided by the client on the request. (optional)</param>
        /// <returns>List&lt;TrackedChangesMnStudentGiftedTalentedProgramAssociationDelete&gt;</returns>
        List<TrackedChangesMnStudentGiftedTalentedProgramAssociationDelete> DeletesStudentGiftedTalentedProgramAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves deleted resources based on change version.&lt;p&gt;The Deletes API is used to retrieve deleted resources. Deleted resources can be retrieved using the &lt;em&gt;Get Deleted Resources&lt;/em&gt; operation. Using the metadata associated with deleted resource you may 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot-Identifier value being provided by the client on the request. (optional)</param>
        /// <returns>ApiResponse of List<TrackedChangesMnStudentGiftedTalentedProgramAssociationDelete></returns>
        ApiResponse<List<TrackedChangesMnStudentGiftedTalentedProgramAssociationDelete>> DeletesStudentGiftedTalentedProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// 
        /// </summary>
        /// <param name="id"></param>
        /// <param name="ifMatch">The ETag header value used to prevent the PUT from updating a resource that has been changed since the last GET operation.  (optional)</param>
        /// <returns></returns>
        void DeletestudentGiftedTalentedProgramAssociationById(string id, string ifMatch = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch">The ETag header value used to prevent the PUT from updating a resource that has been changed since the last GET operation.  (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> DeletestudentGiftedTalentedProgramAssociationByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// 
        /// </summary>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Indicates the change version which items should be greater than in the results. (optional)</param>
        /// <param name="maxChangeVersion">Indicates the change version which items should be lower than in the results. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional)</param>
        /// <param name="beginDate">* (optional)</param>
        /// <param name="educationOrganizationId">* (optional)</param>
        /// <param name="programEducationOrganizationId">* (optional)</param>
        /// <param name="programName">* (optional)</param>
        /// <param name="programTypeDescriptor">* (optional)</param>
        /// <param name="studentUniqueId">* (optional)</param>
        /// <param name="giftedTalentedParticipationDescriptor">* (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot-Identifier value being provided by the client on the request. (optional)</param>
        /// <returns>List&lt;MnStudentGiftedTalentedProgramAssociation&gt;</returns>
        List<MnStudentGiftedTalentedProgramAssociation> GetStudentGiftedTalentedProgramAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string giftedTalentedParticipationDescriptor = null, string snapshotIdentifier = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Indicates the change version which items should be greater than in the results. (optional)</param>
        /// <param name="maxChangeVersion">Indicates the change version which items should be lower than in the results. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional)</param>
        /// <param name="beginDate">* (optional)</param>
        /// <param name="educationOrganizationId">* (optional)</param>
        /// <param name="programEducationOrganizationId">* (optional)</param>
        /// <param name="programName">* (optional)</param>
        /// <param name="programTypeDescriptor">* (optional)</param>
        /// <param name="studentUniqueId">* (optional)</param>
        /// <param name="giftedTalentedParticipationDescriptor">* (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot-Identifier value being provided by the client on the request. (optional)</param>
        /// <returns>ApiResponse of List<MnStudentGiftedTalentedProgramAssociation></returns>
        ApiResponse<List<MnStudentGiftedTalentedProgramAssociation>> GetStudentGiftedTalentedProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string giftedTalentedParticipationDescriptor = null, string snapshotIdentifier = null);
        /// <summary>
        /// 
        /// </summary>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot-Identifier value being provided by the client on the request. (optional)</param>
        /// <returns>MnStudentGiftedTalentedProgramAssociation</returns>
        MnStudentGiftedTalentedProgramAssociation GetStudentGiftedTalentedProgramAssociationsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot-Identifier value being provided by the client on the request. (optional)</param>
        /// <returns>ApiResponse of MnStudentGiftedTalentedProgramAssociation</returns>
        ApiResponse<MnStudentGiftedTalentedProgramAssociation> GetStudentGiftedTalentedProgramAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves deleted versions of the resource based on change version.&lt;p&gt;The Key Changes API is used to retrieve deleted versions of a resource that are no longer available using the &lt;em&gt;Changed Key&lt;/em&gt; operation.&lt;/p&gt;
        /// </summary>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot-Identifier value being provided by the client on the request. (optional)</param>
        /// <returns>List&lt;TrackedChangesMnStudentGiftedTalentedProgramAssociationKeyChange&gt;</returns>
        List<TrackedChangesMnStudentGiftedTalentedProgramAssociationKeyChange> KeyChangesStudentGiftedTalentedProgramAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves deleted versions of the resource based on change version.&lt;p&gt;The Key Changes API is used to retrieve deleted versions of a resource that are no longer available using the &lt;em&gt;Changed Key&lt;/em&gt; operation.&lt;/p&gt;
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot-Identifier value being provided by the client on the request. (optional)</param>
        /// <returns>ApiResponse of List<TrackedChangesMnStudentGiftedTalentedProgramAssociationKeyChange></returns>
        ApiResponse<List<TrackedChangesMnStudentGiftedTalentedProgramAssociationKeyChange>> KeyChangesStudentGiftedTalentedProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// 
        /// </summary>
        /// <param name="studentGiftedTalentedProgramAssociation"></param>
        /// <returns></returns>
        void PoststudentGiftedTalentedProgramAssociation(MnStudentGiftedTalentedProgramAssociation studentGiftedTalentedProgramAssociation);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="studentGiftedTalentedProgramAssociation"></param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PoststudentGiftedTalentedProgramAssociationWithHttpInfo(MnStudentGiftedTalentedProgramAssociation studentGiftedTalentedProgramAssociation);
        /// <summary>
        /// 
        /// </summary>
        /// <param name="id"></param>
        /// <param name="studentGiftedTalentedProgramAssociation"></param>
        /// <param name="ifMatch">The ETag header value used to prevent the PUT from updating a resource that has been changed since the last GET operation.  (optional)</param>
        /// <returns></returns>
        void PutstudentGiftedTalentedProgramAssociation(string id, MnStudentGiftedTalentedProgramAssociation studentGiftedTalentedProgramAssociation, string ifMatch = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="studentGiftedTalentedProgramAssociation"></param>
        /// <param name="ifMatch">The ETag header value used to prevent the PUT from updating a resource that has been changed since the last GET operation.  (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PutstudentGiftedTalentedProgramAssociationWithHttpInfo(string id, MnStudentGiftedTalentedProgramAssociation studentGiftedTalentedProgramAssociation, string ifMatch = null);
        /// <summary>
        /// Retrieves deleted resources based on change version.&lt;p&gt;The Deletes API is used to retrieve deleted resources. Deleted resources can be retrieved using the &lt;em&gt;Get Deleted Resources&lt;/em&gt; operation. Using the metadata associated with deleted resource you may 
        /// </summary>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot-Identifier value being provided by the client on the request. (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesMnStudentGiftedTalentedProgramAssociationDelete&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesMnStudentGiftedTalentedProgramAssociationDelete>> DeletesStudentGiftedTalentedProgramAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves deleted resources based on change version.&lt;p&gt;The Deletes API is used to retrieve deleted resources. Deleted resources can be retrieved using the &lt;em&gt;Get Deleted Resources&lt;/em&gt; operation. Using the metadata associated with deleted resource you may 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot-Identifier value being provided by the client on the request. (optional)</param>
        /// <returns>Task of ApiResponse (List<TrackedChangesMnStudentGiftedTalentedProgramAssociationDelete>)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesMnStudentGiftedTalentedProgramAssociationDelete>>> DeletesStudentGiftedTalentedProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// 
        /// </summary>
        /// <param name="id"></param>
        /// <param name="ifMatch">The ETag header value used to prevent the PUT from updating a resource that has been changed since the last GET operation.  (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task DeletestudentGiftedTalentedProgramAssociationByIdAsync(string id, string ifMatch = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch">The ETag header value used to prevent the PUT from updating a resource that has been changed since the last GET operation.  (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> DeletestudentGiftedTalentedProgramAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// 
        /// </summary>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Indicates the change version which items should be greater than in the results. (optional)</param>
        /// <param name="maxChangeVersion">Indicates the change version which items should be lower than in the results. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional)</param>
        /// <param name="beginDate">* (optional)</param>
        /// <param name="educationOrganizationId">* (optional)</param>
        /// <param name="programEducationOrganizationId">* (optional)</param>
        /// <param name="programName">* (optional)</param>
        /// <param name="programTypeDescriptor">* (optional)</param>
        /// <param name="studentUniqueId">* (optional)</param>
        /// <param name="giftedTalentedParticipationDescriptor">* (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot-Identifier value being provided by the client on the request. (optional)</param>
        /// <returns>Task of List&lt;MnStudentGiftedTalentedProgramAssociation&gt;</returns>
        System.Threading.Tasks.Task<List<MnStudentGiftedTalentedProgramAssociation>> GetStudentGiftedTalentedProgramAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string giftedTalentedParticipationDescriptor = null, string snapshotIdentifier = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Indicates the change version which items should be greater than in the results. (optional)</param>
        /// <param name="maxChangeVersion">Indicates the change version which items should be lower than in the results. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional)</param>
        /// <param name="beginDate">* (optional)</param>
        /// <param name="educationOrganizationId">* (optional)</param>
        /// <param name="programEducationOrganizationId">* (optional)</param>
        /// <param name="programName">* (optional)</param>
        /// <param name="programTypeDescriptor">* (optional)</param>
        /// <param name="studentUniqueId">* (optional)</param>
        /// <param name="giftedTalentedParticipationDescriptor">* (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot-Identifier value being provided by the client on the request. (optional)</param>
        /// <returns>Task of ApiResponse (List<MnStudentGiftedTalentedProgramAssociation>)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<MnStudentGiftedTalentedProgramAssociation>>> GetStudentGiftedTalentedProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string giftedTalentedParticipationDescriptor = null, string snapshotIdentifier = null);
        /// <summary>
        /// 
        /// </summary>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot-Identifier value being provided by the client on the request. (optional)</param>
        /// <returns>Task of MnStudentGiftedTalentedProgramAssociation</returns>
        System.Threading.Tasks.Task<MnStudentGiftedTalentedProgramAssociation> GetStudentGiftedTalentedProgramAssociationsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot-Identifier value being provided by the client on the request. (optional)</param>
        /// <returns>Task of ApiResponse (MnStudentGiftedTalentedProgramAssociation)</returns>
        System.Threading.Tasks.Task<ApiResponse<MnStudentGiftedTalentedProgramAssociation>> GetStudentGiftedTalentedProgramAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves deleted versions of the resource based on change version.&lt;p&gt;The Key Changes API is used to retrieve deleted versions of a resource that are no longer available using the &lt;em&gt;Changed Key&lt;/em&gt; operation.&lt;/p&gt;
        /// </summary>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot-Identifier value being provided by the client on the request. (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesMnStudentGiftedTalentedProgramAssociationKeyChange&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesMnStudentGiftedTalentedProgramAssociationKeyChange>> KeyChangesStudentGiftedTalentedProgramAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves deleted versions of the resource based on change version.&lt;p&gt;The Key Changes API is used to retrieve deleted versions of a resource that are no longer available using the &lt;em&gt;Changed Key&lt;/em&gt; operation.&lt;/p&gt;
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot-Identifier value being provided by the client on the request. (optional)</param>
        /// <returns>Task of ApiResponse (List<TrackedChangesMnStudentGiftedTalentedProgramAssociationKeyChange>)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesMnStudentGiftedTalentedProgramAssociationKeyChange>>> KeyChangesStudentGiftedTalentedProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// 
        /// </summary>
        /// <param name="studentGiftedTalentedProgramAssociation"></param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PoststudentGiftedTalentedProgramAssociationAsync(MnStudentGiftedTalentedProgramAssociation studentGiftedTalentedProgramAssociation);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="studentGiftedTalentedProgramAssociation"></param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PoststudentGiftedTalentedProgramAssociationAsyncWithHttpInfo(MnStudentGiftedTalentedProgramAssociation studentGiftedTalentedProgramAssociation);
        /// <summary>
        /// 
        /// </summary>
        /// <param name="id"></param>
        /// <param name="studentGiftedTalentedProgramAssociation"></param>
        /// <param name="ifMatch">The ETag header value used to prevent the PUT from updating a resource that has been changed since the last GET operation.  (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PutstudentGiftedTalentedProgramAssociationAsync(string id, MnStudentGiftedTalentedProgramAssociation studentGiftedTalentedProgramAssociation, string ifMatch = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="studentGiftedTalentedProgramAssociation"></param>
        /// <param name="ifMatch">The ETag header value used to prevent the PUT from updating a resource that has been changed since the last GET operation.  (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutstudentGiftedTalentedProgramAssociationAsyncWithHttpInfo(string id, MnStudentGiftedTalentedProgramAssociation studentGiftedTalentedProgramAssociation, string ifMatch = null);
    }
}
