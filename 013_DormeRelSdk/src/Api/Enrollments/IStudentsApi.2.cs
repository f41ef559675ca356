/*
 * Declares the read operations for student records: a full list, one student by id, and lists
 * scoped to a local education agency, school, section or staff member. Each read exists as a
 * synchronous call, a WithHttpInfo call wrapping the value in ApiResponse<T>, and Task-returning
 * versions of both. After the required scope id, the list methods share one optional tail of
 * offset, limit, fields, q and useSnapshot, in that order. Its shape matches the staff reads, with
 * staff and student swapped as scope and result.
 */
using System.Collections.Generic;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.Models.Enrollments;

namespace DormeRel.Sdk.Api.Enrollments
{
    /// <summary>
    /// An implementing class must provide all twenty-four members. The defaults written here apply
    /// whenever the call goes through an IStudentsApi reference, not through the implementing class
    /// type.
    /// </summary>
    public interface IStudentsApi : IApiAccessor
    {
        /// <summary>
        /// Every parameter is nullable and defaults to null, so GetStudents() is a legal call.
        /// Supplying just limit takes a named argument, because offset is first.
        /// </summary>
        List<Student> GetStudents(int? offset = null, int? limit = null, string fields = null, string q = null,
            bool? useSnapshot = null);
        /// <summary>
        /// Same inputs as GetStudents, returning the list inside ApiResponse&lt;T&gt;.
        /// </summary>
        ApiResponse<List<Student>> GetStudentsWithHttpInfo(int? offset = null, int? limit = null, string fields = null,
            string q = null, bool? useSnapshot = null);
        /// <summary>
        /// Single-student read: only id is required. The list filters offset, limit and q are
        /// absent, and a second positional string binds to ifNoneMatch, not to fields.
        /// </summary>
        Student GetStudentsById(string id, string ifNoneMatch = null, string fields = null, bool? useSnapshot = null);
        ApiResponse<Student> GetStudentsByIdWithHttpInfo(string id, string ifNoneMatch = null, string fields = null,
            bool? useSnapshot = null);
        List<Student> GetStudentsByLocalEducationAgency(string localEducationAgencyId, int? offset = null,
            int? limit = null, string fields = null, string q = null, bool? useSnapshot = null);
        ApiResponse<List<Student>> GetStudentsByLocalEducationAgencyWithHttpInfo(string localEducationAgencyId,
            int? offset = null, int? limit = null, string fields = null, string q = null,
            bool? useSnapshot = null);
        /// <summary>
        /// School-scoped list, where schoolId is the required string scope placed before the shared
        /// optional tail.
        /// </summary>
        List<Student> GetStudentsBySchool(string schoolId, int? offset = null, int? limit = null, string fields = null,
            string q = null, bool? useSnapshot = null);
        ApiResponse<List<Student>> GetStudentsBySchoolWithHttpInfo(string schoolId, int? offset = null, int? limit = null,
            string fields = null, string q = null, bool? useSnapshot = null);
        /// <summary>
        /// Section-scoped list, with sectionId required and first.
        /// </summary>
        List<Student> GetStudentsBySection(string sectionId, int? offset = null, int? limit = null, string fields = null,
            string q = null, bool? useSnapshot = null);
        ApiResponse<List<Student>> GetStudentsBySectionWithHttpInfo(string sectionId, int? offset = null,
            int? limit = null, string fields = null, string q = null, bool? useSnapshot = null);
        /// <summary>
        /// Staff-scoped list, with staffId required and first.
        /// </summary>
        List<Student> GetStudentsByStaff(string staffId, int? offset = null, int? limit = null, string fields = null,
            string q = null, bool? useSnapshot = null);
        ApiResponse<List<Student>> GetStudentsByStaffWithHttpInfo(string staffId, int? offset = null,
            int? limit = null, string fields = null, string q = null, bool? useSnapshot = null);
        /// <summary>
        /// The asynchronous members mirror the synchronous ones with the same parameters and
        /// defaults. None accepts a CancellationToken.
        /// </summary>
        System.Threading.Tasks.Task<List<Student>> GetStudentsAsync(int? offset = null, int? limit = null, string fields = null,
            string q = null, bool? useSnapshot = null);
        /// <summary>
        /// Async precedes WithHttpInfo in these names, and implementations must match that
        /// spelling.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<List<Student>>> GetStudentsAsyncWithHttpInfo(int? offset = null,
            int? limit = null, string fields = null, string q = null, bool? useSnapshot = null);
        /// <summary>
        /// Async single-student read, with ifNoneMatch in second position.
        /// </summary>
        System.Threading.Tasks.Task<Student> GetStudentsByIdAsync(string id, string ifNoneMatch = null, string fields = null,
            bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<Student>> GetStudentsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null,
            string fields = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<List<Student>> GetStudentsByLocalEducationAgencyAsync(string localEducationAgencyId,
            int? offset = null, int? limit = null, string fields = null, string q = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<List<Student>>> GetStudentsByLocalEducationAgencyAsyncWithHttpInfo(
            string localEducationAgencyId, int? offset = null, int? limit = null, string fields = null, string q = null,
            bool? useSnapshot = null);
        /// <summary>
        /// Async school-scoped list.
        /// </summary>
        System.Threading.Tasks.Task<List<Student>> GetStudentsBySchoolAsync(string schoolId, int? offset = null,
            int? limit = null, string fields = null, string q = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<List<Student>>> GetStudentsBySchoolAsyncWithHttpInfo(string schoolId,
            int? offset = null, int? limit = null, string fields = null, string q = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<List<Student>> GetStudentsBySectionAsync(string sectionId, int? offset = null,
            int? limit = null, string fields = null, string q = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<List<Student>>> GetStudentsBySectionAsyncWithHttpInfo(string sectionId,
            int? offset = null, int? limit = null, string fields = null, string q = null, bool? useSnapshot = null);
        /// <summary>
        /// Async staff-scoped list, the last scope in this interface.
        /// </summary>
        System.Threading.Tasks.Task<List<Student>> GetStudentsByStaffAsync(string staffId, int? offset = null,
            int? limit = null, string fields = null, string q = null, bool? useSnapshot = null);
        /// <summary>
        /// Last member: async staff-scoped list wrapped in ApiResponse&lt;T&gt;, with parameters
        /// matching GetStudentsByStaffWithHttpInfo.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<List<Student>>> GetStudentsByStaffAsyncWithHttpInfo(string staffId,
            int? offset = null, int? limit = null, string fields = null, string q = null, bool? useSnapshot = null);
    }
}
