/*
 * Declares the client contract for reading student records. It offers one unscoped listing, a
 * lookup by id, and four listings scoped by a parent id: localEducationAgencyId, schoolId,
 * sectionId or staffId. Each operation comes in four forms: a blocking call returning the
 * deserialized model, a blocking call returning it wrapped in ApiResponse, and Task-returning
 * counterparts of both. The list operations share the same trailing optional parameters offset,
 * limit, fields, q and useSnapshot. All of these default to null, so callers name only the ones
 * they need.
 */
using System.Collections.Generic;
using System.Dynamic;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
using RestSharp;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.Models;
using DormeRel.Sdk.Models.Enrollments;

namespace DormeRel.Sdk.Api.Enrollments
{
    /// <summary>
    /// Extends IApiAccessor, so any implementation must also satisfy that interface. The members
    /// declared here are read operations only; none of them creates, changes or deletes a student.
    /// </summary>
    public interface IStudentsApi : IApiAccessor
    {
        /// <summary>
        /// Unscoped listing in which every argument is optional, so GetStudents() with no arguments
        /// is a valid call. Nullable int and bool let an omitted value (null) be told apart from 0
        /// or false.
        /// </summary>
        List<Student> GetStudents (int? offset = null, int? limit = null, string fields = null, string q = null, bool? useSnapshot = null);

        /// <summary>
        /// Takes the same inputs as GetStudents but returns ApiResponse&lt;List&lt;Student&gt;&gt;,
        /// wrapping the list for callers who need more than the models.
        /// </summary>
        ApiResponse<List<Student>> GetStudentsWithHttpInfo (int? offset = null, int? limit = null, string fields = null, string q = null, bool? useSnapshot = null);

        /// <summary>
        /// The id is the only required argument. Unlike the list calls, this lookup has no offset,
        /// limit or q, and among the student members ifNoneMatch appears only on it and its
        /// variants.
        /// </summary>
        Student GetStudentsById (string id, string ifNoneMatch = null, string fields = null, bool? useSnapshot = null);

        ApiResponse<Student> GetStudentsByIdWithHttpInfo (string id, string ifNoneMatch = null, string fields = null, bool? useSnapshot = null);

        /// <summary>
        /// The four scoped listings follow one pattern: a required string id of the parent comes
        /// first, then the same optional paging and filter parameters as GetStudents.
        /// </summary>
        List<Student> GetStudentsByLocalEducationAgency (string localEducationAgencyId, int? offset = null, int? limit = null, string fields = null, string q = null, bool? useSnapshot = null);

        ApiResponse<List<Student>> GetStudentsByLocalEducationAgencyWithHttpInfo (string localEducationAgencyId, int? offset = null, int? limit = null, string fields = null, string q = null, bool? useSnapshot = null);

        List<Student> GetStudentsBySchool (string schoolId, int? offset = null, int? limit = null, string fields = null, string q = null, bool? useSnapshot = null);

        ApiResponse<List<Student>> GetStudentsBySchoolWithHttpInfo (string schoolId, int? offset = null, int? limit = null, string fields = null, string q = null, bool? useSnapshot = null);

        List<Student> GetStudentsBySection (string sectionId, int? offset = null, int? limit = null, string fields = null, string q = null, bool? useSnapshot = null);

        ApiResponse<List<Student>> GetStudentsBySectionWithHttpInfo (string sectionId, int? offset = null, int? limit = null, string fields = null, string q = null, bool? useSnapshot = null);

        List<Student> GetStudentsByStaff (string staffId, int? offset = null, int? limit = null, string fields = null, string q = null, bool? useSnapshot = null);

        ApiResponse<List<Student>> GetStudentsByStaffWithHttpInfo (string staffId, int? offset = null, int? limit = null, string fields = null, string q = null, bool? useSnapshot = null);

        /// <summary>
        /// The Task-returning counterparts start here and mirror the blocking members one for one,
        /// with identical parameter lists and defaults. The wrapped variants put Async before the
        /// WithHttpInfo suffix.
        /// </summary>
        System.Threading.Tasks.Task<List<Student>> GetStudentsAsync (int? offset = null, int? limit = null, string fields = null, string q = null, bool? useSnapshot = null);

        System.Threading.Tasks.Task<ApiResponse<List<Student>>> GetStudentsAsyncWithHttpInfo (int? offset = null, int? limit = null, string fields = null, string q = null, bool? useSnapshot = null);

        System.Threading.Tasks.Task<Student> GetStudentsByIdAsync (string id, string ifNoneMatch = null, string fields = null, bool? useSnapshot = null);

        System.Threading.Tasks.Task<ApiResponse<Student>> GetStudentsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string fields = null, bool? useSnapshot = null);

        System.Threading.Tasks.Task<List<Student>> GetStudentsByLocalEducationAgencyAsync (string localEducationAgencyId, int? offset = null, int? limit = null, string fields = null, string q = null, bool? useSnapshot = null);

        System.Threading.Tasks.Task<ApiResponse<List<Student>>> GetStudentsByLocalEducationAgencyAsyncWithHttpInfo (string localEducationAgencyId, int? offset = null, int? limit = null, string fields = null, string q = null, bool? useSnapshot = null);

        System.Threading.Tasks.Task<List<Student>> GetStudentsBySchoolAsync (string schoolId, int? offset = null, int? limit = null, string fields = null, string q = null, bool? useSnapshot = null);

        System.Threading.Tasks.Task<ApiResponse<List<Student>>> GetStudentsBySchoolAsyncWithHttpInfo (string schoolId, int? offset = null, int? limit = null, string fields = null, string q = null, bool? useSnapshot = null);

        System.Threading.Tasks.Task<List<Student>> GetStudentsBySectionAsync (string sectionId, int? offset = null, int? limit = null, string fields = null, string q = null, bool? useSnapshot = null);

        System.Threading.Tasks.Task<ApiResponse<List<Student>>> GetStudentsBySectionAsyncWithHttpInfo (string sectionId, int? offset = null, int? limit = null, string fields = null, string q = null, bool? useSnapshot = null);

        System.Threading.Tasks.Task<List<Student>> GetStudentsByStaffAsync (string staffId, int? offset = null, int? limit = null, string fields = null, string q = null, bool? useSnapshot = null);

        System.Threading.Tasks.Task<ApiResponse<List<Student>>> GetStudentsByStaffAsyncWithHttpInfo (string staffId, int? offset = null, int? limit = null, string fields = null, string q = null, bool? useSnapshot = null);
    }
}
