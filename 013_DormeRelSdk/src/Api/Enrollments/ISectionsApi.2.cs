/*
 * Declares the read operations for section records: a full list, one section by id, and lists
 * scoped to a local education agency, school, staff member or student. Each read comes in four
 * shapes: a synchronous call returning the value, a WithHttpInfo call returning the same value
 * type inside ApiResponse<T>, and Task-returning versions of both. Every list method ends in the
 * same optional filter parameters in the same order, so a positional call written for one lines up
 * with the others once the leading scope id is supplied. Implementations also take on the
 * IApiAccessor contract by inheritance.
 */
using System.Collections.Generic;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.Models.Enrollments;

namespace DormeRel.Sdk.Api.Enrollments
{
    /// <summary>
    /// An implementing class must supply all twenty-four members: twelve synchronous and twelve
    /// asynchronous. The null defaults written here are the ones a caller gets when calling through
    /// an ISectionsApi reference. Defaults declared on the implementing class apply only when
    /// calling through that class type, so letting the two sets differ makes the same call behave
    /// differently depending on the variable's type.
    /// </summary>
    public interface ISectionsApi : IApiAccessor
    {
        /// <summary>
        /// All ten parameters are optional and nullable, so GetSections() with no arguments is a
        /// legal call. Setting only limit needs a named argument or a leading null, because offset
        /// comes first.
        /// </summary>
        List<Section> GetSections(int? offset = null, int? limit = null, string fields = null, string q = null,
            string sectionIdentifier = null, string localCourseCode = null, long? schoolId = null,
            int? schoolYear = null, string sessionName = null, bool? useSnapshot = null);

        /// <summary>
        /// Takes the same inputs as GetSections, but wraps the List&lt;Section&gt; in
        /// ApiResponse&lt;T&gt; for callers that need the response wrapper as well as the list.
        /// </summary>
        ApiResponse<List<Section>> GetSectionsWithHttpInfo(int? offset = null, int? limit = null,
            string fields = null, string q = null, string sectionIdentifier = null, string localCourseCode = null,
            long? schoolId = null, int? schoolYear = null, string sessionName = null, bool? useSnapshot = null);

        /// <summary>
        /// The single-record read requires only id. None of the paging or search filters apply
        /// here; only fields and useSnapshot carry over. Because ifNoneMatch is second, a second
        /// positional string argument binds to ifNoneMatch and not to fields.
        /// </summary>
        Section GetSectionsById(string id, string ifNoneMatch = null, string fields = null, bool? useSnapshot = null);

        /// <summary>
        /// Same inputs as GetSectionsById, with the Section wrapped in ApiResponse&lt;T&gt;.
        /// </summary>
        ApiResponse<Section> GetSectionsByIdWithHttpInfo(string id, string ifNoneMatch = null,
            string fields = null, bool? useSnapshot = null);
        /// <summary>
        /// The scope id is required and comes first, followed by the GetSections tail in the same
        /// order. For example, GetSectionsByLocalEducationAgency(x, 0, 25) passes offset 0 and
        /// limit 25 just as GetSections(0, 25) does.
        /// </summary>
        List<Section> GetSectionsByLocalEducationAgency(string localEducationAgencyId, int? offset = null,
            int? limit = null, string fields = null, string q = null, string sectionIdentifier = null,
            string localCourseCode = null, long? schoolId = null, int? schoolYear = null, string sessionName = null,
            bool? useSnapshot = null);

        /// <summary>
        /// WithHttpInfo twin of the agency-scoped list, with identical parameters.
        /// </summary>
        ApiResponse<List<Section>> GetSectionsByLocalEducationAgencyWithHttpInfo(
            string localEducationAgencyId, int? offset = null, int? limit = null, string fields = null,
            string q = null, string sectionIdentifier = null, string localCourseCode = null, long? schoolId = null,
            int? schoolYear = null, string sessionName = null, bool? useSnapshot = null);
        /// <summary>
        /// schoolId2 is the required string scope, and schoolId further down is a separate optional
        /// long? filter. A positional first argument binds to schoolId2, while a named schoolId:
        /// argument binds to the filter, so the two are easy to confuse when both are given.
        /// </summary>
        List<Section> GetSectionsBySchool(string schoolId2, int? offset = null, int? limit = null,
            string fields = null, string q = null, string sectionIdentifier = null, string localCourseCode = null,
            long? schoolId = null, int? schoolYear = null, string sessionName = null, bool? useSnapshot = null);

        /// <summary>
        /// Same two school parameters as GetSectionsBySchool, with the list wrapped in
        /// ApiResponse&lt;T&gt;.
        /// </summary>
        ApiResponse<List<Section>> GetSectionsBySchoolWithHttpInfo(string schoolId2, int? offset = null,
            int? limit = null, string fields = null, string q = null, string sectionIdentifier = null,
            string localCourseCode = null, long? schoolId = null, int? schoolYear = null, string sessionName = null,
            bool? useSnapshot = null);
        /// <summary>
        /// Staff-scoped list: staffId is required, and the remaining parameters are the shared
        /// optional tail.
        /// </summary>
        List<Section> GetSectionsByStaff(string staffId, int? offset = null, int? limit = null,
            string fields = null, string q = null, string sectionIdentifier = null, string localCourseCode = null,
            long? schoolId = null, int? schoolYear = null, string sessionName = null, bool? useSnapshot = null);

