/*
 * Declares the operations on staff section association records: delete by id, list deletions, list
 * or fetch records, list key changes, create, and replace. Every operation appears as a plain
 * synchronous call and as a synchronous WithHttpInfo call whose result is wrapped in ApiResponse.
 * Task-returning async versions of both take identical parameters. Operations that return nothing
 * are void or Task in plain form and ApiResponse<object> in WithHttpInfo form. Every parameter
 * other than id and the record body is optional and defaults to null.
 */
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// Declares 28 operations of its own, 14 synchronous and 14 async, on top of IApiAccessor, and
    /// an implementation must provide all of them.
    /// </summary>
    public interface IStaffSectionAssociationsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Requires id, and ifMatch stays null when omitted. This form returns nothing;
        /// DeleteStaffSectionAssociationByIdWithHttpInfo takes the same arguments and returns
        /// ApiResponse&lt;object&gt; instead.
        /// </summary>
        void DeleteStaffSectionAssociationById(string id, string ifMatch = null);
        ApiResponse<object> DeleteStaffSectionAssociationByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// All six parameters are optional and null by default, including limit, because default
        /// for an int? is null. A call with no arguments therefore sets no paging, change-version
        /// range, count flag or snapshot.
        /// </summary>
        List<TrackedChangesRalvoBexStaffSectionAssociationDelete> DeletesStaffSectionAssociations(int? offset = null, int? limit = default, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexStaffSectionAssociationDelete>> DeletesStaffSectionAssociationsWithHttpInfo(int? offset = null, int? limit = default, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// After the five shared paging and version parameters come thirteen filters,
        /// localCourseCode through teacherStudentDataLinkExclusion. That makes snapshotIdentifier
        /// the nineteenth argument, so it is best passed by name. schoolId and schoolYear default
        /// to default, which for int? is null like the rest.
        /// </summary>
        List<RalvoBexStaffSectionAssociation> GetStaffSectionAssociations(int? offset = null, int? limit = default, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string localCourseCode = null, int? schoolId = default, int? schoolYear = default, string sectionIdentifier = null, string sessionName = null, string staffUniqueId = null, string classroomPositionDescriptor = null, DateTime? beginDate = null, DateTime? endDate = null, bool? highlyQualifiedTeacher = null, string id = null, double? percentageContribution = null, bool? teacherStudentDataLinkExclusion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes the identical argument list. The bool? and double? filters keep false or 0.0
        /// distinct from an omitted null, so passing highlyQualifiedTeacher = false is a different
        /// call from leaving it out.
        /// </summary>
        ApiResponse<List<RalvoBexStaffSectionAssociation>> GetStaffSectionAssociationsWithHttpInfo(int? offset = null, int? limit = default, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string localCourseCode = null, int? schoolId = default, int? schoolYear = default, string sectionIdentifier = null, string sessionName = null, string staffUniqueId = null, string classroomPositionDescriptor = null, DateTime? beginDate = null, DateTime? endDate = null, bool? highlyQualifiedTeacher = null, string id = null, double? percentageContribution = null, bool? teacherStudentDataLinkExclusion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Fetches one record by id, optionally with ifNoneMatch and snapshotIdentifier, and
        /// returns it directly instead of in a list.
        /// </summary>
        RalvoBexStaffSectionAssociation GetStaffSectionAssociationsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexStaffSectionAssociation> GetStaffSectionAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Same six optional parameters as DeletesStaffSectionAssociations; only the element type
        /// of the returned list differs.
        /// </summary>
        List<TrackedChangesRalvoBexStaffSectionAssociationKeyChange> KeyChangesStaffSectionAssociations(int? offset = null, int? limit = default, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexStaffSectionAssociationKeyChange>> KeyChangesStaffSectionAssociationsWithHttpInfo(int? offset = null, int? limit = default, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes only the record, with no id argument, in contrast to PutStaffSectionAssociation.
        /// </summary>
        void PostStaffSectionAssociation(RalvoBexStaffSectionAssociation staffSectionAssociation);
        ApiResponse<object> PostStaffSectionAssociationWithHttpInfo(RalvoBexStaffSectionAssociation staffSectionAssociation);
        /// <summary>
        /// Needs both the id and the full body; ifMatch is optional, as in the delete by id.
        /// </summary>
        void PutStaffSectionAssociation(string id, RalvoBexStaffSectionAssociation staffSectionAssociation, string ifMatch = null);
        ApiResponse<object> PutStaffSectionAssociationWithHttpInfo(string id, RalvoBexStaffSectionAssociation staffSectionAssociation, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// The async block repeats the synchronous block member for member, with matching
        /// parameters and defaults, and returns Task or Task&lt;T&gt; around the same types.
        /// </summary>
        Task DeleteStaffSectionAssociationByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<object>> DeleteStaffSectionAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<TrackedChangesRalvoBexStaffSectionAssociationDelete>> DeletesStaffSectionAssociationsAsync(int? offset = null, int? limit = default, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexStaffSectionAssociationDelete>>> DeletesStaffSectionAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = default, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// As in the synchronous list call, snapshotIdentifier is still the nineteenth argument, so
        /// passing it by name avoids eighteen leading values.
        /// </summary>
        Task<List<RalvoBexStaffSectionAssociation>> GetStaffSectionAssociationsAsync(int? offset = null, int? limit = default, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string localCourseCode = null, int? schoolId = default, int? schoolYear = default, string sectionIdentifier = null, string sessionName = null, string staffUniqueId = null, string classroomPositionDescriptor = null, DateTime? beginDate = null, DateTime? endDate = null, bool? highlyQualifiedTeacher = null, string id = null, double? percentageContribution = null, bool? teacherStudentDataLinkExclusion = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexStaffSectionAssociation>>> GetStaffSectionAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = default, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string localCourseCode = null, int? schoolId = default, int? schoolYear = default, string sectionIdentifier = null, string sessionName = null, string staffUniqueId = null, string classroomPositionDescriptor = null, DateTime? beginDate = null, DateTime? endDate = null, bool? highlyQualifiedTeacher = null, string id = null, double? percentageContribution = null, bool? teacherStudentDataLinkExclusion = null, string snapshotIdentifier = null);
        Task<RalvoBexStaffSectionAssociation> GetStaffSectionAssociationsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexStaffSectionAssociation>> GetStaffSectionAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<List<TrackedChangesRalvoBexStaffSectionAssociationKeyChange>> KeyChangesStaffSectionAssociationsAsync(int? offset = null, int? limit = default, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexStaffSectionAssociationKeyChange>>> KeyChangesStaffSectionAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = default, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task PostStaffSectionAssociationAsync(RalvoBexStaffSectionAssociation staffSectionAssociation);
        Task<ApiResponse<object>> PostStaffSectionAssociationAsyncWithHttpInfo(RalvoBexStaffSectionAssociation staffSectionAssociation);
        /// <summary>
        /// Like its synchronous twin, this needs the id and body. The returned Task carries no
        /// result, so a caller that wants the ApiResponse&lt;object&gt; uses
        /// PutStaffSectionAssociationAsyncWithHttpInfo.
        /// </summary>
        Task PutStaffSectionAssociationAsync(string id, RalvoBexStaffSectionAssociation staffSectionAssociation, string ifMatch = null);
        Task<ApiResponse<object>> PutStaffSectionAssociationAsyncWithHttpInfo(string id, RalvoBexStaffSectionAssociation staffSectionAssociation, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
