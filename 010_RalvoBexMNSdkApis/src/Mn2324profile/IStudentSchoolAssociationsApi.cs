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
    public interface IStudentSchoolAssociationsApi : IApiAccessor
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
        /// <returns>List&lt;TrackedChangesRalvoBexStudentSchoolAssociationReadableDelete&gt;</returns>
        List<TrackedChangesRalvoBexStudentSchoolAssociationReadableDelete> DeletesStudentSchoolAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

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
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexStudentSchoolAssociationReadableDelete&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexStudentSchoolAssociationReadableDelete>> DeletesStudentSchoolAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource representation has changed. (optional)</param>
        /// <returns></returns>
        void DeletestudentSchoolAssociationById(string id, string ifMatch = null);

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource representation has changed. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> DeletestudentSchoolAssociationByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// This operation provides access to resources using the &quot;student school associations&quot; resource.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of results that should be returned. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if API should return the total count of resource items in the result. This will be added to the Total-Count header. (optional)</param>
        /// <param name="entryDate"> (optional)</param>
        /// <param name="schoolId"> (optional)</param>
        /// <param name="studentUniqueId"> (optional)</param>
        /// <param name="calendarCode">The calendar code. (optional)</param>
        /// <param name="schoolYear"> (optional)</param>
        /// <param name="entryTypeDescriptor"> (optional)</param>
        /// <param name="exitWithdrawTypeDescriptor"> (optional)</param>
        /// <param name="entryGradeLevelDescriptor">The grade level from which the student entered the named school.</param>
        /// <param name="exitWithdrawDate"> (optional)</param>
        /// <param name="id">A resource identifier that uniquely identifies the resource. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates whether to use the latest (default) or an older snapshot. To use latest refer to implementation of paged snapshots section. And for pulling data using stale snapshot, see creating new pages with existing snapshot. (optional)</param>
        /// <returns>List&lt;RalvoBexStudentSchoolAssociationReadable&gt;</returns>
        List<RalvoBexStudentSchoolAssociationReadable> GetStudentSchoolAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? entryDate = null, int? schoolId = null, string studentUniqueId = null, string calendarCode = null, int? schoolYear = null, string entryTypeDescriptor = null, string exitWithdrawTypeDescriptor = null, string entryGradeLevelDescriptor = null, DateTime? exitWithdrawDate = null, string id = null, string snapshotIdentifier = null);

        /// <summary>
        /// This operation provides access to resources using the &quot;student school associations&quot; resource.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of results that should be returned. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if API should return the total count of resource items in the result. This will be added to the Total-Count header. (optional)</param>
        /// <param name="entryDate"> (optional)</param>
        /// <param name="schoolId"> (optional)</param>
        /// <param name="studentUniqueId"> (optional)</param>
        /// <param name="calendarCode">The calendar code. (optional)</param>
        /// <param name="schoolYear"> (optional)</param>
        /// <param name="entryTypeDescriptor"> (optional)</param>
        /// <param name="exitWithdrawTypeDescriptor"> (optional)</param>
        /// <param name="entryGradeLevelDescriptor">The grade level from which the student entered the named school.</param>
        /// <param name="exitWithdrawDate"> (optional)</param>
        /// <param name="id">A resource identifier that uniquely identifies the resource. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates whether to use the latest (default) or an older snapshot. To use latest refer to implementation of paged snapshots section. And for pulling data using stale snapshot, see creating new pages with existing snapshot. (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexStudentSchoolAssociationReadable&gt;</returns>
        ApiResponse<List<RalvoBexStudentSchoolAssociationReadable>> GetStudentSchoolAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? entryDate = null, int? schoolId = null, string studentUniqueId = null, string calendarCode = null, int? schoolYear = null, string entryTypeDescriptor = null, string exitWithdrawTypeDescriptor = null, string entryGradeLevelDescriptor = null, DateTime? exitWithdrawDate = null, string id = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates whether to use the latest (default) or an older snapshot. To use latest refer to implementation of paged snapshots section. And for pulling data using stale snapshot, see creating new pages with existing snapshot. (optional)</param>
        /// <returns>RalvoBexStudentSchoolAssociationReadable</returns>
        RalvoBexStudentSchoolAssociationReadable GetStudentSchoolAssociationsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates whether to use the latest (default) or an older snapshot. To use latest refer to implementation of paged snapshots section. And for pulling data using stale snapshot, see creating new pages with existing snapshot. (optional)</param>
        /// <returns>ApiResponse of RalvoBexStudentSchoolAssociationReadable</returns>
        ApiResponse<RalvoBexStudentSchoolAssociationReadable> GetStudentSchoolAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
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
        /// <returns>List&lt;TrackedChangesRalvoBexStudentSchoolAssociationReadableKeyChange&gt;</returns>
        List<TrackedChangesRalvoBexStudentSchoolAssociationReadableKeyChange> KeyChangesStudentSchoolAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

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
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexStudentSchoolAssociationReadableKeyChange&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexStudentSchoolAssociationReadableKeyChange>> KeyChangesStudentSchoolAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="studentSchoolAssociation">The JSON representation of the \&quot;studentSchoolAssociation\&quot; resource to be created or updated.</param>
        /// <returns></returns>
        void PoststudentSchoolAssociation(RalvoBexStudentSchoolAssociationWritable studentSchoolAssociation);

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="studentSchoolAssociation">The JSON representation of the \&quot;studentSchoolAssociation\&quot; resource to be created or updated.</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PoststudentSchoolAssociationWithHttpInfo(RalvoBexStudentSchoolAssociationWritable studentSchoolAssociation);
        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="studentSchoolAssociation">The JSON representation of the \&quot;studentSchoolAssociation\&quot; resource to be created or updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource representation has changed. (optional)</param>
        /// <returns></returns>
        void PutstudentSchoolAssociation(string id, RalvoBexStudentSchoolAssociationWritable studentSchoolAssociation, string ifMatch = null);

        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="studentSchoolAssociation">The JSON representation of the \&quot;studentSchoolAssociation\&quot; resource to be created or updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource representation has changed. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PutstudentSchoolAssociationWithHttpInfo(string id, RalvoBexStudentSchoolAssociationWritable studentSchoolAssociation, string ifMatch = null);

        /// <summary>
        /// Asynchronously returns resources that have been marked as deleted, either directly or by a cascading delete.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of results that should be returned. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if API should return the total count of resource items in the result. This will be added to the Total-Count header. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates whether to use the latest (default) or an older snapshot. (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexStudentSchoolAssociationReadableDelete&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentSchoolAssociationReadableDelete>> DeletesStudentSchoolAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Asynchronously returns resources that have been marked as deleted, together with the HTTP response details.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of results that should be returned. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if API should return the total count of resource items in the result. This will be added to the Total-Count header. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates whether to use the latest (default) or an older snapshot. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexStudentSchoolAssociationReadableDelete&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentSchoolAssociationReadableDelete>>> DeletesStudentSchoolAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Asynchronously deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource representation has changed. (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task DeletestudentSchoolAssociationByIdAsync(string id, string ifMatch = null);

        /// <summary>
        /// Asynchronously deletes an existing resource using the resource identifier, returning the HTTP response details.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource representation has changed. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> DeletestudentSchoolAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Asynchronously provides access to resources using the &quot;student school associations&quot; resource.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of results that should be returned. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if API should return the total count of resource items in the result. This will be added to the Total-Count header. (optional)</param>
        /// <param name="entryDate"> (optional)</param>
        /// <param name="schoolId"> (optional)</param>
        /// <param name="studentUniqueId"> (optional)</param>
        /// <param name="calendarCode">The calendar code. (optional)</param>
        /// <param name="schoolYear"> (optional)</param>
        /// <param name="entryTypeDescriptor"> (optional)</param>
        /// <param name="exitWithdrawTypeDescriptor"> (optional)</param>
        /// <param name="entryGradeLevelDescriptor">The grade level from which the student entered the named school. (optional)</param>
        /// <param name="exitWithdrawDate"> (optional)</param>
        /// <param name="id">A resource identifier that uniquely identifies the resource. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates whether to use the latest (default) or an older snapshot. (optional)</param>
        /// <returns>Task of List&lt;RalvoBexStudentSchoolAssociationReadable&gt;</returns>
        System.Threading.Tasks.Task<List<RalvoBexStudentSchoolAssociationReadable>> GetStudentSchoolAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? entryDate = null, int? schoolId = null, string studentUniqueId = null, string calendarCode = null, int? schoolYear = null, string entryTypeDescriptor = null, string exitWithdrawTypeDescriptor = null, string entryGradeLevelDescriptor = null, DateTime? exitWithdrawDate = null, string id = null, string snapshotIdentifier = null);

        /// <summary>
        /// Asynchronously provides access to the &quot;student school associations&quot; resource, together with the HTTP response details.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of results that should be returned. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if API should return the total count of resource items in the result. This will be added to the Total-Count header. (optional)</param>
        /// <param name="entryDate"> (optional)</param>
        /// <param name="schoolId"> (optional)</param>
        /// <param name="studentUniqueId"> (optional)</param>
        /// <param name="calendarCode">The calendar code. (optional)</param>
        /// <param name="schoolYear"> (optional)</param>
        /// <param name="entryTypeDescriptor"> (optional)</param>
        /// <param name="exitWithdrawTypeDescriptor"> (optional)</param>
        /// <param name="entryGradeLevelDescriptor">The grade level from which the student entered the named school. (optional)</param>
        /// <param name="exitWithdrawDate"> (optional)</param>
        /// <param name="id">A resource identifier that uniquely identifies the resource. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates whether to use the latest (default) or an older snapshot. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexStudentSchoolAssociationReadable&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStudentSchoolAssociationReadable>>> GetStudentSchoolAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? entryDate = null, int? schoolId = null, string studentUniqueId = null, string calendarCode = null, int? schoolYear = null, string entryTypeDescriptor = null, string exitWithdrawTypeDescriptor = null, string entryGradeLevelDescriptor = null, DateTime? exitWithdrawDate = null, string id = null, string snapshotIdentifier = null);
        /// <summary>
        /// Asynchronously retrieves a specific resource using the resource&#39;s identifier.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates whether to use the latest (default) or an older snapshot. (optional)</param>
        /// <returns>Task of RalvoBexStudentSchoolAssociationReadable</returns>
        System.Threading.Tasks.Task<RalvoBexStudentSchoolAssociationReadable> GetStudentSchoolAssociationsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Asynchronously retrieves a specific resource using the resource&#39;s identifier, together with the HTTP response details.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates whether to use the latest (default) or an older snapshot. (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexStudentSchoolAssociationReadable)</returns>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexStudentSchoolAssociationReadable>> GetStudentSchoolAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Asynchronously returns resources that have changed their natural key.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of results that should be returned. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if API should return the total count of resource items in the result. This will be added to the Total-Count header. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates whether to use the latest (default) or an older snapshot. (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexStudentSchoolAssociationReadableKeyChange&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentSchoolAssociationReadableKeyChange>> KeyChangesStudentSchoolAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Asynchronously returns resources that have changed their natural key, together with the HTTP response details.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of results that should be returned. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if API should return the total count of resource items in the result. This will be added to the Total-Count header. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates whether to use the latest (default) or an older snapshot. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexStudentSchoolAssociationReadableKeyChange&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentSchoolAssociationReadableKeyChange>>> KeyChangesStudentSchoolAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Asynchronously creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="studentSchoolAssociation">The JSON representation of the \&quot;studentSchoolAssociation\&quot; resource to be created or updated.</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PoststudentSchoolAssociationAsync(RalvoBexStudentSchoolAssociationWritable studentSchoolAssociation);

        /// <summary>
        /// Asynchronously creates or updates resources based on the natural key values, returning the HTTP response details.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="studentSchoolAssociation">The JSON representation of the \&quot;studentSchoolAssociation\&quot; resource to be created or updated.</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PoststudentSchoolAssociationAsyncWithHttpInfo(RalvoBexStudentSchoolAssociationWritable studentSchoolAssociation);
        /// <summary>
        /// Asynchronously updates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="studentSchoolAssociation">The JSON representation of the \&quot;studentSchoolAssociation\&quot; resource to be created or updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource representation has changed. (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PutstudentSchoolAssociationAsync(string id, RalvoBexStudentSchoolAssociationWritable studentSchoolAssociation, string ifMatch = null);

        /// <summary>
        /// Asynchronously updates a resource based on the resource identifier, returning the HTTP response details.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="studentSchoolAssociation">The JSON representation of the \&quot;studentSchoolAssociation\&quot; resource to be created or updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource representation has changed. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutstudentSchoolAssociationAsyncWithHttpInfo(string id, RalvoBexStudentSchoolAssociationWritable studentSchoolAssociation, string ifMatch = null);
    }
}
