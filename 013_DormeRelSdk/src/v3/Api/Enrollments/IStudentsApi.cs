/*
 * Declares the contract for reading student records and mirrors the staff contract. There are six
 * lookups: all students, one by id, and students scoped to a local education agency, school,
 * section or staff member. Each lookup exists as a plain call, a WithHttpInfo call that wraps the
 * result in ApiResponse, and Task-returning versions of both, for twenty-four members in all. The
 * interface keeps no state of its own and requires no order of calls beyond what IApiAccessor
 * brings.
 */
using System.Threading.Tasks;
using System.Collections.Generic;

namespace DormeRel.Sdk.v3.Api.Enrollments
{
    /// <summary>
    /// Callers that use named arguments, such as limit: 50, stay correct if optional parameters are
    /// reordered. Positional callers do not, so keep the parameter order of every member stable.
    /// </summary>
    public interface IStudentsApi : DormeRel.Sdk.Client.IApiAccessor
    {
        /// <summary>
        /// Every parameter is an optional nullable value that defaults to null. GetStudents() is
        /// therefore a valid call that supplies nothing, and an explicit offset of 0 remains
        /// distinct from an omitted one.
        /// </summary>
        List<DormeRel.Sdk.v3.Models.Enrollments.Student> GetStudents(int? offset = default(int?), int? limit = default(int?), string fields = default(string), string q = default(string), string snapshotIdentifier = default(string));

