/*
 * Declares the contract for reading Staff records, as six queries each in four forms: synchronous
 * or Task-returning, and returning either the bare model or an ApiResponse that wraps it. The list
 * queries accept only offset, limit, fields and q, all optional and defaulting to null. One query
 * fetches a single Staff by its string id, and four take the string id of a related local
 * education agency, school, section or student. Implementers must also satisfy IApiAccessor.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.EnrollmentComposites;

namespace MelbeLix.Sdk.v3.Api.EnrollmentComposites
{

    /// <summary>
    /// Members come in groups of four per query, and each group shares one parameter list, so
    /// signature changes must be made in all four forms and in the implementation.
    /// </summary>
    public interface IStaffsApi : IApiAccessor
    {
        /// <summary>
        /// offset and limit are int?, so a null default, meaning not supplied, stays distinct from
        /// an explicit 0. Positional callers rely on the order offset, limit, fields, q.
        /// </summary>
        List<Staff> GetStaffs(int? offset = null, int? limit = null, string fields = null, string q = null);
        ApiResponse<List<Staff>> GetStaffsWithHttpInfo(int? offset = null, int? limit = null, string fields = null, string q = null);
        /// <summary>
        /// The single-record form takes the id, an optional ifNoneMatch string and fields, and
        /// returns one Staff rather than a List.
        /// </summary>
        Staff GetStaffsById(string id, string ifNoneMatch = null, string fields = null);
        ApiResponse<Staff> GetStaffsByIdWithHttpInfo(string id, string ifNoneMatch = null, string fields = null);
        List<Staff> GetStaffsByLocalEducationAgency(string localEducationAgencyId, int? offset = null, int? limit = null, string fields = null, string q = null);
        ApiResponse<List<Staff>> GetStaffsByLocalEducationAgencyWithHttpInfo(string localEducationAgencyId, int? offset = null, int? limit = null, string fields = null, string q = null);
        /// <summary>
        /// Here schoolId is the required string id of the parent school. In ISchoolsApi and
        /// ISectionsApi the same name is an optional int? filter, so code moved between these
        /// interfaces needs its argument type checked.
        /// </summary>
        List<Staff> GetStaffsBySchool(string schoolId, int? offset = null, int? limit = null, string fields = null, string q = null);
        ApiResponse<List<Staff>> GetStaffsBySchoolWithHttpInfo(string schoolId, int? offset = null, int? limit = null, string fields = null, string q = null);
        List<Staff> GetStaffsBySection(string sectionId, int? offset = null, int? limit = null, string fields = null, string q = null);
        ApiResponse<List<Staff>> GetStaffsBySectionWithHttpInfo(string sectionId, int? offset = null, int? limit = null, string fields = null, string q = null);
        List<Staff> GetStaffsByStudent(string studentId, int? offset = null, int? limit = null, string fields = null, string q = null);
        ApiResponse<List<Staff>> GetStaffsByStudentWithHttpInfo(string studentId, int? offset = null, int? limit = null, string fields = null, string q = null);
        /// <summary>
        /// The Task-returning forms repeat the synchronous parameter lists exactly, and Async
        /// precedes WithHttpInfo in the wrapped variant's name.
        /// </summary>
        Task<List<Staff>> GetStaffsAsync(int? offset = null, int? limit = null, string fields = null, string q = null);
        Task<ApiResponse<List<Staff>>> GetStaffsAsyncWithHttpInfo(int? offset = null, int? limit = null, string fields = null, string q = null);
        Task<Staff> GetStaffsByIdAsync(string id, string ifNoneMatch = null, string fields = null);
        Task<ApiResponse<Staff>> GetStaffsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string fields = null);
        Task<List<Staff>> GetStaffsByLocalEducationAgencyAsync(string localEducationAgencyId, int? offset = null, int? limit = null, string fields = null, string q = null);
        Task<ApiResponse<List<Staff>>> GetStaffsByLocalEducationAgencyAsyncWithHttpInfo(string localEducationAgencyId, int? offset = null, int? limit = null, string fields = null, string q = null);
        Task<List<Staff>> GetStaffsBySchoolAsync(string schoolId, int? offset = null, int? limit = null, string fields = null, string q = null);
        Task<ApiResponse<List<Staff>>> GetStaffsBySchoolAsyncWithHttpInfo(string schoolId, int? offset = null, int? limit = null, string fields = null, string q = null);
        Task<List<Staff>> GetStaffsBySectionAsync(string sectionId, int? offset = null, int? limit = null, string fields = null, string q = null);
        Task<ApiResponse<List<Staff>>> GetStaffsBySectionAsyncWithHttpInfo(string sectionId, int? offset = null, int? limit = null, string fields = null, string q = null);
        Task<List<Staff>> GetStaffsByStudentAsync(string studentId, int? offset = null, int? limit = null, string fields = null, string q = null);
        Task<ApiResponse<List<Staff>>> GetStaffsByStudentAsyncWithHttpInfo(string studentId, int? offset = null, int? limit = null, string fields = null, string q = null);
    }
}
