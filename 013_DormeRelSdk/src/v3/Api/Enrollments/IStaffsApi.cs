/*
 * Declares the contract for reading staff records through six lookups: all staff, one staff member
 * by id, and staff scoped to a local education agency, a school, a section or a student. Each
 * lookup has four forms: a plain call that returns the model, a WithHttpInfo call that returns it
 * wrapped in the client's ApiResponse, and Task-returning versions of both. The interface declares
 * no state and requires no call order. Any further obligations come from IApiAccessor, which it
 * inherits.
 */
using System.Threading.Tasks;
using System.Collections.Generic;

namespace DormeRel.Sdk.v3.Api.Enrollments
{
    /// <summary>
    /// Default values for optional parameters are bound at compile time from the static type. A
    /// call made through an IStaffsApi reference gets the defaults written here, even if an
    /// implementing class declares different ones on its own methods.
    /// </summary>
    public interface IStaffsApi : DormeRel.Sdk.Client.IApiAccessor
    {
        /// <summary>
        /// All five arguments are optional and default to null, so GetStaffs() passes null for
        /// paging, fields, q and snapshotIdentifier. Because offset and limit are nullable ints, an
        /// omitted value can be told apart from an explicit 0.
        /// </summary>
        List<DormeRel.Sdk.v3.Models.Enrollments.Staff> GetStaffs(int? offset = default(int?), int? limit = default(int?), string fields = default(string), string q = default(string), string snapshotIdentifier = default(string));

