/*
 * Declares the client contract for a second resource type, with the same seven operations and the
 * same four forms as the other interface here. Each operation comes as synchronous or
 * Task-returning, and as bare value or ApiResponse wrapper. The fourteen synchronous members and
 * the fourteen asynchronous ones match one for one, with identical parameter lists. The list query
 * takes a much larger filter set than its counterpart, including its own id filter separate from
 * the get-by-id method.
 */
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Resources;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace MelbeLix.Sdk.v6.Api.Resources
{
    /// <summary>
    /// Like the other resource interface, this extends IApiAccessor, so an implementer must satisfy
    /// both contracts.
    /// </summary>
    public interface IStudentSectionAssociationsApi : IApiAccessor
    {
        /// <summary>
        /// The id is required and ifMatch defaults to null. The void return gives the caller
        /// nothing back.
        /// </summary>
        void DeleteStudentSectionAssociationById(string id, string ifMatch = null);
        ApiResponse<object> DeleteStudentSectionAssociationByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// The list contains TrackedChanges…Delete items, and every argument may be left null.
        /// </summary>
        List<TrackedChangesRalvoBexStudentSectionAssociationDelete> DeletesStudentSectionAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexStudentSectionAssociationDelete>> DeletesStudentSectionAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// There are nineteen optional parameters in a fixed order, including an id filter distinct
        /// from the get-by-id method's required id. A call such as
        /// GetStudentSectionAssociations(schoolId: 100, schoolYear: 2020) sets two and leaves
        /// seventeen null. Keep callers on named arguments, since adding a parameter mid-list
        /// rebinds positional calls.
        /// </summary>
        List<RalvoBexStudentSectionAssociation> GetStudentSectionAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, string localCourseCode = null, int? schoolId = null, int? schoolYear = null, string sectionIdentifier = null, string sessionName = null, string studentUniqueId = null, string attemptStatusDescriptor = null, string repeatIdentifierDescriptor = null, DateTime? endDate = null, bool? homeroomIndicator = null, string id = null, bool? teacherStudentDataLinkExclusion = null, string snapshotIdentifier = null);
        /// <summary>
        /// This has the same nineteen parameters as the list method above, but it returns the
        /// ApiResponse wrapper around the list.
        /// </summary>
        ApiResponse<List<RalvoBexStudentSectionAssociation>> GetStudentSectionAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, string localCourseCode = null, int? schoolId = null, int? schoolYear = null, string sectionIdentifier = null, string sessionName = null, string studentUniqueId = null, string attemptStatusDescriptor = null, string repeatIdentifierDescriptor = null, DateTime? endDate = null, bool? homeroomIndicator = null, string id = null, bool? teacherStudentDataLinkExclusion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Here id is required and has no default. This differs from the list query, where id is
        /// only an optional filter.
        /// </summary>
        RalvoBexStudentSectionAssociation GetStudentSectionAssociationsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexStudentSectionAssociation> GetStudentSectionAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// This shares the six-parameter paging and version shape with the Deletes pair, but
        /// returns TrackedChanges…KeyChange items.
        /// </summary>
        List<TrackedChangesRalvoBexStudentSectionAssociationKeyChange> KeyChangesStudentSectionAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexStudentSectionAssociationKeyChange>> KeyChangesStudentSectionAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create takes the model only, while replace below also needs an id.
        /// </summary>
        void PostStudentSectionAssociation(RalvoBexStudentSectionAssociation studentSectionAssociation);
        ApiResponse<object> PostStudentSectionAssociationWithHttpInfo(RalvoBexStudentSectionAssociation studentSectionAssociation);
        /// <summary>
        /// The argument order is id, then body, then optional ifMatch. It matches the
        /// PutStudentSectionAssociationWithHttpInfo and asynchronous forms.
        /// </summary>
        void PutStudentSectionAssociation(string id, RalvoBexStudentSectionAssociation studentSectionAssociation, string ifMatch = null);
        ApiResponse<object> PutStudentSectionAssociationWithHttpInfo(string id, RalvoBexStudentSectionAssociation studentSectionAssociation, string ifMatch = null);
        /// <summary>
        /// The asynchronous block starts here and mirrors the synchronous members in the same
        /// order, wrapping each result in Task.
        /// </summary>
        Task DeleteStudentSectionAssociationByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<object>> DeleteStudentSectionAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<TrackedChangesRalvoBexStudentSectionAssociationDelete>> DeletesStudentSectionAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexStudentSectionAssociationDelete>>> DeletesStudentSectionAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// This is the awaited form of the nineteen-filter list query, with the parameters in the
        /// same positions as the synchronous version.
        /// </summary>
        Task<List<RalvoBexStudentSectionAssociation>> GetStudentSectionAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, string localCourseCode = null, int? schoolId = null, int? schoolYear = null, string sectionIdentifier = null, string sessionName = null, string studentUniqueId = null, string attemptStatusDescriptor = null, string repeatIdentifierDescriptor = null, DateTime? endDate = null, bool? homeroomIndicator = null, string id = null, bool? teacherStudentDataLinkExclusion = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexStudentSectionAssociation>>> GetStudentSectionAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, string localCourseCode = null, int? schoolId = null, int? schoolYear = null, string sectionIdentifier = null, string sessionName = null, string studentUniqueId = null, string attemptStatusDescriptor = null, string repeatIdentifierDescriptor = null, DateTime? endDate = null, bool? homeroomIndicator = null, string id = null, bool? teacherStudentDataLinkExclusion = null, string snapshotIdentifier = null);
        /// <summary>
        /// This awaits a single model and takes the same optional ifNoneMatch and
        /// snapshotIdentifier as the synchronous form.
        /// </summary>
        Task<RalvoBexStudentSectionAssociation> GetStudentSectionAssociationsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexStudentSectionAssociation>> GetStudentSectionAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// This is the asynchronous key-change listing, with nullable paging and version bounds.
        /// </summary>
        Task<List<TrackedChangesRalvoBexStudentSectionAssociationKeyChange>> KeyChangesStudentSectionAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexStudentSectionAssociationKeyChange>>> KeyChangesStudentSectionAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The asynchronous create returns a bare Task. Use
        /// PostStudentSectionAssociationAsyncWithHttpInfo when the wrapper is needed.
        /// </summary>
        Task PostStudentSectionAssociationAsync(RalvoBexStudentSectionAssociation studentSectionAssociation);
        Task<ApiResponse<object>> PostStudentSectionAssociationAsyncWithHttpInfo(RalvoBexStudentSectionAssociation studentSectionAssociation);
        /// <summary>
        /// This is the asynchronous replace and the last of the fourteen asynchronous members. Its
        /// parameters match the synchronous PutStudentSectionAssociation.
        /// </summary>
        Task PutStudentSectionAssociationAsync(string id, RalvoBexStudentSectionAssociation studentSectionAssociation, string ifMatch = null);
        Task<ApiResponse<object>> PutStudentSectionAssociationAsyncWithHttpInfo(string id, RalvoBexStudentSectionAssociation studentSectionAssociation, string ifMatch = null);
    }
}