        ApiResponse<List<Section>> GetSectionsByStaffWithHttpInfo(string staffId, int? offset = null,
            int? limit = null, string fields = null, string q = null, string sectionIdentifier = null,
            string localCourseCode = null, long? schoolId = null, int? schoolYear = null, string sessionName = null,
            bool? useSnapshot = null);
        /// <summary>
        /// Student-scoped list: studentId is required, followed by the same optional tail.
        /// </summary>
        List<Section> GetSectionsByStudent(string studentId, int? offset = null, int? limit = null,
            string fields = null, string q = null, string sectionIdentifier = null, string localCourseCode = null,
            long? schoolId = null, int? schoolYear = null, string sessionName = null, bool? useSnapshot = null);

        ApiResponse<List<Section>> GetSectionsByStudentWithHttpInfo(string studentId, int? offset = null,
            int? limit = null, string fields = null, string q = null, string sectionIdentifier = null,
            string localCourseCode = null, long? schoolId = null, int? schoolYear = null, string sessionName = null,
            bool? useSnapshot = null);
        /// <summary>
        /// The asynchronous members mirror the synchronous ones one for one, with the same
        /// parameters and defaults. None of them accepts a CancellationToken, so a started call
        /// cannot be cancelled through this interface.
        /// </summary>
        System.Threading.Tasks.Task<List<Section>> GetSectionsAsync(int? offset = null, int? limit = null,
            string fields = null, string q = null, string sectionIdentifier = null, string localCourseCode = null,
            long? schoolId = null, int? schoolYear = null, string sessionName = null, bool? useSnapshot = null);
        /// <summary>
        /// In these names Async comes before WithHttpInfo. An implementation must match this exact
        /// spelling to satisfy the interface.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<List<Section>>> GetSectionsAsyncWithHttpInfo(int? offset = null,
            int? limit = null, string fields = null, string q = null, string sectionIdentifier = null,
            string localCourseCode = null, long? schoolId = null, int? schoolYear = null, string sessionName = null,
            bool? useSnapshot = null);
        /// <summary>
        /// Async by-id read, with ifNoneMatch again in second position.
        /// </summary>
        System.Threading.Tasks.Task<Section> GetSectionsByIdAsync(string id, string ifNoneMatch = null,
            string fields = null, bool? useSnapshot = null);

        System.Threading.Tasks.Task<ApiResponse<Section>> GetSectionsByIdAsyncWithHttpInfo(string id,
            string ifNoneMatch = null, string fields = null, bool? useSnapshot = null);
        /// <summary>
        /// Async agency-scoped list, with the scope id first and then the shared tail.
        /// </summary>
        System.Threading.Tasks.Task<List<Section>> GetSectionsByLocalEducationAgencyAsync(
            string localEducationAgencyId, int? offset = null, int? limit = null, string fields = null,
            string q = null, string sectionIdentifier = null, string localCourseCode = null, long? schoolId = null,
            int? schoolYear = null, string sessionName = null, bool? useSnapshot = null);

        System.Threading.Tasks.Task<ApiResponse<List<Section>>> GetSectionsByLocalEducationAgencyAsyncWithHttpInfo(
            string localEducationAgencyId, int? offset = null, int? limit = null, string fields = null,
            string q = null, string sectionIdentifier = null, string localCourseCode = null, long? schoolId = null,
            int? schoolYear = null, string sessionName = null, bool? useSnapshot = null);
        /// <summary>
        /// Async school-scoped list, which has the same schoolId2 versus schoolId split as the
        /// synchronous form.
        /// </summary>
        System.Threading.Tasks.Task<List<Section>> GetSectionsBySchoolAsync(string schoolId2, int? offset = null,
            int? limit = null, string fields = null, string q = null, string sectionIdentifier = null,
            string localCourseCode = null, long? schoolId = null, int? schoolYear = null, string sessionName = null,
            bool? useSnapshot = null);

        System.Threading.Tasks.Task<ApiResponse<List<Section>>> GetSectionsBySchoolAsyncWithHttpInfo(
            string schoolId2, int? offset = null, int? limit = null, string fields = null, string q = null,
            string sectionIdentifier = null, string localCourseCode = null, long? schoolId = null,
            int? schoolYear = null, string sessionName = null, bool? useSnapshot = null);
        /// <summary>
        /// Async staff-scoped list.
        /// </summary>
        System.Threading.Tasks.Task<List<Section>> GetSectionsByStaffAsync(string staffId, int? offset = null,
            int? limit = null, string fields = null, string q = null, string sectionIdentifier = null,
            string localCourseCode = null, long? schoolId = null, int? schoolYear = null, string sessionName = null,
            bool? useSnapshot = null);

        System.Threading.Tasks.Task<ApiResponse<List<Section>>> GetSectionsByStaffAsyncWithHttpInfo(string staffId,
            int? offset = null, int? limit = null, string fields = null, string q = null,
            string sectionIdentifier = null, string localCourseCode = null, long? schoolId = null,
            int? schoolYear = null, string sessionName = null, bool? useSnapshot = null);
        /// <summary>
        /// Async student-scoped list.
        /// </summary>
        System.Threading.Tasks.Task<List<Section>> GetSectionsByStudentAsync(string studentId, int? offset = null,
            int? limit = null, string fields = null, string q = null, string sectionIdentifier = null,
            string localCourseCode = null, long? schoolId = null, int? schoolYear = null, string sessionName = null,
            bool? useSnapshot = null);

        /// <summary>
        /// Last member: async student-scoped list wrapped in ApiResponse&lt;T&gt;, with parameters
        /// identical to GetSectionsByStudentWithHttpInfo.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<List<Section>>> GetSectionsByStudentAsyncWithHttpInfo(string studentId,
            int? offset = null, int? limit = null, string fields = null, string q = null,
            string sectionIdentifier = null, string localCourseCode = null, long? schoolId = null,
            int? schoolYear = null, string sessionName = null, bool? useSnapshot = null);
    }
}
