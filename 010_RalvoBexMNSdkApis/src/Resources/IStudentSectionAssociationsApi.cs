/*
 * Declares the contract for a client of student section association records: deleting one by id,
 * paging through tracked deletes and key changes, listing with many filters, fetching one by id,
 * and creating or replacing a record. Members are grouped by operation, and each group lists the
 * plain, WithHttpInfo, Async and AsyncWithHttpInfo forms in turn with identical parameters.
 * RalvoBexStudentSectionAssociation is the body of Post and Put and the result of both Get
 * operations. The lowercase object used here and Object in the sibling contracts are the same
 * type, System.Object.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Resources;

namespace RalvoBex.MN.Sdk.Apis.Resources
{
    /// <summary>
    /// The operations of StudentSectionAssociationsApi (declared by the class, which implements this interface).
    /// </summary>
    public interface IStudentSectionAssociationsApi : IApiAccessor
    {
        /// <summary>
        /// id is required. ifMatch defaults to null, and calls bound to this interface use that
        /// default whatever the implementing class declares.
        /// </summary>
        void DeleteStudentSectionAssociationById(string id, string ifMatch = null);
        ApiResponse<object> DeleteStudentSectionAssociationByIdWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task DeleteStudentSectionAssociationByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteStudentSectionAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Paging uses int? offset and limit, and the change-version range uses long?, so change
        /// versions above int.MaxValue fit. totalCount is bool?, so null is distinct from false.
        /// </summary>
        List<TrackedChangesRalvoBexStudentSectionAssociationDelete> DeletesStudentSectionAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexStudentSectionAssociationDelete>> DeletesStudentSectionAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentSectionAssociationDelete>> DeletesStudentSectionAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentSectionAssociationDelete>>> DeletesStudentSectionAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// This list query takes nineteen parameters: the five shared paging and version ones,
        /// fourteen filters, and snapshotIdentifier last. schoolId and schoolYear are adjacent int?
        /// values, so swapping them in a positional call compiles without complaint. A named call
        /// such as GetStudentSectionAssociations(schoolId: 255901, limit: 25) avoids that risk and
        /// leaves the other seventeen null.
        /// </summary>
        List<RalvoBexStudentSectionAssociation> GetStudentSectionAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, string localCourseCode = null, int? schoolId = null, int? schoolYear = null, string sectionIdentifier = null, string sessionName = null, string studentUniqueId = null, string attemptStatusDescriptor = null, string repeatIdentifierDescriptor = null, DateTime? endDate = null, bool? homeroomIndicator = null, string id = null, bool? teacherStudentDataLinkExclusion = null, string snapshotIdentifier = null);
        /// <summary>
        /// beginDate and endDate are DateTime?, and homeroomIndicator and
        /// teacherStudentDataLinkExclusion are bool?. Because they are nullable, null is distinct
        /// from any date and from false, so a caller can leave them unset.
        /// </summary>
        ApiResponse<List<RalvoBexStudentSectionAssociation>> GetStudentSectionAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, string localCourseCode = null, int? schoolId = null, int? schoolYear = null, string sectionIdentifier = null, string sessionName = null, string studentUniqueId = null, string attemptStatusDescriptor = null, string repeatIdentifierDescriptor = null, DateTime? endDate = null, bool? homeroomIndicator = null, string id = null, bool? teacherStudentDataLinkExclusion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Must keep exactly the nineteen parameters of the sync list query. Adding a filter means
        /// changing all four list-query forms and every implementing class together.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexStudentSectionAssociation>> GetStudentSectionAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, string localCourseCode = null, int? schoolId = null, int? schoolYear = null, string sectionIdentifier = null, string sessionName = null, string studentUniqueId = null, string attemptStatusDescriptor = null, string repeatIdentifierDescriptor = null, DateTime? endDate = null, bool? homeroomIndicator = null, string id = null, bool? teacherStudentDataLinkExclusion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStudentSectionAssociation>>> GetStudentSectionAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, string localCourseCode = null, int? schoolId = null, int? schoolYear = null, string sectionIdentifier = null, string sessionName = null, string studentUniqueId = null, string attemptStatusDescriptor = null, string repeatIdentifierDescriptor = null, DateTime? endDate = null, bool? homeroomIndicator = null, string id = null, bool? teacherStudentDataLinkExclusion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns one record. It takes ifNoneMatch where delete and put take ifMatch, plus
        /// snapshotIdentifier.
        /// </summary>
        RalvoBexStudentSectionAssociation GetStudentSectionAssociationsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexStudentSectionAssociation> GetStudentSectionAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexStudentSectionAssociation> GetStudentSectionAssociationsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexStudentSectionAssociation>> GetStudentSectionAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Has the same six parameters as the Deletes listing. Only the KeyChange element type of
        /// the result tells the two apart.
        /// </summary>
        List<TrackedChangesRalvoBexStudentSectionAssociationKeyChange> KeyChangesStudentSectionAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexStudentSectionAssociationKeyChange>> KeyChangesStudentSectionAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentSectionAssociationKeyChange>> KeyChangesStudentSectionAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentSectionAssociationKeyChange>>> KeyChangesStudentSectionAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The record is the only parameter and has no id, unlike Put.
        /// </summary>
        void PostStudentSectionAssociation(RalvoBexStudentSectionAssociation studentSectionAssociation);
        ApiResponse<object> PostStudentSectionAssociationWithHttpInfo(RalvoBexStudentSectionAssociation studentSectionAssociation);
        /// <summary>
        /// Completes without a value, matching the void sync Post. The next member gives the
        /// ApiResponse&lt;object&gt; asynchronously.
        /// </summary>
        System.Threading.Tasks.Task PostStudentSectionAssociationAsync(RalvoBexStudentSectionAssociation studentSectionAssociation);
        System.Threading.Tasks.Task<ApiResponse<object>> PostStudentSectionAssociationAsyncWithHttpInfo(RalvoBexStudentSectionAssociation studentSectionAssociation);
        /// <summary>
        /// id and the record are required and come before the optional ifMatch. This order is
        /// shared by all four Put forms.
        /// </summary>
        void PutStudentSectionAssociation(string id, RalvoBexStudentSectionAssociation studentSectionAssociation, string ifMatch = null);
        ApiResponse<object> PutStudentSectionAssociationWithHttpInfo(string id, RalvoBexStudentSectionAssociation studentSectionAssociation, string ifMatch = null);
        System.Threading.Tasks.Task PutStudentSectionAssociationAsync(string id, RalvoBexStudentSectionAssociation studentSectionAssociation, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> PutStudentSectionAssociationAsyncWithHttpInfo(string id, RalvoBexStudentSectionAssociation studentSectionAssociation, string ifMatch = null);
    }
}
