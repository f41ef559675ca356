/*
 * Declares the contract an enrollment client must meet to fetch Section records: one list across
 * all sections, lists under a local education agency, school, staff or student, and a single
 * Section by string id. Each operation has four forms, a synchronous payload call, a WithHttpInfo
 * call returning the payload inside ApiResponse, and Async versions of both returning a Task. The
 * list methods share ten optional filters, more than the other enrollment interfaces, so callers
 * usually set them by name.
 */
using System.Threading.Tasks;
using RestSharp;
using DormeRel.Sdk.Client;
using System.Collections.Generic;
using DormeRel.Sdk.Models.Enrollments;

namespace DormeRel.Sdk.Api.Enrollments
{
    /// <summary>
    /// Extends IApiAccessor, so an implementation must also supply that interface's members
    /// alongside the section methods.
    /// </summary>
    public interface ISectionsApi : IApiAccessor
    {
        /// <summary>
        /// Ten parameters, all nullable with null defaults. Because they are positional in this
        /// order (offset, limit, fields, q, sectionIdentifier, localCourseCode, schoolId,
        /// schoolYear, sessionName, useSnapshot), a call such as GetSections(schoolYear: 2,
        /// useSnapshot: true) uses named arguments to skip the first six; inserting a new parameter
        /// in the middle would silently shift any positional callers.
        /// </summary>
        List<Section> GetSections(int? offset = default(int?), int? limit = default(int?), string fields = default(string), string q = default(string), string sectionIdentifier = default(string), string localCourseCode = default(string), long? schoolId = default(long?), int? schoolYear = default(int?), string sessionName = default(string), bool? useSnapshot = default(bool?));
        /// <summary>
        /// Same ten parameters as GetSections, but the list comes back inside
        /// ApiResponse&lt;List&lt;Section&gt;&gt; rather than bare.
        /// </summary>
        ApiResponse<List<Section>> GetSectionsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), string fields = default(string), string q = default(string), string sectionIdentifier = default(string), string localCourseCode = default(string), long? schoolId = default(long?), int? schoolYear = default(int?), string sessionName = default(string), bool? useSnapshot = default(bool?));
        /// <summary>
        /// Single-record lookup: the string id is required, and only ifNoneMatch, fields and
        /// useSnapshot are accepted, with no paging or filter parameters.
        /// </summary>
        Section GetSectionsById(string id, string ifNoneMatch = default(string), string fields = default(string), bool? useSnapshot = default(bool?));
        /// <summary>
        /// Returns the same Section as GetSectionsById, wrapped in ApiResponse.
        /// </summary>
        ApiResponse<Section> GetSectionsByIdWithHttpInfo(string id, string ifNoneMatch = default(string), string fields = default(string), bool? useSnapshot = default(bool?));
        /// <summary>
        /// Local education agency id is the required first argument; the ten optional filters after
        /// it are the same as on GetSections.
        /// </summary>
        List<Section> GetSectionsByLocalEducationAgency(string localEducationAgencyId, int? offset = default(int?), int? limit = default(int?), string fields = default(string), string q = default(string), string sectionIdentifier = default(string), string localCourseCode = default(string), long? schoolId = default(long?), int? schoolYear = default(int?), string sessionName = default(string), bool? useSnapshot = default(bool?));
        ApiResponse<List<Section>> GetSectionsByLocalEducationAgencyWithHttpInfo(string localEducationAgencyId, int? offset = default(int?), int? limit = default(int?), string fields = default(string), string q = default(string), string sectionIdentifier = default(string), string localCourseCode = default(string), long? schoolId = default(long?), int? schoolYear = default(int?), string sessionName = default(string), bool? useSnapshot = default(bool?));
        /// <summary>
        /// Two school parameters appear here: schoolId2 is the required string parent and binds to
        /// the first positional argument, while schoolId is the optional long? filter shared with
        /// the other list methods. GetSectionsBySchool("7") sets only the parent;
        /// GetSectionsBySchool("7", schoolId: 7) sets both, and the named argument schoolId: never
        /// fills the parent.
        /// </summary>
        List<Section> GetSectionsBySchool(string schoolId2, int? offset = default(int?), int? limit = default(int?), string fields = default(string), string q = default(string), string sectionIdentifier = default(string), string localCourseCode = default(string), long? schoolId = default(long?), int? schoolYear = default(int?), string sessionName = default(string), bool? useSnapshot = default(bool?));
        /// <summary>
        /// Carries the same schoolId2 and schoolId pairing as GetSectionsBySchool; only the return
        /// type differs.
        /// </summary>
        ApiResponse<List<Section>> GetSectionsBySchoolWithHttpInfo(string schoolId2, int? offset = default(int?), int? limit = default(int?), string fields = default(string), string q = default(string), string sectionIdentifier = default(string), string localCourseCode = default(string), long? schoolId = default(long?), int? schoolYear = default(int?), string sessionName = default(string), bool? useSnapshot = default(bool?));
        /// <summary>
        /// Staff id is the required first argument, followed by the ten shared optional filters.
        /// </summary>
        List<Section> GetSectionsByStaff(string staffId, int? offset = default(int?), int? limit = default(int?), string fields = default(string), string q = default(string), string sectionIdentifier = default(string), string localCourseCode = default(string), long? schoolId = default(long?), int? schoolYear = default(int?), string sessionName = default(string), bool? useSnapshot = default(bool?));
        ApiResponse<List<Section>> GetSectionsByStaffWithHttpInfo(string staffId, int? offset = default(int?), int? limit = default(int?), string fields = default(string), string q = default(string), string sectionIdentifier = default(string), string localCourseCode = default(string), long? schoolId = default(long?), int? schoolYear = default(int?), string sessionName = default(string), bool? useSnapshot = default(bool?));
        /// <summary>
        /// Student id first, then the same ten optional filters; the WithHttpInfo twin follows with
        /// an identical parameter list.
        /// </summary>
        List<Section> GetSectionsByStudent(string studentId, int? offset = default(int?), int? limit = default(int?), string fields = default(string), string q = default(string), string sectionIdentifier = default(string), string localCourseCode = default(string), long? schoolId = default(long?), int? schoolYear = default(int?), string sessionName = default(string), bool? useSnapshot = default(bool?));
        ApiResponse<List<Section>> GetSectionsByStudentWithHttpInfo(string studentId, int? offset = default(int?), int? limit = default(int?), string fields = default(string), string q = default(string), string sectionIdentifier = default(string), string localCourseCode = default(string), long? schoolId = default(long?), int? schoolYear = default(int?), string sessionName = default(string), bool? useSnapshot = default(bool?));
        /// <summary>
        /// The Async block repeats each synchronous signature with the result wrapped in a Task.
        /// Default values declared here are what callers through ISectionsApi receive, since C#
        /// binds defaults from the declaration the call is compiled against.
        /// </summary>
        Task<List<Section>> GetSectionsAsync(int? offset = default(int?), int? limit = default(int?), string fields = default(string), string q = default(string), string sectionIdentifier = default(string), string localCourseCode = default(string), long? schoolId = default(long?), int? schoolYear = default(int?), string sessionName = default(string), bool? useSnapshot = default(bool?));
        Task<ApiResponse<List<Section>>> GetSectionsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), string fields = default(string), string q = default(string), string sectionIdentifier = default(string), string localCourseCode = default(string), long? schoolId = default(long?), int? schoolYear = default(int?), string sessionName = default(string), bool? useSnapshot = default(bool?));
        /// <summary>
        /// Awaiting yields one Section; the same four parameters as the synchronous lookup apply.
        /// </summary>
        Task<Section> GetSectionsByIdAsync(string id, string ifNoneMatch = default(string), string fields = default(string), bool? useSnapshot = default(bool?));
        Task<ApiResponse<Section>> GetSectionsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = default(string), string fields = default(string), bool? useSnapshot = default(bool?));
        Task<List<Section>> GetSectionsByLocalEducationAgencyAsync(string localEducationAgencyId, int? offset = default(int?), int? limit = default(int?), string fields = default(string), string q = default(string), string sectionIdentifier = default(string), string localCourseCode = default(string), long? schoolId = default(long?), int? schoolYear = default(int?), string sessionName = default(string), bool? useSnapshot = default(bool?));
        Task<ApiResponse<List<Section>>> GetSectionsByLocalEducationAgencyAsyncWithHttpInfo(string localEducationAgencyId, int? offset = default(int?), int? limit = default(int?), string fields = default(string), string q = default(string), string sectionIdentifier = default(string), string localCourseCode = default(string), long? schoolId = default(long?), int? schoolYear = default(int?), string sessionName = default(string), bool? useSnapshot = default(bool?));
        /// <summary>
        /// Same schoolId2 (string parent, required) versus schoolId (long? filter, optional) split
        /// as the synchronous version; naming the arguments avoids mixing them up.
        /// </summary>
        Task<List<Section>> GetSectionsBySchoolAsync(string schoolId2, int? offset = default(int?), int? limit = default(int?), string fields = default(string), string q = default(string), string sectionIdentifier = default(string), string localCourseCode = default(string), long? schoolId = default(long?), int? schoolYear = default(int?), string sessionName = default(string), bool? useSnapshot = default(bool?));
        Task<ApiResponse<List<Section>>> GetSectionsBySchoolAsyncWithHttpInfo(string schoolId2, int? offset = default(int?), int? limit = default(int?), string fields = default(string), string q = default(string), string sectionIdentifier = default(string), string localCourseCode = default(string), long? schoolId = default(long?), int? schoolYear = default(int?), string sessionName = default(string), bool? useSnapshot = default(bool?));
        /// <summary>
        /// Async staff-keyed list; awaiting gives the same List&lt;Section&gt; the synchronous call
        /// returns.
        /// </summary>
        Task<List<Section>> GetSectionsByStaffAsync(string staffId, int? offset = default(int?), int? limit = default(int?), string fields = default(string), string q = default(string), string sectionIdentifier = default(string), string localCourseCode = default(string), long? schoolId = default(long?), int? schoolYear = default(int?), string sessionName = default(string), bool? useSnapshot = default(bool?));
        Task<ApiResponse<List<Section>>> GetSectionsByStaffAsyncWithHttpInfo(string staffId, int? offset = default(int?), int? limit = default(int?), string fields = default(string), string q = default(string), string sectionIdentifier = default(string), string localCourseCode = default(string), long? schoolId = default(long?), int? schoolYear = default(int?), string sessionName = default(string), bool? useSnapshot = default(bool?));
        /// <summary>
        /// Async student-keyed list with the ten shared optional filters.
        /// </summary>
        Task<List<Section>> GetSectionsByStudentAsync(string studentId, int? offset = default(int?), int? limit = default(int?), string fields = default(string), string q = default(string), string sectionIdentifier = default(string), string localCourseCode = default(string), long? schoolId = default(long?), int? schoolYear = default(int?), string sessionName = default(string), bool? useSnapshot = default(bool?));
        /// <summary>
        /// Last method of the interface; awaiting gives the ApiResponse wrapper around the
        /// student-keyed list.
        /// </summary>
        Task<ApiResponse<List<Section>>> GetSectionsByStudentAsyncWithHttpInfo(string studentId, int? offset = default(int?), int? limit = default(int?), string fields = default(string), string q = default(string), string sectionIdentifier = default(string), string localCourseCode = default(string), long? schoolId = default(long?), int? schoolYear = default(int?), string sessionName = default(string), bool? useSnapshot = default(bool?));
    }
}
