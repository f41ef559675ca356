/*
 * Declares the contract an enrollment client must meet to fetch Staff records: one list across all
 * staff, lists under a local education agency, school, section or student, and a single Staff by
 * string id. Each operation has a synchronous payload form, a WithHttpInfo form returning
 * ApiResponse, and Async versions of both that return a Task. The list methods take only five
 * optional parameters, the smallest filter set among the three enrollment interfaces.
 */
using System.Threading.Tasks;
using RestSharp;
using DormeRel.Sdk.Client;
using System.Collections.Generic;
using DormeRel.Sdk.Models.Enrollments;

namespace DormeRel.Sdk.Api.Enrollments
{
    /// <summary>
    /// Extends IApiAccessor, so implementations carry that interface's members as well.
    /// </summary>
    public interface IStaffsApi : IApiAccessor
    {
        /// <summary>
        /// Only offset, limit, fields, q and useSnapshot, all null by default; unlike the school
        /// and section lists there is no long? schoolId filter.
        /// </summary>
        List<Staff> GetStaffs(int? offset = default(int?), int? limit = default(int?), string fields = default(string), string q = default(string), bool? useSnapshot = default(bool?));
        ApiResponse<List<Staff>> GetStaffsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), string fields = default(string), string q = default(string), bool? useSnapshot = default(bool?));
        /// <summary>
        /// Required string id plus optional ifNoneMatch, fields and useSnapshot; returns one Staff
        /// rather than a list.
        /// </summary>
        Staff GetStaffsById(string id, string ifNoneMatch = default(string), string fields = default(string), bool? useSnapshot = default(bool?));
        ApiResponse<Staff> GetStaffsByIdWithHttpInfo(string id, string ifNoneMatch = default(string), string fields = default(string), bool? useSnapshot = default(bool?));
        /// <summary>
        /// Parent id first and required, then the same five optional parameters as GetStaffs.
        /// </summary>
        List<Staff> GetStaffsByLocalEducationAgency(string localEducationAgencyId, int? offset = default(int?), int? limit = default(int?), string fields = default(string), string q = default(string), bool? useSnapshot = default(bool?));
        ApiResponse<List<Staff>> GetStaffsByLocalEducationAgencyWithHttpInfo(string localEducationAgencyId, int? offset = default(int?), int? limit = default(int?), string fields = default(string), string q = default(string), bool? useSnapshot = default(bool?));
        /// <summary>
        /// Here schoolId is a required string parent id, not the optional long? filter of the same
        /// name in ISchoolsApi and ISectionsApi, so a named argument schoolId: binds to a string in
        /// this interface and to a long? in the other two.
        /// </summary>
        List<Staff> GetStaffsBySchool(string schoolId, int? offset = default(int?), int? limit = default(int?), string fields = default(string), string q = default(string), bool? useSnapshot = default(bool?));
        ApiResponse<List<Staff>> GetStaffsBySchoolWithHttpInfo(string schoolId, int? offset = default(int?), int? limit = default(int?), string fields = default(string), string q = default(string), bool? useSnapshot = default(bool?));
        List<Staff> GetStaffsBySection(string sectionId, int? offset = default(int?), int? limit = default(int?), string fields = default(string), string q = default(string), bool? useSnapshot = default(bool?));
        ApiResponse<List<Staff>> GetStaffsBySectionWithHttpInfo(string sectionId, int? offset = default(int?), int? limit = default(int?), string fields = default(string), string q = default(string), bool? useSnapshot = default(bool?));
        /// <summary>
        /// Student id first, then the five shared optional parameters.
        /// </summary>
        List<Staff> GetStaffsByStudent(string studentId, int? offset = default(int?), int? limit = default(int?), string fields = default(string), string q = default(string), bool? useSnapshot = default(bool?));
        ApiResponse<List<Staff>> GetStaffsByStudentWithHttpInfo(string studentId, int? offset = default(int?), int? limit = default(int?), string fields = default(string), string q = default(string), bool? useSnapshot = default(bool?));
        /// <summary>
        /// The Async methods mirror the synchronous ones one for one with Task-wrapped results;
        /// callers through IStaffsApi get the null defaults declared here.
        /// </summary>
        Task<List<Staff>> GetStaffsAsync(int? offset = default(int?), int? limit = default(int?), string fields = default(string), string q = default(string), bool? useSnapshot = default(bool?));
        Task<ApiResponse<List<Staff>>> GetStaffsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), string fields = default(string), string q = default(string), bool? useSnapshot = default(bool?));
        /// <summary>
        /// Awaiting yields a single Staff for the given id.
        /// </summary>
        Task<Staff> GetStaffsByIdAsync(string id, string ifNoneMatch = default(string), string fields = default(string), bool? useSnapshot = default(bool?));
        Task<ApiResponse<Staff>> GetStaffsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = default(string), string fields = default(string), bool? useSnapshot = default(bool?));
        Task<List<Staff>> GetStaffsByLocalEducationAgencyAsync(string localEducationAgencyId, int? offset = default(int?), int? limit = default(int?), string fields = default(string), string q = default(string), bool? useSnapshot = default(bool?));
        Task<ApiResponse<List<Staff>>> GetStaffsByLocalEducationAgencyAsyncWithHttpInfo(string localEducationAgencyId, int? offset = default(int?), int? limit = default(int?), string fields = default(string), string q = default(string), bool? useSnapshot = default(bool?));
        /// <summary>
        /// Same string schoolId parent as the synchronous GetStaffsBySchool.
        /// </summary>
        Task<List<Staff>> GetStaffsBySchoolAsync(string schoolId, int? offset = default(int?), int? limit = default(int?), string fields = default(string), string q = default(string), bool? useSnapshot = default(bool?));
        Task<ApiResponse<List<Staff>>> GetStaffsBySchoolAsyncWithHttpInfo(string schoolId, int? offset = default(int?), int? limit = default(int?), string fields = default(string), string q = default(string), bool? useSnapshot = default(bool?));
        Task<List<Staff>> GetStaffsBySectionAsync(string sectionId, int? offset = default(int?), int? limit = default(int?), string fields = default(string), string q = default(string), bool? useSnapshot = default(bool?));
        Task<ApiResponse<List<Staff>>> GetStaffsBySectionAsyncWithHttpInfo(string sectionId, int? offset = default(int?), int? limit = default(int?), string fields = default(string), string q = default(string), bool? useSnapshot = default(bool?));
        Task<List<Staff>> GetStaffsByStudentAsync(string studentId, int? offset = default(int?), int? limit = default(int?), string fields = default(string), string q = default(string), bool? useSnapshot = default(bool?));
        /// <summary>
        /// Last method: awaiting gives ApiResponse&lt;List&lt;Staff&gt;&gt; for the student-keyed
        /// list.
        /// </summary>
        Task<ApiResponse<List<Staff>>> GetStaffsByStudentAsyncWithHttpInfo(string studentId, int? offset = default(int?), int? limit = default(int?), string fields = default(string), string q = default(string), bool? useSnapshot = default(bool?));
    }
}
