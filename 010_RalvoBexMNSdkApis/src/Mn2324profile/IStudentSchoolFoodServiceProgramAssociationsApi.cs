using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Mn2324profile;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace RalvoBex.MN.Sdk.Apis.Mn2324profile
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IStudentSchoolFoodServiceProgramAssociationsApi : IApiAccessor
    {

        /// <summary>
        /// The Delete resources will return resources that have been marked as deleted due to either direct deletion or cascading delete operation. In the case of learning objectives or assessments, deletes can also occur when prerequisite information is updated within the resource.  The Change Version values that are available within the system will slide forward as resource data ages and the system prunes old change tracking data. 
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of results that should be returned. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if API should return the total count of resource items in the result. This will be added to the Total-Count header. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates whether to use the latest (default) or an older snapshot. To use latest refer to implementation of paged snapshots section. And for pulling data using stale snapshot, see creating new pages with existing snapshot. (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexStudentSchoolFoodServiceProgramAssociationReadableDelete&gt;</returns>
        List<TrackedChangesRalvoBexStudentSchoolFoodServiceProgramAssociationReadableDelete> DeletesStudentSchoolFoodServiceProgramAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// The Delete resources will return resources that have been marked as deleted due to either direct deletion or cascading delete operation. In the case of learning objectives or assessments, deletes can also occur when prerequisite information is updated within the resource.  The Change Version values that are available within the system will slide forward as resource data ages and the system prunes old change tracking data. 
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of results that should be returned. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if API should return the total count of resource items in the result. This will be added to the Total-Count header. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates whether to use the latest (default) or an older snapshot. To use latest refer to implementation of paged snapshots section. And for pulling data using stale snapshot, see creating new pages with existing snapshot. (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexStudentSchoolFoodServiceProgramAssociationReadableDelete&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexStudentSchoolFoodServiceProgramAssociationReadableDelete>> DeletesStudentSchoolFoodServiceProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource representation has changed. (optional)</param>
        /// <returns></returns>
        void DeletestudentSchoolFoodServiceProgramAssociationById(string id, string ifMatch = null);

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource representation has changed. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> DeletestudentSchoolFoodServiceProgramAssociationByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// This operation provides access to resources using the &quot;student school food service program associations&quot; resource. 
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of results that should be returned. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if API should return the total count of resource items in the result. This will be added to the Total-Count header. (optional)</param>
        /// <param name="beginDate">The month and day of the calendar year of a reporting period.   This attribute is a date without a year (e.g., \&quot;November 3\&quot;).  In combination with the ending month and day value the date range represents a period spanning from one calendar year to another. (optional)</param>
        /// <param name="educationOrganizationId">A resource identifier that uniquely identifies the educational organization.  This is an immutable identifier generated by the RalvoBex API.  It should be considered to be an opaque value (e.g., not contain contextual information).  The value assigned to this identifier can change if the education organization is deleted and re-added.  In the case of a school, the value will change when the school year changes. (optional)</param>
        /// <param name="programEducationOrganizationId">A resource identifier that uniquely identifies the educational organization.  This is an immutable identifier generated by the RalvoBex API.  It should be considered to be an opaque value (e.g., not contain contextual information).  The value assigned to this identifier can change if the education organization is deleted and re-added.  In the case of a school, the value will change when the school year changes. (optional)</param>
        /// <param name="programName">The name of a program. (optional)</param>
        /// <param name="programTypeDescriptor">The type of food service program in which the student is a participant. (optional)</param>
        /// <param name="studentUniqueId">A unique alphanumeric code assigned to a student. (optional)</param>
        /// <param name="directCertification">An indication that the student has been directly certified. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates whether to use the latest (default) or an older snapshot. To use latest refer to implementation of paged snapshots section. And for pulling data using stale snapshot, see creating new pages with existing snapshot. (optional)</param>
        /// <returns>List&lt;RalvoBexStudentSchoolFoodServiceProgramAssociationReadable&gt;</returns>
        List<RalvoBexStudentSchoolFoodServiceProgramAssociationReadable> GetStudentSchoolFoodServiceProgramAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, bool? directCertification = null, string snapshotIdentifier = null);

        /// <summary>
        /// This operation provides access to resources using the &quot;student school food service program associations&quot; resource. 
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of results that should be returned. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if API should return the total count of resource items in the result. This will be added to the Total-Count header. (optional)</param>
        /// <param name="beginDate">The month and day of the calendar year of a reporting period.   This attribute is a date without a year (e.g., \&quot;November 3\&quot;).  In combination with the ending month and day value the date range represents a period spanning from one calendar year to another. (optional)</param>
        /// <param name="educationOrganizationId">A resource identifier that uniquely identifies the educational organization.  This is an immutable identifier generated by the RalvoBex API.  It should be considered to be an opaque value (e.g., not contain contextual information).  The value assigned to this identifier can change if the education organization is deleted and re-added.  In the case of a school, the value will change when the school year changes. (optional)</param>
        /// <param name="programEducationOrganizationId">A resource identifier that uniquely identifies the educational organization.  This is an immutable identifier generated by the RalvoBex API.  It should be considered to be an opaque value (e.g., not contain contextual information).  The value assigned to this identifier can change if the education organization is deleted and re-added.  In the case of a school, the value will change when the school year changes. (optional)</param>
        /// <param name="programName">The name of a program. (optional)</param>
        /// <param name="programTypeDescriptor">The type of food service program in which the student is a participant. (optional)</param>
        /// <param name="studentUniqueId">A unique alphanumeric code assigned to a student. (optional)</param>
        /// <param name="directCertification">An indication that the student has been directly certified. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates whether to use the latest (default) or an older snapshot. To use latest refer to implementation of paged snapshots section. And for pulling data using stale snapshot, see creating new pages with existing snapshot. (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexStudentSchoolFoodServiceProgramAssociationReadable&gt;</returns>
        ApiResponse<List<RalvoBexStudentSchoolFoodServiceProgramAssociationReadable>> GetStudentSchoolFoodServiceProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, bool? directCertification = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates whether to use the latest (default) or an older snapshot. To use latest refer to implementation of paged snapshots section. And for pulling data using stale snapshot, see creating new pages with existing snapshot. (optional)</param>
        /// <returns>RalvoBexStudentSchoolFoodServiceProgramAssociationReadable</returns>
        RalvoBexStudentSchoolFoodServiceProgramAssociationReadable GetStudentSchoolFoodServiceProgramAssociationsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates whether to use the latest (default) or an older snapshot. To use latest refer to implementation of paged snapshots section. And for pulling data using stale snapshot, see creating new pages with existing snapshot. (optional)</param>
        /// <returns>ApiResponse of RalvoBexStudentSchoolFoodServiceProgramAssociationReadable</returns>
        ApiResponse<RalvoBexStudentSchoolFoodServiceProgramAssociationReadable> GetStudentSchoolFoodServiceProgramAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// The Key Changes resources will return resources that have changed their natural key when using a studentUniqueId. Since synchronization requires identification of a natural key &#39;Identity Update&#39; is used, where the natural key being updated is provided in the URL, allowing the sync engine to identify the resource to update.  The Change Version values that are available within the system will slide forward as resource data ages and the system prunes old change tracking data. 
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of results that should be returned. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if API should return the total count of resource items in the result. This will be added to the Total-Count header. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates whether to use the latest (default) or an older snapshot. To use latest refer to implementation of paged snapshots section. And for pulling data using stale snapshot, see creating new pages with existing snapshot. (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexStudentSchoolFoodServiceProgramAssociationReadableKeyChange&gt;</returns>
        List<TrackedChangesRalvoBexStudentSchoolFoodServiceProgramAssociationReadableKeyChange> KeyChangesStudentSchoolFoodServiceProgramAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// The Key Changes resources will return resources that have changed their natural key when using a studentUniqueId. Since synchronization requires identification of a natural key &#39;Identity Update&#39; is used, where the natural key being updated is provided in the URL, allowing the sync engine to identify the resource to update.  The Change Version values that are available within the system will slide forward as resource data ages and the system prunes old change tracking data. 
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of results that should be returned. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if API should return the total count of resource items in the result. This will be added to the Total-Count header. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates whether to use the latest (default) or an older snapshot. To use latest refer to implementation of paged snapshots section. And for pulling data using stale snapshot, see creating new pages with existing snapshot. (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexStudentSchoolFoodServiceProgramAssociationReadableKeyChange&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexStudentSchoolFoodServiceProgramAssociationReadableKeyChange>> KeyChangesStudentSchoolFoodServiceProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="studentSchoolFoodServiceProgramAssociation">The JSON representation of the \&quot;studentSchoolFoodServiceProgramAssociation\&quot; resource to be created or updated.</param>
        /// <returns></returns>
        void PoststudentSchoolFoodServiceProgramAssociation(RalvoBexStudentSchoolFoodServiceProgramAssociationWritable studentSchoolFoodServiceProgramAssociation);

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="studentSchoolFoodServiceProgramAssociation">The JSON representation of the \&quot;studentSchoolFoodServiceProgramAssociation\&quot; resource to be created or updated.</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PoststudentSchoolFoodServiceProgramAssociationWithHttpInfo(RalvoBexStudentSchoolFoodServiceProgramAssociationWritable studentSchoolFoodServiceProgramAssociation);
        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="studentSchoolFoodServiceProgramAssociation">The JSON representation of the \&quot;studentSchoolFoodServiceProgramAssociation\&quot; resource to be created or updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource representation has changed. (optional)</param>
        /// <returns></returns>
        void PutstudentSchoolFoodServiceProgramAssociation(string id, RalvoBexStudentSchoolFoodServiceProgramAssociationWritable studentSchoolFoodServiceProgramAssociation, string ifMatch = null);

        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="studentSchoolFoodServiceProgramAssociation">The JSON representation of the \&quot;studentSchoolFoodServiceProgramAssociation\&quot; resource to be created or updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource representation has changed. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PutstudentSchoolFoodServiceProgramAssociationWithHttpInfo(string id, RalvoBexStudentSchoolFoodServiceProgramAssociationWritable studentSchoolFoodServiceProgramAssociation, string ifMatch = null);

        /// <summary>
        /// The Delete resources will return resources that have been marked as deleted due to either direct deletion or cascading delete operation. In the case of learning objectives or assessments, deletes can also occur when prerequisite information is updated within the resource.  The Change Version values that are available within the system will slide forward as resource data ages and the system prunes old change tracking data. 
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of results that should be returned. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if API should return the total count of resource items in the result. This will be added to the Total-Count header. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates whether to use the latest (default) or an older snapshot. To use latest refer to implementation of paged snapshots section. And for pulling data using stale snapshot, see creating new pages with existing snapshot. (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexStudentSchoolFoodServiceProgramAssociationReadableDelete&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentSchoolFoodServiceProgramAssociationReadableDelete>> DeletesStudentSchoolFoodServiceProgramAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// The Delete resources will return resources that have been marked as deleted due to either direct deletion or cascading delete operation. In the case of learning objectives or assessments, deletes can also occur when prerequisite information is updated within the resource.  The Change Version values that are available within the system will slide forward as resource data ages and the system prunes old change tracking data. 
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of results that should be returned. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if API should return the total count of resource items in the result. This will be added to the Total-Count header. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates whether to use the latest (default) or an older snapshot. To use latest refer to implementation of paged snapshots section. And for pulling data using stale snapshot, see creating new pages with existing snapshot. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexStudentSchoolFoodServiceProgramAssociationReadableDelete&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentSchoolFoodServiceProgramAssociationReadableDelete>>> DeletesStudentSchoolFoodServiceProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource representation has changed. (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task DeletestudentSchoolFoodServiceProgramAssociationByIdAsync(string id, string ifMatch = null);

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource representation has changed. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> DeletestudentSchoolFoodServiceProgramAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// This operation provides access to resources using the &quot;student school food service program associations&quot; resource. 
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of results that should be returned. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if API should return the total count of resource items in the result. This will be added to the Total-Count header. (optional)</param>
        /// <param name="beginDate">The month and day of the calendar year of a reporting period.   This attribute is a date without a year (e.g., \&quot;November 3\&quot;).  In combination with the ending month and day value the date range represents a period spanning from one calendar year to another. (optional)</param>
        /// <param name="educationOrganizationId">A resource identifier that uniquely identifies the educational organization.  This is an immutable identifier generated by the RalvoBex API.  It should be considered to be an opaque value (e.g., not contain contextual information).  The value assigned to this identifier can change if the education organization is deleted and re-added.  In the case of a school, the value will change when the school year changes. (optional)</param>
        /// <param name="programEducationOrganizationId">A resource identifier that uniquely identifies the educational organization.  This is an immutable identifier generated by the RalvoBex API.  It should be considered to be an opaque value (e.g., not contain contextual information).  The value assigned to this identifier can change if the education organization is deleted and re-added.  In the case of a school, the value will change when the school year changes. (optional)</param>
        /// <param name="programName">The name of a program. (optional)</param>
        /// <param name="programTypeDescriptor">The type of food service program in which the student is a participant. (optional)</param>
        /// <param name="studentUniqueId">A unique alphanumeric code assigned to a student. (optional)</param>
        /// <param name="directCertification">An indication that the student has been directly certified. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates whether to use the latest (default) or an older snapshot. To use latest refer to implementation of paged snapshots section. And for pulling data using stale snapshot, see creating new pages with existing snapshot. (optional)</param>
        /// <returns>Task of List&lt;RalvoBexStudentSchoolFoodServiceProgramAssociationReadable&gt;</returns>
        System.Threading.Tasks.Task<List<RalvoBexStudentSchoolFoodServiceProgramAssociationReadable>> GetStudentSchoolFoodServiceProgramAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, bool? directCertification = null, string snapshotIdentifier = null);

        /// <summary>
        /// This operation provides access to resources using the &quot;student school food service program associations&quot; resource. 
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of results that should be returned. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if API should return the total count of resource items in the result. This will be added to the Total-Count header. (optional)</param>
        /// <param name="beginDate">The month and day of the calendar year of a reporting period.   This attribute is a date without a year (e.g., \&quot;November 3\&quot;).  In combination with the ending month and day value the date range represents a period spanning from one calendar year to another. (optional)</param>
        /// <param name="educationOrganizationId">A resource identifier that uniquely identifies the educational organization.  This is an immutable identifier generated by the RalvoBex API.  It should be considered to be an opaque value (e.g., not contain contextual information).  The value assigned to this identifier can change if the education organization is deleted and re-added.  In the case of a school, the value will change when the school year changes. (optional)</param>
        /// <param name="programEducationOrganizationId">A resource identifier that uniquely identifies the educational organization.  This is an immutable identifier generated by the RalvoBex API.  It should be considered to be an opaque value (e.g., not contain contextual information).  The value assigned to this identifier can change if the education organization is deleted and re-added.  In the case of a school, the value will change when the school year changes. (optional)</param>
        /// <param name="programName">The name of a program. (optional)</param>
        /// <param name="programTypeDescriptor">The type of food service program in which the student is a participant. (optional)</param>
        /// <param name="studentUniqueId">A unique alphanumeric code assigned to a student. (optional)</param>
        /// <param name="directCertification">An indication that the student has been directly certified. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates whether to use the latest (default) or an older snapshot. To use latest refer to implementation of paged snapshots section. And for pulling data using stale snapshot, see creating new pages with existing snapshot. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexStudentSchoolFoodServiceProgramAssociationReadable&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStudentSchoolFoodServiceProgramAssociationReadable>>> GetStudentSchoolFoodServiceProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, bool? directCertification = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates whether to use the latest (default) or an older snapshot. To use latest refer to implementation of paged snapshots section. And for pulling data using stale snapshot, see creating new pages with existing snapshot. (optional)</param>
        /// <returns>Task of RalvoBexStudentSchoolFoodServiceProgramAssociationReadable</returns>
        System.Threading.Tasks.Task<RalvoBexStudentSchoolFoodServiceProgramAssociationReadable> GetStudentSchoolFoodServiceProgramAssociationsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates whether to use the latest (default) or an older snapshot. To use latest refer to implementation of paged snapshots section. And for pulling data using stale snapshot, see creating new pages with existing snapshot. (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexStudentSchoolFoodServiceProgramAssociationReadable)</returns>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexStudentSchoolFoodServiceProgramAssociationReadable>> GetStudentSchoolFoodServiceProgramAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// The Key Changes resources will return resources that have changed their natural key when using a studentUniqueId. Since synchronization requires identification of a natural key &#39;Identity Update&#39; is used, where the natural key being updated is provided in the URL, allowing the sync engine to identify the resource to update.  The Change Version values that are available within the system will slide forward as resource data ages and the system prunes old change tracking data. 
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of results that should be returned. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if API should return the total count of resource items in the result. This will be added to the Total-Count header. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates whether to use the latest (default) or an older snapshot. To use latest refer to implementation of paged snapshots section. And for pulling data using stale snapshot, see creating new pages with existing snapshot. (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexStudentSchoolFoodServiceProgramAssociationReadableKeyChange&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentSchoolFoodServiceProgramAssociationReadableKeyChange>> KeyChangesStudentSchoolFoodServiceProgramAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// The Key Changes resources will return resources that have changed their natural key when using a studentUniqueId. Since synchronization requires identification of a natural key &#39;Identity Update&#39; is used, where the natural key being updated is provided in the URL, allowing the sync engine to identify the resource to update.  The Change Version values that are available within the system will slide forward as resource data ages and the system prunes old change tracking data. 
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of results that should be returned. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if API should return the total count of resource items in the result. This will be added to the Total-Count header. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates whether to use the latest (default) or an older snapshot. To use latest refer to implementation of paged snapshots section. And for pulling data using stale snapshot, see creating new pages with existing snapshot. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexStudentSchoolFoodServiceProgramAssociationReadableKeyChange&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentSchoolFoodServiceProgramAssociationReadableKeyChange>>> KeyChangesStudentSchoolFoodServiceProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="studentSchoolFoodServiceProgramAssociation">The JSON representation of the \&quot;studentSchoolFoodServiceProgramAssociation\&quot; resource to be created or updated.</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PoststudentSchoolFoodServiceProgramAssociationAsync(RalvoBexStudentSchoolFoodServiceProgramAssociationWritable studentSchoolFoodServiceProgramAssociation);

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="studentSchoolFoodServiceProgramAssociation">The JSON representation of the \&quot;studentSchoolFoodServiceProgramAssociation\&quot; resource to be created or updated.</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PoststudentSchoolFoodServiceProgramAssociationAsyncWithHttpInfo(RalvoBexStudentSchoolFoodServiceProgramAssociationWritable studentSchoolFoodServiceProgramAssociation);
        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="studentSchoolFoodServiceProgramAssociation">The JSON representation of the \&quot;studentSchoolFoodServiceProgramAssociation\&quot; resource to be created or updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource representation has changed. (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PutstudentSchoolFoodServiceProgramAssociationAsync(string id, RalvoBexStudentSchoolFoodServiceProgramAssociationWritable studentSchoolFoodServiceProgramAssociation, string ifMatch = null);

        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="studentSchoolFoodServiceProgramAssociation">The JSON representation of the \&quot;studentSchoolFoodServiceProgramAssociation\&quot; resource to be created or updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource representation has changed. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutstudentSchoolFoodServiceProgramAssociationAsyncWithHttpInfo(string id, RalvoBexStudentSchoolFoodServiceProgramAssociationWritable studentSchoolFoodServiceProgramAssociation, string ifMatch = null);
    }
}
