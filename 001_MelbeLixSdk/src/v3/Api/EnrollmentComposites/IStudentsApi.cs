/*
 * Declares the read-only contract for Student composites: an unscoped list, a lookup by string id,
 * and list queries scoped by a local education agency, school, section or staff id. Each read
 * comes in four forms: a direct result, a WithHttpInfo form that wraps the same payload in
 * ApiResponse, and Task-returning Async versions of both. The four forms of one read share one
 * parameter list. No member takes a Student as input.
 */
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.EnrollmentComposites;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace MelbeLix.Sdk.v3.Api.EnrollmentComposites
{
    /// <summary>
    /// Implementers must also satisfy IApiAccessor, so one object exposes both these reads and
    /// whatever that interface declares.
    /// </summary>
    public interface IStudentsApi : IApiAccessor
    {
        /// <summary>
        /// Every optional parameter defaults to null rather than 0 or an empty string, so an
        /// implementation can tell an omitted offset or limit from an explicit 0. Callers that pass
        /// arguments by position rely on the order offset, limit, fields, q, so a new parameter
        /// belongs at the end, in all four forms.
        /// </summary>
        List<Student> GetStudents(int? offset = default(int?), int? limit = default(int?), string fields = default(string), string q = default(string));
        /// <summary>
        /// Defaults declared here are copied into each call site compiled against IStudentsApi. A
        /// caller holding the concrete class gets that class's defaults instead, so the two sets
        /// should match.
        /// </summary>
        ApiResponse<List<Student>> GetStudentsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), string fields = default(string), string q = default(string));
        /// <summary>
        /// Unlike the list reads, this takes no offset, limit or q and returns one Student, not a
        /// list. The id is required, while ifNoneMatch and fields stay null when omitted.
        /// </summary>
        Student GetStudentsById(string id, string ifNoneMatch = default(string), string fields = default(string));
        ApiResponse<Student> GetStudentsByIdWithHttpInfo(string id, string ifNoneMatch = default(string), string fields = default(string));
        /// <summary>
        /// Scoped reads put the required scope id first, then the same four optional parameters as
        /// GetStudents in the same order. The scope id is a string here, not an int.
        /// </summary>
        List<Student> GetStudentsByLocalEducationAgency(string localEducationAgencyId, int? offset = default(int?), int? limit = default(int?), string fields = default(string), string q = default(string));
        ApiResponse<List<Student>> GetStudentsByLocalEducationAgencyWithHttpInfo(string localEducationAgencyId, int? offset = default(int?), int? limit = default(int?), string fields = default(string), string q = default(string));
        List<Student> GetStudentsBySchool(string schoolId, int? offset = default(int?), int? limit = default(int?), string fields = default(string), string q = default(string));
        ApiResponse<List<Student>> GetStudentsBySchoolWithHttpInfo(string schoolId, int? offset = default(int?), int? limit = default(int?), string fields = default(string), string q = default(string));
        List<Student> GetStudentsBySection(string sectionId, int? offset = default(int?), int? limit = default(int?), string fields = default(string), string q = default(string));
        ApiResponse<List<Student>> GetStudentsBySectionWithHttpInfo(string sectionId, int? offset = default(int?), int? limit = default(int?), string fields = default(string), string q = default(string));
        List<Student> GetStudentsByStaff(string staffId, int? offset = default(int?), int? limit = default(int?), string fields = default(string), string q = default(string));
        ApiResponse<List<Student>> GetStudentsByStaffWithHttpInfo(string staffId, int? offset = default(int?), int? limit = default(int?), string fields = default(string), string q = default(string));
        /// <summary>
        /// The Async forms keep the exact parameter lists of the direct forms. C# cannot overload
        /// on return type alone, so the Async suffix is what separates them.
        /// </summary>
        Task<List<Student>> GetStudentsAsync(int? offset = default(int?), int? limit = default(int?), string fields = default(string), string q = default(string));
        Task<ApiResponse<List<Student>>> GetStudentsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), string fields = default(string), string q = default(string));
        Task<Student> GetStudentsByIdAsync(string id, string ifNoneMatch = default(string), string fields = default(string));
        Task<ApiResponse<Student>> GetStudentsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = default(string), string fields = default(string));
        Task<List<Student>> GetStudentsByLocalEducationAgencyAsync(string localEducationAgencyId, int? offset = default(int?), int? limit = default(int?), string fields = default(string), string q = default(string));
        Task<ApiResponse<List<Student>>> GetStudentsByLocalEducationAgencyAsyncWithHttpInfo(string localEducationAgencyId, int? offset = default(int?), int? limit = default(int?), string fields = default(string), string q = default(string));
        Task<List<Student>> GetStudentsBySchoolAsync(string schoolId, int? offset = default(int?), int? limit = default(int?), string fields = default(string), string q = default(string));
        Task<ApiResponse<List<Student>>> GetStudentsBySchoolAsyncWithHttpInfo(string schoolId, int? offset = default(int?), int? limit = default(int?), string fields = default(string), string q = default(string));
        Task<List<Student>> GetStudentsBySectionAsync(string sectionId, int? offset = default(int?), int? limit = default(int?), string fields = default(string), string q = default(string));
        Task<ApiResponse<List<Student>>> GetStudentsBySectionAsyncWithHttpInfo(string sectionId, int? offset = default(int?), int? limit = default(int?), string fields = default(string), string q = default(string));
        Task<List<Student>> GetStudentsByStaffAsync(string staffId, int? offset = default(int?), int? limit = default(int?), string fields = default(string), string q = default(string));
        Task<ApiResponse<List<Student>>> GetStudentsByStaffAsyncWithHttpInfo(string staffId, int? offset = default(int?), int? limit = default(int?), string fields = default(string), string q = default(string));
    }
}
