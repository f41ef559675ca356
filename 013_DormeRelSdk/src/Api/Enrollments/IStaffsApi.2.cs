/*
 * Declares the read operations for staff records: a full list, one record by id, and lists scoped
 * to a local education agency, school, section or student. Each read has a synchronous form, a
 * WithHttpInfo form wrapping the same value in ApiResponse<T>, and Task-returning versions of
 * both. After any scope id, the list methods take only offset, limit, fields, q and useSnapshot,
 * in that order. The section-specific filters such as schoolYear or sessionName do not appear
 * here.
 */
using System.Collections.Generic;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.Models.Enrollments;

namespace DormeRel.Sdk.Api.Enrollments
{
    /// <summary>
    /// An implementing class must provide all twenty-four members. The null defaults declared here
    /// are what a caller gets when holding an IStaffsApi reference.
    /// </summary>
    public interface IStaffsApi : IApiAccessor
    {
        /// <summary>
        /// With every argument left null, GetStaffs() is a legal call. Passing only q needs a named
        /// argument, since offset, limit and fields come before it.
        /// </summary>
        List<Staff> GetStaffs(int? offset = null, int? limit = null, string fields = null, string q = null,
            bool? useSnapshot = null);
        ApiResponse<List<Staff>> GetStaffsWithHttpInfo(int? offset = null, int? limit = null, string fields = null,
            string q = null, bool? useSnapshot = null);
        /// <summary>
        /// The by-id read requires only id. A second positional string argument binds to
        /// ifNoneMatch, not to fields.
        /// </summary>
        Staff GetStaffsById(string id, string ifNoneMatch = null, string fields = null, bool? useSnapshot = null);
        /// <summary>
        /// Same inputs as GetStaffsById, with the Staff wrapped in ApiResponse&lt;T&gt;.
        /// </summary>
        ApiResponse<Staff> GetStaffsByIdWithHttpInfo(string id, string ifNoneMatch = null, string fields = null,
            bool? useSnapshot = null);
        List<Staff> GetStaffsByLocalEducationAgency(string localEducationAgencyId, int? offset = null,
            int? limit = null, string fields = null, string q = null, bool? useSnapshot = null);
        ApiResponse<List<Staff>> GetStaffsByLocalEducationAgencyWithHttpInfo(string localEducationAgencyId,
            int? offset = null, int? limit = null, string fields = null, string q = null,
            bool? useSnapshot = null);
        /// <summary>
        /// Here schoolId is the required string scope. No optional long? schoolId filter competes
        /// for the name, unlike the school-scoped section reads.
        /// </summary>
        List<Staff> GetStaffsBySchool(string schoolId, int? offset = null, int? limit = null, string fields = null,
            string q = null, bool? useSnapshot = null);
        ApiResponse<List<Staff>> GetStaffsBySchoolWithHttpInfo(string schoolId, int? offset = null, int? limit = null,
            string fields = null, string q = null, bool? useSnapshot = null);
        /// <summary>
        /// Section-scoped list: sectionId is required, followed by the five shared optional
        /// parameters.
        /// </summary>
        List<Staff> GetStaffsBySection(string sectionId, int? offset = null, int? limit = null, string fields = null,
            string q = null, bool? useSnapshot = null);
        ApiResponse<List<Staff>> GetStaffsBySectionWithHttpInfo(string sectionId, int? offset = null,
            int? limit = null, string fields = null, string q = null, bool? useSnapshot = null);
        /// <summary>
        /// Student-scoped list, built the same way.
        /// </summary>
        List<Staff> GetStaffsByStudent(string studentId, int? offset = null, int? limit = null, string fields = null,
            string q = null, bool? useSnapshot = null);
        ApiResponse<List<Staff>> GetStaffsByStudentWithHttpInfo(string studentId, int? offset = null,
            int? limit = null, string fields = null, string q = null, bool? useSnapshot = null);
        /// <summary>
        /// The asynchronous members repeat the synchronous ones with identical parameters and
        /// defaults, and none takes a CancellationToken.
        /// </summary>
        System.Threading.Tasks.Task<List<Staff>> GetStaffsAsync(int? offset = null, int? limit = null, string fields = null,
            string q = null, bool? useSnapshot = null);
        /// <summary>
        /// Async is placed before WithHttpInfo in these names, and implementations must use the
        /// same spelling.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<List<Staff>>> GetStaffsAsyncWithHttpInfo(int? offset = null,
            int? limit = null, string fields = null, string q = null, bool? useSnapshot = null);
        /// <summary>
        /// Async by-id read, with ifNoneMatch still in second position.
        /// </summary>
        System.Threading.Tasks.Task<Staff> GetStaffsByIdAsync(string id, string ifNoneMatch = null, string fields = null,
            bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<Staff>> GetStaffsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null,
            string fields = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<List<Staff>> GetStaffsByLocalEducationAgencyAsync(string localEducationAgencyId,
            int? offset = null, int? limit = null, string fields = null, string q = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<List<Staff>>> GetStaffsByLocalEducationAgencyAsyncWithHttpInfo(
            string localEducationAgencyId, int? offset = null, int? limit = null, string fields = null,
            string q = null, bool? useSnapshot = null);
        /// <summary>
        /// Async school-scoped list.
        /// </summary>
        System.Threading.Tasks.Task<List<Staff>> GetStaffsBySchoolAsync(string schoolId, int? offset = null,
            int? limit = null, string fields = null, string q = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<List<Staff>>> GetStaffsBySchoolAsyncWithHttpInfo(string schoolId,
            int? offset = null, int? limit = null, string fields = null, string q = null,
            bool? useSnapshot = null);
        System.Threading.Tasks.Task<List<Staff>> GetStaffsBySectionAsync(string sectionId, int? offset = null,
            int? limit = null, string fields = null, string q = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<List<Staff>>> GetStaffsBySectionAsyncWithHttpInfo(string sectionId,
            int? offset = null, int? limit = null, string fields = null, string q = null,
            bool? useSnapshot = null);
        System.Threading.Tasks.Task<List<Staff>> GetStaffsByStudentAsync(string studentId, int? offset = null,
            int? limit = null, string fields = null, string q = null, bool? useSnapshot = null);
        /// <summary>
        /// Last member: async student-scoped list inside ApiResponse&lt;T&gt;, with parameters
        /// matching GetStaffsByStudentWithHttpInfo.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<List<Staff>>> GetStaffsByStudentAsyncWithHttpInfo(string studentId,
            int? offset = null, int? limit = null, string fields = null, string q = null,
            bool? useSnapshot = null);
    }
}
