/*
 * Declares the client contract for student section association records, with the same operation
 * set and four-way shape as the other association APIs: synchronous, synchronous with ApiResponse,
 * and Task-returning forms of both. Reads return RalvoBexStudentSectionAssociationReadable and
 * writes take the matching Writable type, while the two change feeds return TrackedChanges delete
 * and key-change entries. The list query carries the widest filter set here, including an optional
 * id, which is separate from the required id of the by-id calls.
 */
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Mn2324profile;
using System;
using System.Collections.Generic;

namespace RalvoBex.MN.Sdk.Apis.Mn2324profile
{
    /// <summary>
    /// Implementers must provide every member below as well as IApiAccessor; adding an operation
    /// means adding all four of its variants to keep the pattern consistent.
    /// </summary>
    public interface IStudentSectionAssociationsApi : IApiAccessor
    {
        /// <summary>
        /// All six parameters are optional; for example, DeletesStudentSectionAssociations(offset:
        /// 50, limit: 25) leaves both change-version bounds null.
        /// </summary>
        List<TrackedChangesRalvoBexStudentSectionAssociationReadableDelete> DeletesStudentSectionAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexStudentSectionAssociationReadableDelete>> DeletesStudentSectionAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Only id is required; with ifMatch omitted the call still compiles and passes null.
        /// </summary>
        void DeletestudentSectionAssociationById(string id, string ifMatch = null);
        ApiResponse<object> DeletestudentSectionAssociationByIdWithHttpInfo(string id, string ifMatch = null);

        /// <summary>
        /// Fourteen optional parameters precede snapshotIdentifier (offset, limit, both change
        /// versions, totalCount, beginDate, localCourseCode, schoolId, schoolYear,
        /// sectionIdentifier, sessionName, studentUniqueId, endDate, id), so named arguments are
        /// the practical way to call it; beginDate and endDate are not adjacent.
        /// </summary>
        List<RalvoBexStudentSectionAssociationReadable> GetStudentSectionAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, string localCourseCode = null, int? schoolId = null, int? schoolYear = null, string sectionIdentifier = null, string sessionName = null, string studentUniqueId = null, DateTime? endDate = null, string id = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes the same fifteen parameters as the call above, and the list comes back inside
        /// ApiResponse.
        /// </summary>
        ApiResponse<List<RalvoBexStudentSectionAssociationReadable>> GetStudentSectionAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, string localCourseCode = null, int? schoolId = null, int? schoolYear = null, string sectionIdentifier = null, string sessionName = null, string studentUniqueId = null, DateTime? endDate = null, string id = null, string snapshotIdentifier = null);

        /// <summary>
        /// Here id is the required first parameter, unlike the optional id filter on the list
        /// query, and the next optional parameter is ifNoneMatch, not ifMatch.
        /// </summary>
        RalvoBexStudentSectionAssociationReadable GetStudentSectionAssociationsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexStudentSectionAssociationReadable> GetStudentSectionAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Uses the same parameter list as DeletesStudentSectionAssociations, so one set of paging
        /// and version arguments can drive both change feeds.
        /// </summary>
        List<TrackedChangesRalvoBexStudentSectionAssociationReadableKeyChange> KeyChangesStudentSectionAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexStudentSectionAssociationReadableKeyChange>> KeyChangesStudentSectionAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Creation takes only the Writable body; no id is passed.
        /// </summary>
        void PoststudentSectionAssociation(RalvoBexStudentSectionAssociationWritable studentSectionAssociation);
        ApiResponse<object> PoststudentSectionAssociationWithHttpInfo(RalvoBexStudentSectionAssociationWritable studentSectionAssociation);

        /// <summary>
        /// Replacement needs both the id and the Writable body, with ifMatch optional at the end.
        /// </summary>
        void PutstudentSectionAssociation(string id, RalvoBexStudentSectionAssociationWritable studentSectionAssociation, string ifMatch = null);
        ApiResponse<object> PutstudentSectionAssociationWithHttpInfo(string id, RalvoBexStudentSectionAssociationWritable studentSectionAssociation, string ifMatch = null);

        /// <summary>
        /// Async counterparts follow with the same parameters and defaults as the synchronous
        /// members; Task&lt;T&gt; wraps each result and plain Task stands in for void.
        /// </summary>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentSectionAssociationReadableDelete>> DeletesStudentSectionAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentSectionAssociationReadableDelete>>> DeletesStudentSectionAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task DeletestudentSectionAssociationByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> DeletestudentSectionAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null);

        /// <summary>
        /// Like its synchronous twin, this list query has fifteen parameters ending in
        /// snapshotIdentifier.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexStudentSectionAssociationReadable>> GetStudentSectionAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, string localCourseCode = null, int? schoolId = null, int? schoolYear = null, string sectionIdentifier = null, string sessionName = null, string studentUniqueId = null, DateTime? endDate = null, string id = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStudentSectionAssociationReadable>>> GetStudentSectionAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, string localCourseCode = null, int? schoolId = null, int? schoolYear = null, string sectionIdentifier = null, string sessionName = null, string studentUniqueId = null, DateTime? endDate = null, string id = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<RalvoBexStudentSectionAssociationReadable> GetStudentSectionAssociationsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexStudentSectionAssociationReadable>> GetStudentSectionAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentSectionAssociationReadableKeyChange>> KeyChangesStudentSectionAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentSectionAssociationReadableKeyChange>>> KeyChangesStudentSectionAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// A plain Task result means the awaiting caller gets no response value; the WithHttpInfo
        /// form below returns ApiResponse&lt;object&gt; instead.
        /// </summary>
        System.Threading.Tasks.Task PoststudentSectionAssociationAsync(RalvoBexStudentSectionAssociationWritable studentSectionAssociation);
        System.Threading.Tasks.Task<ApiResponse<object>> PoststudentSectionAssociationAsyncWithHttpInfo(RalvoBexStudentSectionAssociationWritable studentSectionAssociation);

        /// <summary>
        /// The argument order is id, then body, then optional ifMatch, matching
        /// PutstudentSectionAssociation.
        /// </summary>
        System.Threading.Tasks.Task PutstudentSectionAssociationAsync(string id, RalvoBexStudentSectionAssociationWritable studentSectionAssociation, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> PutstudentSectionAssociationAsyncWithHttpInfo(string id, RalvoBexStudentSectionAssociationWritable studentSectionAssociation, string ifMatch = null);
    }
}
