/*
 * Declares the calls a client makes to read student records from the v3 enrollments service. There
 * are six operations: a full listing, a lookup by one identifier, and listings scoped to a local
 * education agency, a school, a section or a staff member. Each operation comes in four forms:
 * synchronous or Task-returning, and returning either bare results or results wrapped in
 * ApiResponse<T>. That gives 24 members. The layout matches IStaffsApi, except that the last scope
 * is staff rather than student.
 */
namespace DormeRel.Sdk.v3.Api.Enrollments
{
    using global::System;
    using global::System.Collections.Generic;
    using global::RestSharp;
    using global::DormeRel.Sdk.Client;
    using global::DormeRel.Sdk.v3.Models.Enrollments;

    /// <summary>
    /// Implementations must also meet IApiAccessor; a fake for tests needs all 24 members below
    /// plus that contract.
    /// </summary>
    public interface IStudentsApi : IApiAccessor
    {
        /// <summary>
        /// All five parameters default to null, so any subset can be passed by name, e.g.
        /// GetStudents(q: someFilter, limit: 10), leaving offset, fields and snapshotIdentifier
        /// null.
        /// </summary>
        List<Student> GetStudents(int? offset = default(int?), int? limit = default(int?), string fields = null, string q = null, string snapshotIdentifier = null);

        /// <summary>
        /// Same inputs as GetStudents; only the return type differs, wrapping the list in
        /// ApiResponse&lt;List&lt;Student&gt;&gt;.
        /// </summary>
        ApiResponse<List<Student>> GetStudentsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), string fields = null, string q = null, string snapshotIdentifier = null);

        /// <summary>
        /// The only member here without paging or q. It requires id and takes ifNoneMatch, fields
        /// and snapshotIdentifier in that order, so positional calls must respect it.
        /// </summary>
        Student GetStudentsById(string id, string ifNoneMatch = null, string fields = null, string snapshotIdentifier = null);

        /// <summary>
        /// Wrapper twin of GetStudentsById; the two must keep identical parameter lists together
        /// with their async forms.
        /// </summary>
        ApiResponse<Student> GetStudentsByIdWithHttpInfo(string id, string ifNoneMatch = null, string fields = null, string snapshotIdentifier = null);

        /// <summary>
        /// The first argument is the required scope identifier, followed by the same five optional
        /// parameters as GetStudents.
        /// </summary>
        List<Student> GetStudentsByLocalEducationAgency(string localEducationAgencyId, int? offset = default(int?), int? limit = default(int?), string fields = null, string q = null, string snapshotIdentifier = null);

        ApiResponse<List<Student>> GetStudentsByLocalEducationAgencyWithHttpInfo(string localEducationAgencyId, int? offset = default(int?), int? limit = default(int?), string fields = null, string q = null, string snapshotIdentifier = null);

        /// <summary>
        /// School-scoped listing with the same optional tail.
        /// </summary>
        List<Student> GetStudentsBySchool(string schoolId, int? offset = default(int?), int? limit = default(int?), string fields = null, string q = null, string snapshotIdentifier = null);

        ApiResponse<List<Student>> GetStudentsBySchoolWithHttpInfo(string schoolId, int? offset = default(int?), int? limit = default(int?), string fields = null, string q = null, string snapshotIdentifier = null);

        /// <summary>
        /// Section-scoped listing with the same optional tail.
        /// </summary>
        List<Student> GetStudentsBySection(string sectionId, int? offset = default(int?), int? limit = default(int?), string fields = null, string q = null, string snapshotIdentifier = null);

        ApiResponse<List<Student>> GetStudentsBySectionWithHttpInfo(string sectionId, int? offset = default(int?), int? limit = default(int?), string fields = null, string q = null, string snapshotIdentifier = null);

        /// <summary>
        /// Staff-scoped listing, the reverse direction of GetStaffsByStudent on IStaffsApi.
        /// </summary>
        List<Student> GetStudentsByStaff(string staffId, int? offset = default(int?), int? limit = default(int?), string fields = null, string q = null, string snapshotIdentifier = null);

        ApiResponse<List<Student>> GetStudentsByStaffWithHttpInfo(string staffId, int? offset = default(int?), int? limit = default(int?), string fields = null, string q = null, string snapshotIdentifier = null);

        /// <summary>
        /// Each Task-returning method takes the same parameters as its synchronous twin above.
        /// </summary>
        System.Threading.Tasks.Task<List<Student>> GetStudentsAsync(int? offset = default(int?), int? limit = default(int?), string fields = null, string q = null, string snapshotIdentifier = null);

        /// <summary>
        /// The name places Async before WithHttpInfo, consistent across every async wrapper in this
        /// interface.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<List<Student>>> GetStudentsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), string fields = null, string q = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<Student> GetStudentsByIdAsync(string id, string ifNoneMatch = null, string fields = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<Student>> GetStudentsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string fields = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<List<Student>> GetStudentsByLocalEducationAgencyAsync(string localEducationAgencyId, int? offset = default(int?), int? limit = default(int?), string fields = null, string q = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<List<Student>>> GetStudentsByLocalEducationAgencyAsyncWithHttpInfo(string localEducationAgencyId, int? offset = default(int?), int? limit = default(int?), string fields = null, string q = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<List<Student>> GetStudentsBySchoolAsync(string schoolId, int? offset = default(int?), int? limit = default(int?), string fields = null, string q = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<List<Student>>> GetStudentsBySchoolAsyncWithHttpInfo(string schoolId, int? offset = default(int?), int? limit = default(int?), string fields = null, string q = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<List<Student>> GetStudentsBySectionAsync(string sectionId, int? offset = default(int?), int? limit = default(int?), string fields = null, string q = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<List<Student>>> GetStudentsBySectionAsyncWithHttpInfo(string sectionId, int? offset = default(int?), int? limit = default(int?), string fields = null, string q = null, string snapshotIdentifier = null);

        /// <summary>
        /// Async staff-scoped listing; staffId stays required, and the rest default to null as in
        /// the synchronous form.
        /// </summary>
        System.Threading.Tasks.Task<List<Student>> GetStudentsByStaffAsync(string staffId, int? offset = default(int?), int? limit = default(int?), string fields = null, string q = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<List<Student>>> GetStudentsByStaffAsyncWithHttpInfo(string staffId, int? offset = default(int?), int? limit = default(int?), string fields = null, string q = null, string snapshotIdentifier = null);
    }
}
