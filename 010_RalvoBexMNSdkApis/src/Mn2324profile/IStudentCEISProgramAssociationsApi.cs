using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RestSharp;
using Polly;

using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Mn2324profile;

namespace RalvoBex.MN.Sdk.Apis.Mn2324profile
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IStudentCEISProgramAssociationsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// Retrieves deleted resources based on change version.  The @snapshotIdentifier returned by a POST call to /changeQueries is required.
        /// </remarks>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response. If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the specific changeQuery snapshot to use when paging. Paging snapshots are initiated by posting to the /changeQueries endpoint. See the technical documentation for details on the change query process. (optional)</param>
        /// <returns>List&lt;TrackedChangesMnStudentCEISProgramAssociationReadableDelete&gt;</returns>
        List<TrackedChangesMnStudentCEISProgramAssociationReadableDelete> DeletesStudentCEISProgramAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// Retrieves deleted resources based on change version.  The @snapshotIdentifier returned by a POST call to /changeQueries is required.
        /// </remarks>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response. If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the specific changeQuery snapshot to use when paging. Paging snapshots are initiated by posting to the /changeQueries endpoint. See the technical documentation for details on the change query process. (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesMnStudentCEISProgramAssociationReadableDelete&gt;</returns>
        ApiResponse<List<TrackedChangesMnStudentCEISProgramAssociationReadableDelete>> DeletesStudentCEISProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// Deletes an existing resource using the resource identifier.
        /// </remarks>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch">The ETag header value used to prohibit there sources from being deleted if they have changed since the client last read the resource. If the resources have changed, the request will fail. (optional)</param>
        /// <returns></returns>
        void DeletestudentCEISProgramAssociationById(string id, string ifMatch = null);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// Deletes an existing resource using the resource identifier.
        /// </remarks>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch">The ETag header value used to prohibit there sources from being deleted if they have changed since the client last read the resource. If the resources have changed, the request will fail. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> DeletestudentCEISProgramAssociationByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// Retrieves specific resources using the resource&#x27;s property values (using the \\\&quot;Get\\\&quot; pattern).  Documents can be paged by using the optional offset and limit parameters.
        /// </remarks>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response. If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional)</param>
        /// <param name="beginDate">The first date of a student&#x27;s association to a CEIS program. (optional)</param>
        /// <param name="educationOrganizationId">The unique numeric identifier assigned to an education organization.  Multiple resources may exist with the same identifier if they represent different organization types, such as a school and an LEA. (optional)</param>
        /// <param name="programEducationOrganizationId">The identifier assigned to an education organization that administers a program. (optional)</param>
        /// <param name="programName">The name of the program. (optional)</param>
        /// <param name="programTypeDescriptor">The type of program the education organization provides. (optional)</param>
        /// <param name="studentUniqueId">A unique alphanumeric code assigned to a student. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the specific changeQuery snapshot to use when paging. Paging snapshots are initiated by posting to the /changeQueries endpoint. See the technical documentation for details on the change query process. (optional)</param>
        /// <returns>List&lt;MnStudentCEISProgramAssociationReadable&gt;</returns>
        List<MnStudentCEISProgramAssociationReadable> GetStudentCEISProgramAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string snapshotIdentifier = null);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// Retrieves specific resources using the resource&#x27;s property values (using the \\\&quot;Get\\\&quot; pattern).  Documents can be paged by using the optional offset and limit parameters.
        /// </remarks>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response. If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional)</param>
        /// <param name="beginDate">The first date of a student&#x27;s association to a CEIS program. (optional)</param>
        /// <param name="educationOrganizationId">The unique numeric identifier assigned to an education organization.  Multiple resources may exist with the same identifier if they represent different organization types, such as a school and an LEA. (optional)</param>
        /// <param name="programEducationOrganizationId">The identifier assigned to an education organization that administers a program. (optional)</param>
        /// <param name="programName">The name of the program. (optional)</param>
        /// <param name="programTypeDescriptor">The type of program the education organization provides. (optional)</param>
        /// <param name="studentUniqueId">A unique alphanumeric code assigned to a student. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the specific changeQuery snapshot to use when paging. Paging snapshots are initiated by posting to the /changeQueries endpoint. See the technical documentation for details on the change query process. (optional)</param>
        /// <returns>ApiResponse of List&lt;MnStudentCEISProgramAssociationReadable&gt;</returns>
        ApiResponse<List<MnStudentCEISProgramAssociationReadable>> GetStudentCEISProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string snapshotIdentifier = null);
        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// Retrieves a specific resource using the resource&#x27;s identifier (using the \\\&quot;Get By Id\\\&quot; pattern).  An HTTP 404 (Not Found) status code will be returned if resource doesn&#x27;t exist in the system.  The ETag response header is used to support optimistic concurrency.  This value should be used on a PUT to ensure the update resource block equals the resource block on the provider. This value changes whenenever the resource is updated.
        /// </remarks>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the specific changeQuery snapshot to use when paging. Paging snapshots are initiated by posting to the /changeQueries endpoint. See the technical documentation for details on the change query process. (optional)</param>
        /// <returns>MnStudentCEISProgramAssociationReadable</returns>
        MnStudentCEISProgramAssociationReadable GetStudentCEISProgramAssociationsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// Retrieves a specific resource using the resource&#x27;s identifier (using the \\\&quot;Get By Id\\\&quot; pattern).  An HTTP 404 (Not Found) status code will be returned if resource doesn&#x27;t exist in the system.  The ETag response header is used to support optimistic concurrency.  This value should be used on a PUT to ensure the update resource block equals the resource block on the provider. This value changes whenenever the resource is updated.
        /// </remarks>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the specific changeQuery snapshot to use when paging. Paging snapshots are initiated by posting to the /changeQueries endpoint. See the technical documentation for details on the change query process. (optional)</param>
        /// <returns>ApiResponse of MnStudentCEISProgramAssociationReadable</returns>
        ApiResponse<MnStudentCEISProgramAssociationReadable> GetStudentCEISProgramAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// Retrieves resources that have had Key value changes (e.g. natural key changes), based on change version.  The @snapshotIdentifier returned by a POST call to /changeQueries is required.
        /// </remarks>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response. If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the specific changeQuery snapshot to use when paging. Paging snapshots are initiated by posting to the /changeQueries endpoint. See the technical documentation for details on the change query process. (optional)</param>
        /// <returns>List&lt;TrackedChangesMnStudentCEISProgramAssociationReadableKeyChange&gt;</returns>
        List<TrackedChangesMnStudentCEISProgramAssociationReadableKeyChange> KeyChangesStudentCEISProgramAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// Retrieves resources that have had Key value changes (e.g. natural key changes), based on change version.  The @snapshotIdentifier returned by a POST call to /changeQueries is required.
        /// </remarks>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response. If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the specific changeQuery snapshot to use when paging. Paging snapshots are initiated by posting to the /changeQueries endpoint. See the technical documentation for details on the change query process. (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesMnStudentCEISProgramAssociationReadableKeyChange&gt;</returns>
        ApiResponse<List<TrackedChangesMnStudentCEISProgramAssociationReadableKeyChange>> KeyChangesStudentCEISProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// Creates or updates resources based on the natural key values of the supplied resource. The $PUT operation can be used to create or update resources by the natural key values rather than system-assigned resource identifiers.
        /// </remarks>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="studentCEISProgramAssociation">The student education organization association resource to create or update.</param>
        /// <returns></returns>
        void PoststudentCEISProgramAssociation(MnStudentCEISProgramAssociationWritable studentCEISProgramAssociation);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// Creates or updates resources based on the natural key values of the supplied resource. The $PUT operation can be used to create or update resources by the natural key values rather than system-assigned resource identifiers.
        /// </remarks>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="studentCEISProgramAssociation">The student education organization association resource to create or update.</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PoststudentCEISProgramAssociationWithHttpInfo(MnStudentCEISProgramAssociationWritable studentCEISProgramAssociation);
        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// Updates or creates a resource based on the resource identifier.
        /// </remarks>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="studentCEISProgramAssociation">The updated student CEIS program association resource.</param>
        /// <param name="ifMatch">The ETag header value used to prohibit updates if the resource changed since the last GET operation. (optional)</param>
        /// <returns></returns>
        void PutstudentCEISProgramAssociation(string id, MnStudentCEISProgramAssociationWritable studentCEISProgramAssociation, string ifMatch = null);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// Updates or creates a resource based on the resource identifier.
        /// </remarks>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="studentCEISProgramAssociation">The updated student CEIS program association resource.</param>
        /// <param name="ifMatch">The ETag header value used to prohibit updates if the resource changed since the last GET operation. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PutstudentCEISProgramAssociationWithHttpInfo(string id, MnStudentCEISProgramAssociationWritable studentCEISProgramAssociation, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// Asynchronously retrieves deleted resources based on change version.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Number of items to skip. (optional)</param>
        /// <param name="limit">Maximum number of items to return. (optional)</param>
        /// <param name="minChangeVersion">Minimum ChangeVersion of the sequence. (optional)</param>
        /// <param name="maxChangeVersion">Maximum ChangeVersion of the sequence. (optional)</param>
        /// <param name="totalCount">Whether the &#x27;Total-Count&#x27; header is returned. (optional)</param>
        /// <param name="snapshotIdentifier">The changeQuery snapshot used for paging. (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesMnStudentCEISProgramAssociationReadableDelete&gt;</returns>
        Task<List<TrackedChangesMnStudentCEISProgramAssociationReadableDelete>> DeletesStudentCEISProgramAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Asynchronously retrieves deleted resources based on change version, with the HTTP details.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Number of items to skip. (optional)</param>
        /// <param name="limit">Maximum number of items to return. (optional)</param>
        /// <param name="minChangeVersion">Minimum ChangeVersion of the sequence. (optional)</param>
        /// <param name="maxChangeVersion">Maximum ChangeVersion of the sequence. (optional)</param>
        /// <param name="totalCount">Whether the &#x27;Total-Count&#x27; header is returned. (optional)</param>
        /// <param name="snapshotIdentifier">The changeQuery snapshot used for paging. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesMnStudentCEISProgramAssociationReadableDelete&gt;)</returns>
        Task<ApiResponse<List<TrackedChangesMnStudentCEISProgramAssociationReadableDelete>>> DeletesStudentCEISProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Asynchronously deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The resource identifier.</param>
        /// <param name="ifMatch">The ETag that must still match for the delete to proceed. (optional)</param>
        /// <returns>Task of void</returns>
        Task DeletestudentCEISProgramAssociationByIdAsync(string id, string ifMatch = null);

        /// <summary>
        /// Asynchronously deletes an existing resource using the resource identifier, with the HTTP details.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The resource identifier.</param>
        /// <param name="ifMatch">The ETag that must still match for the delete to proceed. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        Task<ApiResponse<Object>> DeletestudentCEISProgramAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Asynchronously retrieves resources matching the given property values.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Number of items to skip. (optional)</param>
        /// <param name="limit">Maximum number of items to return. (optional)</param>
        /// <param name="minChangeVersion">Minimum ChangeVersion of the sequence. (optional)</param>
        /// <param name="maxChangeVersion">Maximum ChangeVersion of the sequence. (optional)</param>
        /// <param name="totalCount">Whether the &#x27;Total-Count&#x27; header is returned. (optional)</param>
        /// <param name="beginDate">The first date of the association. (optional)</param>
        /// <param name="educationOrganizationId">The education organization identifier. (optional)</param>
        /// <param name="programEducationOrganizationId">The identifier of the organization administering the program. (optional)</param>
        /// <param name="programName">The name of the program. (optional)</param>
        /// <param name="programTypeDescriptor">The type of program. (optional)</param>
        /// <param name="studentUniqueId">The student&#x27;s unique code. (optional)</param>
        /// <param name="snapshotIdentifier">The changeQuery snapshot used for paging. (optional)</param>
        /// <returns>Task of List&lt;MnStudentCEISProgramAssociationReadable&gt;</returns>
        Task<List<MnStudentCEISProgramAssociationReadable>> GetStudentCEISProgramAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string snapshotIdentifier = null);

        /// <summary>
        /// Asynchronously retrieves resources matching the given property values, with the HTTP details.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Number of items to skip. (optional)</param>
        /// <param name="limit">Maximum number of items to return. (optional)</param>
        /// <param name="minChangeVersion">Minimum ChangeVersion of the sequence. (optional)</param>
        /// <param name="maxChangeVersion">Maximum ChangeVersion of the sequence. (optional)</param>
        /// <param name="totalCount">Whether the &#x27;Total-Count&#x27; header is returned. (optional)</param>
        /// <param name="beginDate">The first date of the association. (optional)</param>
        /// <param name="educationOrganizationId">The education organization identifier. (optional)</param>
        /// <param name="programEducationOrganizationId">The identifier of the organization administering the program. (optional)</param>
        /// <param name="programName">The name of the program. (optional)</param>
        /// <param name="programTypeDescriptor">The type of program. (optional)</param>
        /// <param name="studentUniqueId">The student&#x27;s unique code. (optional)</param>
        /// <param name="snapshotIdentifier">The changeQuery snapshot used for paging. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;MnStudentCEISProgramAssociationReadable&gt;)</returns>
        Task<ApiResponse<List<MnStudentCEISProgramAssociationReadable>>> GetStudentCEISProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Asynchronously retrieves a specific resource by its identifier.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The resource identifier.</param>
        /// <param name="ifNoneMatch">A previously returned ETag, to skip an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">The changeQuery snapshot used for paging. (optional)</param>
        /// <returns>Task of MnStudentCEISProgramAssociationReadable</returns>
        Task<MnStudentCEISProgramAssociationReadable> GetStudentCEISProgramAssociationsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Asynchronously retrieves a specific resource by its identifier, with the HTTP details.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The resource identifier.</param>
        /// <param name="ifNoneMatch">A previously returned ETag, to skip an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">The changeQuery snapshot used for paging. (optional)</param>
        /// <returns>Task of ApiResponse (MnStudentCEISProgramAssociationReadable)</returns>
        Task<ApiResponse<MnStudentCEISProgramAssociationReadable>> GetStudentCEISProgramAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Asynchronously retrieves resources whose key values changed, based on change version.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Number of items to skip. (optional)</param>
        /// <param name="limit">Maximum number of items to return. (optional)</param>
        /// <param name="minChangeVersion">Minimum ChangeVersion of the sequence. (optional)</param>
        /// <param name="maxChangeVersion">Maximum ChangeVersion of the sequence. (optional)</param>
        /// <param name="totalCount">Whether the &#x27;Total-Count&#x27; header is returned. (optional)</param>
        /// <param name="snapshotIdentifier">The changeQuery snapshot used for paging. (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesMnStudentCEISProgramAssociationReadableKeyChange&gt;</returns>
        Task<List<TrackedChangesMnStudentCEISProgramAssociationReadableKeyChange>> KeyChangesStudentCEISProgramAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Asynchronously retrieves resources whose key values changed, with the HTTP details.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Number of items to skip. (optional)</param>
        /// <param name="limit">Maximum number of items to return. (optional)</param>
        /// <param name="minChangeVersion">Minimum ChangeVersion of the sequence. (optional)</param>
        /// <param name="maxChangeVersion">Maximum ChangeVersion of the sequence. (optional)</param>
        /// <param name="totalCount">Whether the &#x27;Total-Count&#x27; header is returned. (optional)</param>
        /// <param name="snapshotIdentifier">The changeQuery snapshot used for paging. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesMnStudentCEISProgramAssociationReadableKeyChange&gt;)</returns>
        Task<ApiResponse<List<TrackedChangesMnStudentCEISProgramAssociationReadableKeyChange>>> KeyChangesStudentCEISProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Asynchronously creates or updates a resource by its natural key values.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="studentCEISProgramAssociation">The resource to create or update.</param>
        /// <returns>Task of void</returns>
        Task PoststudentCEISProgramAssociationAsync(MnStudentCEISProgramAssociationWritable studentCEISProgramAssociation);

        /// <summary>
        /// Asynchronously creates or updates a resource by its natural key values, with the HTTP details.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="studentCEISProgramAssociation">The resource to create or update.</param>
        /// <returns>Task of ApiResponse</returns>
        Task<ApiResponse<Object>> PoststudentCEISProgramAssociationAsyncWithHttpInfo(MnStudentCEISProgramAssociationWritable studentCEISProgramAssociation);
        /// <summary>
        /// Asynchronously updates or creates a resource by its identifier.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The resource identifier.</param>
        /// <param name="studentCEISProgramAssociation">The updated resource.</param>
        /// <param name="ifMatch">The ETag that must still match for the update to proceed. (optional)</param>
        /// <returns>Task of void</returns>
        Task PutstudentCEISProgramAssociationAsync(string id, MnStudentCEISProgramAssociationWritable studentCEISProgramAssociation, string ifMatch = null);

        /// <summary>
        /// Asynchronously updates or creates a resource by its identifier, with the HTTP details.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The resource identifier.</param>
        /// <param name="studentCEISProgramAssociation">The updated resource.</param>
        /// <param name="ifMatch">The ETag that must still match for the update to proceed. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        Task<ApiResponse<Object>> PutstudentCEISProgramAssociationAsyncWithHttpInfo(string id, MnStudentCEISProgramAssociationWritable studentCEISProgramAssociation, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
