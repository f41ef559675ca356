/*
 * Declares the calls a client makes to read staff records from the v3 enrollments service. There
 * are six operations: a full listing, a lookup by one identifier, and listings scoped to a local
 * education agency, a school, a section or a student. Each operation comes in four forms:
 * synchronous or Task-returning, and returning either the bare payload or that payload wrapped in
 * ApiResponse<T>. That gives 24 members. The interface holds no state of its own, and implementers
 * must also satisfy IApiAccessor.
 */
namespace DormeRel.Sdk.v3.Api.Enrollments
{
    using global::System;
    using global::System.Collections.Generic;
    using global::RestSharp;
    using global::DormeRel.Sdk.Client;
    using global::DormeRel.Sdk.v3.Models.Enrollments;

    /// <summary>
    /// Callers can depend on this interface instead of a concrete client, so a test double only has
    /// to implement these 24 members plus whatever IApiAccessor requires.
    /// </summary>
    public interface IStaffsApi : IApiAccessor
    {
        /// <summary>
        /// Every parameter is optional and defaults to null, so GetStaffs() with no arguments
        /// compiles. The positional order is offset, limit, fields, q, snapshotIdentifier, so to
        /// set only limit a caller passes it by name, e.g. limit: 25.
        /// </summary>
        List<Staff> GetStaffs(int? offset = default(int?), int? limit = default(int?), string fields = null, string q = null, string snapshotIdentifier = null);

        /// <summary>
        /// Takes exactly the same parameters as GetStaffs but hands back
        /// ApiResponse&lt;List&lt;Staff&gt;&gt;, for callers that want the wrapper rather than the
        /// bare list.
        /// </summary>
        ApiResponse<List<Staff>> GetStaffsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), string fields = null, string q = null, string snapshotIdentifier = null);

        /// <summary>
        /// Unlike the list methods, id has no default and must be supplied, and there is no offset,
        /// limit or q. Because ifNoneMatch sits second, a positional call with three strings fills
        /// id, ifNoneMatch and fields, not snapshotIdentifier.
        /// </summary>
        Staff GetStaffsById(string id, string ifNoneMatch = null, string fields = null, string snapshotIdentifier = null);

        /// <summary>
        /// Wrapper form of GetStaffsById with an identical parameter list; a change to one of these
        /// signatures has to be repeated in its three sibling forms to keep them aligned.
        /// </summary>
        ApiResponse<Staff> GetStaffsByIdWithHttpInfo(string id, string ifNoneMatch = null, string fields = null, string snapshotIdentifier = null);

        /// <summary>
        /// The scoping identifier is the only required argument and comes first. The other five
        /// parameters match GetStaffs in name, order and default.
        /// </summary>
        List<Staff> GetStaffsByLocalEducationAgency(string localEducationAgencyId, int? offset = default(int?), int? limit = default(int?), string fields = null, string q = null, string snapshotIdentifier = null);

        ApiResponse<List<Staff>> GetStaffsByLocalEducationAgencyWithHttpInfo(string localEducationAgencyId, int? offset = default(int?), int? limit = default(int?), string fields = null, string q = null, string snapshotIdentifier = null);

        /// <summary>
        /// Same shape as the agency-scoped listing, with schoolId as the required first argument.
        /// </summary>
        List<Staff> GetStaffsBySchool(string schoolId, int? offset = default(int?), int? limit = default(int?), string fields = null, string q = null, string snapshotIdentifier = null);

        ApiResponse<List<Staff>> GetStaffsBySchoolWithHttpInfo(string schoolId, int? offset = default(int?), int? limit = default(int?), string fields = null, string q = null, string snapshotIdentifier = null);

        /// <summary>
        /// Same shape again, scoped by the required sectionId.
        /// </summary>
        List<Staff> GetStaffsBySection(string sectionId, int? offset = default(int?), int? limit = default(int?), string fields = null, string q = null, string snapshotIdentifier = null);

        ApiResponse<List<Staff>> GetStaffsBySectionWithHttpInfo(string sectionId, int? offset = default(int?), int? limit = default(int?), string fields = null, string q = null, string snapshotIdentifier = null);

        /// <summary>
        /// Scoped by a required studentId, which mirrors GetStudentsByStaff on IStudentsApi.
        /// </summary>
        List<Staff> GetStaffsByStudent(string studentId, int? offset = default(int?), int? limit = default(int?), string fields = null, string q = null, string snapshotIdentifier = null);

        ApiResponse<List<Staff>> GetStaffsByStudentWithHttpInfo(string studentId, int? offset = default(int?), int? limit = default(int?), string fields = null, string q = null, string snapshotIdentifier = null);

        /// <summary>
        /// The Task-returning forms mirror the synchronous ones one-for-one, with the same
        /// parameter lists and defaults.
        /// </summary>
        System.Threading.Tasks.Task<List<Staff>> GetStaffsAsync(int? offset = default(int?), int? limit = default(int?), string fields = null, string q = null, string snapshotIdentifier = null);

        /// <summary>
        /// In the wrapper variant's name, Async comes before WithHttpInfo; the same ordering is
        /// used in all six async wrapper names here.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<List<Staff>>> GetStaffsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), string fields = null, string q = null, string snapshotIdentifier = null);

        /// <summary>
        /// Async counterpart of GetStaffsById: id is still required, and there is still no paging
        /// parameter.
        /// </summary>
        System.Threading.Tasks.Task<Staff> GetStaffsByIdAsync(string id, string ifNoneMatch = null, string fields = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<Staff>> GetStaffsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string fields = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<List<Staff>> GetStaffsByLocalEducationAgencyAsync(string localEducationAgencyId, int? offset = default(int?), int? limit = default(int?), string fields = null, string q = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<List<Staff>>> GetStaffsByLocalEducationAgencyAsyncWithHttpInfo(string localEducationAgencyId, int? offset = default(int?), int? limit = default(int?), string fields = null, string q = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<List<Staff>> GetStaffsBySchoolAsync(string schoolId, int? offset = default(int?), int? limit = default(int?), string fields = null, string q = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<List<Staff>>> GetStaffsBySchoolAsyncWithHttpInfo(string schoolId, int? offset = default(int?), int? limit = default(int?), string fields = null, string q = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<List<Staff>> GetStaffsBySectionAsync(string sectionId, int? offset = default(int?), int? limit = default(int?), string fields = null, string q = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<List<Staff>>> GetStaffsBySectionAsyncWithHttpInfo(string sectionId, int? offset = default(int?), int? limit = default(int?), string fields = null, string q = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<List<Staff>> GetStaffsByStudentAsync(string studentId, int? offset = default(int?), int? limit = default(int?), string fields = null, string q = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<List<Staff>>> GetStaffsByStudentAsyncWithHttpInfo(string studentId, int? offset = default(int?), int? limit = default(int?), string fields = null, string q = null, string snapshotIdentifier = null);
    }
}
