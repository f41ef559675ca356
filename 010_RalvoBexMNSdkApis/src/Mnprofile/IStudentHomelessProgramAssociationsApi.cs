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
    public interface IStudentHomelessProgramAssociationsApi : IApiAccessor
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
        /// <returns>List&lt;TrackedChangesRalvoBexStudentHomelessProgramAssociationDelete&gt;</returns>
        List<TrackedChangesRalvoBexStudentHomelessProgramAssociationDelete> DeletesStudentHomelessProgramAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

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
        /// <returns>ApiResponse of List<TrackedChangesRalvoBexStudentHomelessProgramAssociationDelete></returns>
        ApiResponse<List<TrackedChangesRalvoBexStudentHomelessProgramAssociationDelete>> DeletesStudentHomelessProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// 
        /// </summary>
        /// <param name="id"></param>
        /// <param name="ifMatch">The ETag header value used to prevent the PUT from updating a resource that has been changed since the last GET operation.  (optional)</param>
        /// <returns></returns>
        void DeletestudentHomelessProgramAssociationById(string id, string ifMatch = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch">The ETag header value used to prevent the PUT from updating a resource that has been changed since the last GET operation.  (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> DeletestudentHomelessProgramAssociationByIdWithHttpInfo(string id, string ifMatch = null);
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
        /// <param name="homelessPrimaryNighttimeResidenceDescriptor">* (optional)</param>
        /// <param name="homelessUnaccompaniedYouth">* (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot-Identifier value being provided by the client on the request. (optional)</param>
        /// <returns>List&lt;RalvoBexStudentHomelessProgramAssociation&gt;</returns>
        List<RalvoBexStudentHomelessProgramAssociation> GetStudentHomelessProgramAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string homelessPrimaryNighttimeResidenceDescriptor = null, bool? homelessUnaccompaniedYouth = null, string snapshotIdentifier = null);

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
        /// <param name="homelessPrimaryNighttimeResidenceDescriptor">* (optional)</param>
        /// <param name="homelessUnaccompaniedYouth">* (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot-Identifier value being provided by the client on the request. (optional)</param>
        /// <returns>ApiResponse of List<RalvoBexStudentHomelessProgramAssociation></returns>
        ApiResponse<List<RalvoBexStudentHomelessProgramAssociation>> GetStudentHomelessProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string homelessPrimaryNighttimeResidenceDescriptor = null, bool? homelessUnaccompaniedYouth = null, string snapshotIdentifier = null);
        /// <summary>
        /// 
        /// </summary>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot-Identifier value being provided by the client on the request. (optional)</param>
        /// <returns>RalvoBexStudentHomelessProgramAssociation</returns>
        RalvoBexStudentHomelessProgramAssociation GetStudentHomelessProgramAssociationsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot-Identifier value being provided by the client on the request. (optional)</param>
        /// <returns>ApiResponse of RalvoBexStudentHomelessProgramAssociation</returns>
        ApiResponse<RalvoBexStudentHomelessProgramAssociation> GetStudentHomelessProgramAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves deleted versions of the resource based on change version.&lt;p&gt;The Key Changes API is used to retrieve deleted versions of a resource that are no longer available using the &lt;em&gt;Changed Key&lt;/em&gt; operation.&lt;/p&gt;
        /// </summary>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot-Identifier value being provided by the client on the request. (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexStudentHomelessProgramAssociationKeyChange&gt;</returns>
        List<TrackedChangesRalvoBexStudentHomelessProgramAssociationKeyChange> KeyChangesStudentHomelessProgramAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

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
        /// <returns>ApiResponse of List<TrackedChangesRalvoBexStudentHomelessProgramAssociationKeyChange></returns>
        ApiResponse<List<TrackedChangesRalvoBexStudentHomelessProgramAssociationKeyChange>> KeyChangesStudentHomelessProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// 
        /// </summary>
        /// <param name="studentHomelessProgramAssociation"></param>
        /// <returns></returns>
        void PoststudentHomelessProgramAssociation(RalvoBexStudentHomelessProgramAssociation studentHomelessProgramAssociation);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="studentHomelessProgramAssociation"></param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PoststudentHomelessProgramAssociationWithHttpInfo(RalvoBexStudentHomelessProgramAssociation studentHomelessProgramAssociation);
        /// <summary>
        /// 
        /// </summary>
        /// <param name="id"></param>
        /// <param name="studentHomelessProgramAssociation"></param>
        /// <param name="ifMatch">The ETag header value used to prevent the PUT from updating a resource that has been changed since the last GET operation.  (optional)</param>
        /// <returns></returns>
        void PutstudentHomelessProgramAssociation(string id, RalvoBexStudentHomelessProgramAssociation studentHomelessProgramAssociation, string ifMatch = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="studentHomelessProgramAssociation"></param>
        /// <param name="ifMatch">The ETag header value used to prevent the PUT from updating a resource that has been changed since the last GET operation.  (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PutstudentHomelessProgramAssociationWithHttpInfo(string id, RalvoBexStudentHomelessProgramAssociation studentHomelessProgramAssociation, string ifMatch = null);
        /// <summary>
        /// Retrieves deleted resources based on change version.&lt;p&gt;The Deletes API is used to retrieve deleted resources. Deleted resources can be retrieved using the &lt;em&gt;Get Deleted Resources&lt;/em&gt; operation. Using the metadata associated with deleted resource you may 
        /// </summary>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot-Identifier value being provided by the client on the request. (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexStudentHomelessProgramAssociationDelete&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentHomelessProgramAssociationDelete>> DeletesStudentHomelessProgramAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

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
        /// <returns>Task of ApiResponse (List<TrackedChangesRalvoBexStudentHomelessProgramAssociationDelete>)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentHomelessProgramAssociationDelete>>> DeletesStudentHomelessProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// 
        /// </summary>
        /// <param name="id"></param>
        /// <param name="ifMatch">The ETag header value used to prevent the PUT from updating a resource that has been changed since the last GET operation.  (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task DeletestudentHomelessProgramAssociationByIdAsync(string id, string ifMatch = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch">The ETag header value used to prevent the PUT from updating a resource that has been changed since the last GET operation.  (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> DeletestudentHomelessProgramAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null);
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
        /// <param name="homelessPrimaryNighttimeResidenceDescriptor">* (optional)</param>
        /// <param name="homelessUnaccompaniedYouth">* (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot-Identifier value being provided by the client on the request. (optional)</param>
        /// <returns>Task of List&lt;RalvoBexStudentHomelessProgramAssociation&gt;</returns>
        System.Threading.Tasks.Task<List<RalvoBexStudentHomelessProgramAssociation>> GetStudentHomelessProgramAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string homelessPrimaryNighttimeResidenceDescriptor = null, bool? homelessUnaccompaniedYouth = null, string snapshotIdentifier = null);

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
        /// <param name="homelessPrimaryNighttimeResidenceDescriptor">* (optional)</param>
        /// <param name="homelessUnaccompaniedYouth">* (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot-Identifier value being provided by the client on the request. (optional)</param>
        /// <returns>Task of ApiResponse (List<RalvoBexStudentHomelessProgramAssociation>)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStudentHomelessProgramAssociation>>> GetStudentHomelessProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string homelessPrimaryNighttimeResidenceDescriptor = null, bool? homelessUnaccompaniedYouth = null, string snapshotIdentifier = null);
        /// <summary>
        /// 
        /// </summary>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot-Identifier value being provided by the client on the request. (optional)</param>
        /// <returns>Task of RalvoBexStudentHomelessProgramAssociation</returns>
        System.Threading.Tasks.Task<RalvoBexStudentHomelessProgramAssociation> GetStudentHomelessProgramAssociationsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot-Identifier value being provided by the client on the request. (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexStudentHomelessProgramAssociation)</returns>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexStudentHomelessProgramAssociation>> GetStudentHomelessProgramAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves deleted versions of the resource based on change version.&lt;p&gt;The Key Changes API is used to retrieve deleted versions of a resource that are no longer available using the &lt;em&gt;Changed Key&lt;/em&gt; operation.&lt;/p&gt;
        /// </summary>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot-Identifier value being provided by the client on the request. (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexStudentHomelessProgramAssociationKeyChange&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentHomelessProgramAssociationKeyChange>> KeyChangesStudentHomelessProgramAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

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
        /// <returns>Task of ApiResponse (List<TrackedChangesRalvoBexStudentHomelessProgramAssociationKeyChange>)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentHomelessProgramAssociationKeyChange>>> KeyChangesStudentHomelessProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// 
        /// </summary>
        /// <param name="studentHomelessProgramAssociation"></param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PoststudentHomelessProgramAssociationAsync(RalvoBexStudentHomelessProgramAssociation studentHomelessProgramAssociation);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="studentHomelessProgramAssociation"></param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PoststudentHomelessProgramAssociationAsyncWithHttpInfo(RalvoBexStudentHomelessProgramAssociation studentHomelessProgramAssociation);
        /// <summary>
        /// 
        /// </summary>
        /// <param name="id"></param>
        /// <param name="studentHomelessProgramAssociation"></param>
        /// <param name="ifMatch">The ETag header value used to prevent the PUT from updating a resource that has been changed since the last GET operation.  (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PutstudentHomelessProgramAssociationAsync(string id, RalvoBexStudentHomelessProgramAssociation studentHomelessProgramAssociation, string ifMatch = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="studentHomelessProgramAssociation"></param>
        /// <param name="ifMatch">The ETag header value used to prevent the PUT from updating a resource that has been changed since the last GET operation.  (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutstudentHomelessProgramAssociationAsyncWithHttpInfo(string id, RalvoBexStudentHomelessProgramAssociation studentHomelessProgramAssociation, string ifMatch = null);
    }
}