        /// <summary>
        /// Takes the same parameters in the same order as GetStaffs, but returns the
        /// List&lt;Staff&gt; inside ApiResponse for callers who need more than the body. When
        /// either signature changes, change the other to match.
        /// </summary>
        DormeRel.Sdk.Client.ApiResponse<List<DormeRel.Sdk.v3.Models.Enrollments.Staff>> GetStaffsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), string fields = default(string), string q = default(string), string snapshotIdentifier = default(string));
        /// <summary>
        /// In this single-record lookup, the required id comes first. Unlike the list calls, it has
        /// no offset, limit or q, it adds ifNoneMatch, and it returns one Staff instead of a list.
        /// </summary>
        DormeRel.Sdk.v3.Models.Enrollments.Staff GetStaffsById(string id, string ifNoneMatch = default(string), string fields = default(string), string snapshotIdentifier = default(string));

        DormeRel.Sdk.Client.ApiResponse<DormeRel.Sdk.v3.Models.Enrollments.Staff> GetStaffsByIdWithHttpInfo(string id, string ifNoneMatch = default(string), string fields = default(string), string snapshotIdentifier = default(string));
        /// <summary>
        /// Each scoped list call puts its required parent identifier first, then the same five
        /// optional arguments as GetStaffs. For example, GetStaffsByLocalEducationAgency("x", 0,
        /// 25) binds 0 to offset and 25 to limit.
        /// </summary>
        List<DormeRel.Sdk.v3.Models.Enrollments.Staff> GetStaffsByLocalEducationAgency(string localEducationAgencyId, int? offset = default(int?), int? limit = default(int?), string fields = default(string), string q = default(string), string snapshotIdentifier = default(string));

        DormeRel.Sdk.Client.ApiResponse<List<DormeRel.Sdk.v3.Models.Enrollments.Staff>> GetStaffsByLocalEducationAgencyWithHttpInfo(string localEducationAgencyId, int? offset = default(int?), int? limit = default(int?), string fields = default(string), string q = default(string), string snapshotIdentifier = default(string));
        /// <summary>
        /// This has the same shape as the agency variant, with schoolId as the leading string.
        /// Adding a parameter before snapshotIdentifier would shift the arguments of every caller
        /// that passes them by position.
        /// </summary>
        List<DormeRel.Sdk.v3.Models.Enrollments.Staff> GetStaffsBySchool(string schoolId, int? offset = default(int?), int? limit = default(int?), string fields = default(string), string q = default(string), string snapshotIdentifier = default(string));

        DormeRel.Sdk.Client.ApiResponse<List<DormeRel.Sdk.v3.Models.Enrollments.Staff>> GetStaffsBySchoolWithHttpInfo(string schoolId, int? offset = default(int?), int? limit = default(int?), string fields = default(string), string q = default(string), string snapshotIdentifier = default(string));
        List<DormeRel.Sdk.v3.Models.Enrollments.Staff> GetStaffsBySection(string sectionId, int? offset = default(int?), int? limit = default(int?), string fields = default(string), string q = default(string), string snapshotIdentifier = default(string));

        DormeRel.Sdk.Client.ApiResponse<List<DormeRel.Sdk.v3.Models.Enrollments.Staff>> GetStaffsBySectionWithHttpInfo(string sectionId, int? offset = default(int?), int? limit = default(int?), string fields = default(string), string q = default(string), string snapshotIdentifier = default(string));
        /// <summary>
        /// This is the mirror of IStudentsApi.GetStudentsByStaff. This method takes a studentId and
        /// returns Staff, and that one takes a staffId and returns Student.
        /// </summary>
        List<DormeRel.Sdk.v3.Models.Enrollments.Staff> GetStaffsByStudent(string studentId, int? offset = default(int?), int? limit = default(int?), string fields = default(string), string q = default(string), string snapshotIdentifier = default(string));

        DormeRel.Sdk.Client.ApiResponse<List<DormeRel.Sdk.v3.Models.Enrollments.Staff>> GetStaffsByStudentWithHttpInfo(string studentId, int? offset = default(int?), int? limit = default(int?), string fields = default(string), string q = default(string), string snapshotIdentifier = default(string));

        /// <summary>
        /// The asynchronous half repeats each synchronous signature, defaults included, and returns
        /// a Task of the same result. Any parameter change on a synchronous member needs the same
        /// change on its Async counterpart.
        /// </summary>
        System.Threading.Tasks.Task<List<DormeRel.Sdk.v3.Models.Enrollments.Staff>> GetStaffsAsync(int? offset = default(int?), int? limit = default(int?), string fields = default(string), string q = default(string), string snapshotIdentifier = default(string));

        /// <summary>
        /// In the name, Async comes before WithHttpInfo. Awaiting the Task gives the same
        /// ApiResponse&lt;List&lt;Staff&gt;&gt; that GetStaffsWithHttpInfo returns.
        /// </summary>
        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<List<DormeRel.Sdk.v3.Models.Enrollments.Staff>>> GetStaffsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), string fields = default(string), string q = default(string), string snapshotIdentifier = default(string));

        /// <summary>
        /// Awaiting this gives one Staff, and the parameters are identical to GetStaffsById,
        /// including the optional ifNoneMatch.
        /// </summary>
        System.Threading.Tasks.Task<DormeRel.Sdk.v3.Models.Enrollments.Staff> GetStaffsByIdAsync(string id, string ifNoneMatch = default(string), string fields = default(string), string snapshotIdentifier = default(string));

        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<DormeRel.Sdk.v3.Models.Enrollments.Staff>> GetStaffsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = default(string), string fields = default(string), string snapshotIdentifier = default(string));

        System.Threading.Tasks.Task<List<DormeRel.Sdk.v3.Models.Enrollments.Staff>> GetStaffsByLocalEducationAgencyAsync(string localEducationAgencyId, int? offset = default(int?), int? limit = default(int?), string fields = default(string), string q = default(string), string snapshotIdentifier = default(string));

        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<List<DormeRel.Sdk.v3.Models.Enrollments.Staff>>> GetStaffsByLocalEducationAgencyAsyncWithHttpInfo(string localEducationAgencyId, int? offset = default(int?), int? limit = default(int?), string fields = default(string), string q = default(string), string snapshotIdentifier = default(string));

        System.Threading.Tasks.Task<List<DormeRel.Sdk.v3.Models.Enrollments.Staff>> GetStaffsBySchoolAsync(string schoolId, int? offset = default(int?), int? limit = default(int?), string fields = default(string), string q = default(string), string snapshotIdentifier = default(string));

        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<List<DormeRel.Sdk.v3.Models.Enrollments.Staff>>> GetStaffsBySchoolAsyncWithHttpInfo(string schoolId, int? offset = default(int?), int? limit = default(int?), string fields = default(string), string q = default(string), string snapshotIdentifier = default(string));

        System.Threading.Tasks.Task<List<DormeRel.Sdk.v3.Models.Enrollments.Staff>> GetStaffsBySectionAsync(string sectionId, int? offset = default(int?), int? limit = default(int?), string fields = default(string), string q = default(string), string snapshotIdentifier = default(string));

        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<List<DormeRel.Sdk.v3.Models.Enrollments.Staff>>> GetStaffsBySectionAsyncWithHttpInfo(string sectionId, int? offset = default(int?), int? limit = default(int?), string fields = default(string), string q = default(string), string snapshotIdentifier = default(string));

        System.Threading.Tasks.Task<List<DormeRel.Sdk.v3.Models.Enrollments.Staff>> GetStaffsByStudentAsync(string studentId, int? offset = default(int?), int? limit = default(int?), string fields = default(string), string q = default(string), string snapshotIdentifier = default(string));

        /// <summary>
        /// This is the last of twenty-four members: six lookups, each in synchronous and
        /// asynchronous form, each either plain or WithHttpInfo.
        /// </summary>
        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<List<DormeRel.Sdk.v3.Models.Enrollments.Staff>>> GetStaffsByStudentAsyncWithHttpInfo(string studentId, int? offset = default(int?), int? limit = default(int?), string fields = default(string), string q = default(string), string snapshotIdentifier = default(string));
    }
}