        /// <summary>
        /// The parameter list is identical to GetStudents, and the result comes inside ApiResponse
        /// rather than as a bare list.
        /// </summary>
        DormeRel.Sdk.Client.ApiResponse<List<DormeRel.Sdk.v3.Models.Enrollments.Student>> GetStudentsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), string fields = default(string), string q = default(string), string snapshotIdentifier = default(string));
        /// <summary>
        /// id is the only required argument. ifNoneMatch is accepted only on by-id calls, and
        /// offset, limit and q are absent because a single Student comes back.
        /// </summary>
        DormeRel.Sdk.v3.Models.Enrollments.Student GetStudentsById(string id, string ifNoneMatch = default(string), string fields = default(string), string snapshotIdentifier = default(string));

        DormeRel.Sdk.Client.ApiResponse<DormeRel.Sdk.v3.Models.Enrollments.Student> GetStudentsByIdWithHttpInfo(string id, string ifNoneMatch = default(string), string fields = default(string), string snapshotIdentifier = default(string));
        /// <summary>
        /// The required localEducationAgencyId leads, followed by the five optional arguments of
        /// GetStudents in the same order. A call with just the id leaves all five null.
        /// </summary>
        List<DormeRel.Sdk.v3.Models.Enrollments.Student> GetStudentsByLocalEducationAgency(string localEducationAgencyId, int? offset = default(int?), int? limit = default(int?), string fields = default(string), string q = default(string), string snapshotIdentifier = default(string));

        DormeRel.Sdk.Client.ApiResponse<List<DormeRel.Sdk.v3.Models.Enrollments.Student>> GetStudentsByLocalEducationAgencyWithHttpInfo(string localEducationAgencyId, int? offset = default(int?), int? limit = default(int?), string fields = default(string), string q = default(string), string snapshotIdentifier = default(string));
        List<DormeRel.Sdk.v3.Models.Enrollments.Student> GetStudentsBySchool(string schoolId, int? offset = default(int?), int? limit = default(int?), string fields = default(string), string q = default(string), string snapshotIdentifier = default(string));

        DormeRel.Sdk.Client.ApiResponse<List<DormeRel.Sdk.v3.Models.Enrollments.Student>> GetStudentsBySchoolWithHttpInfo(string schoolId, int? offset = default(int?), int? limit = default(int?), string fields = default(string), string q = default(string), string snapshotIdentifier = default(string));
        List<DormeRel.Sdk.v3.Models.Enrollments.Student> GetStudentsBySection(string sectionId, int? offset = default(int?), int? limit = default(int?), string fields = default(string), string q = default(string), string snapshotIdentifier = default(string));

        DormeRel.Sdk.Client.ApiResponse<List<DormeRel.Sdk.v3.Models.Enrollments.Student>> GetStudentsBySectionWithHttpInfo(string sectionId, int? offset = default(int?), int? limit = default(int?), string fields = default(string), string q = default(string), string snapshotIdentifier = default(string));
        /// <summary>
        /// The scope parameter here is staffId, the reverse of IStaffsApi.GetStaffsByStudent, which
        /// takes a studentId and returns Staff.
        /// </summary>
        List<DormeRel.Sdk.v3.Models.Enrollments.Student> GetStudentsByStaff(string staffId, int? offset = default(int?), int? limit = default(int?), string fields = default(string), string q = default(string), string snapshotIdentifier = default(string));

        DormeRel.Sdk.Client.ApiResponse<List<DormeRel.Sdk.v3.Models.Enrollments.Student>> GetStudentsByStaffWithHttpInfo(string staffId, int? offset = default(int?), int? limit = default(int?), string fields = default(string), string q = default(string), string snapshotIdentifier = default(string));

        /// <summary>
        /// Each asynchronous member copies its synchronous twin's parameters and defaults exactly
        /// and returns a Task of the same result type.
        /// </summary>
        System.Threading.Tasks.Task<List<DormeRel.Sdk.v3.Models.Enrollments.Student>> GetStudentsAsync(int? offset = default(int?), int? limit = default(int?), string fields = default(string), string q = default(string), string snapshotIdentifier = default(string));

        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<List<DormeRel.Sdk.v3.Models.Enrollments.Student>>> GetStudentsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), string fields = default(string), string q = default(string), string snapshotIdentifier = default(string));

        /// <summary>
        /// Awaiting this yields one Student, and the ifNoneMatch and fields arguments mean the same
        /// as in GetStudentsById.
        /// </summary>
        System.Threading.Tasks.Task<DormeRel.Sdk.v3.Models.Enrollments.Student> GetStudentsByIdAsync(string id, string ifNoneMatch = default(string), string fields = default(string), string snapshotIdentifier = default(string));

        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<DormeRel.Sdk.v3.Models.Enrollments.Student>> GetStudentsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = default(string), string fields = default(string), string snapshotIdentifier = default(string));

        System.Threading.Tasks.Task<List<DormeRel.Sdk.v3.Models.Enrollments.Student>> GetStudentsByLocalEducationAgencyAsync(string localEducationAgencyId, int? offset = default(int?), int? limit = default(int?), string fields = default(string), string q = default(string), string snapshotIdentifier = default(string));

        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<List<DormeRel.Sdk.v3.Models.Enrollments.Student>>> GetStudentsByLocalEducationAgencyAsyncWithHttpInfo(string localEducationAgencyId, int? offset = default(int?), int? limit = default(int?), string fields = default(string), string q = default(string), string snapshotIdentifier = default(string));

        System.Threading.Tasks.Task<List<DormeRel.Sdk.v3.Models.Enrollments.Student>> GetStudentsBySchoolAsync(string schoolId, int? offset = default(int?), int? limit = default(int?), string fields = default(string), string q = default(string), string snapshotIdentifier = default(string));

        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<List<DormeRel.Sdk.v3.Models.Enrollments.Student>>> GetStudentsBySchoolAsyncWithHttpInfo(string schoolId, int? offset = default(int?), int? limit = default(int?), string fields = default(string), string q = default(string), string snapshotIdentifier = default(string));

        System.Threading.Tasks.Task<List<DormeRel.Sdk.v3.Models.Enrollments.Student>> GetStudentsBySectionAsync(string sectionId, int? offset = default(int?), int? limit = default(int?), string fields = default(string), string q = default(string), string snapshotIdentifier = default(string));

        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<List<DormeRel.Sdk.v3.Models.Enrollments.Student>>> GetStudentsBySectionAsyncWithHttpInfo(string sectionId, int? offset = default(int?), int? limit = default(int?), string fields = default(string), string q = default(string), string snapshotIdentifier = default(string));

        /// <summary>
        /// The staff-scoped asynchronous list call takes a required staffId and then the usual
        /// offset, limit, fields, q and snapshotIdentifier.
        /// </summary>
        System.Threading.Tasks.Task<List<DormeRel.Sdk.v3.Models.Enrollments.Student>> GetStudentsByStaffAsync(string staffId, int? offset = default(int?), int? limit = default(int?), string fields = default(string), string q = default(string), string snapshotIdentifier = default(string));

        /// <summary>
        /// This is the final member. Awaiting it gives the ApiResponse&lt;List&lt;Student&gt;&gt;
        /// that GetStudentsByStaffWithHttpInfo returns synchronously.
        /// </summary>
        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<List<DormeRel.Sdk.v3.Models.Enrollments.Student>>> GetStudentsByStaffAsyncWithHttpInfo(string staffId, int? offset = default(int?), int? limit = default(int?), string fields = default(string), string q = default(string), string snapshotIdentifier = default(string));
    }
}
