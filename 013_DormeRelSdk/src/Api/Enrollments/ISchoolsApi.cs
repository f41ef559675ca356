/*
 * Declares the contract an enrollment client must meet to fetch School records, either as one list
 * across all schools, as a list under a parent (local education agency, section, staff or
 * student), or as a single School by its string id. Each operation comes in four forms: a
 * synchronous call returning the payload, a WithHttpInfo call returning the same payload inside
 * ApiResponse, and Async versions of both that return a Task the caller must await. Every
 * parameter after the leading id is optional and defaults to null.
 */
using System.Threading.Tasks;
using RestSharp;
using DormeRel.Sdk.Client;
using System.Collections.Generic;
using DormeRel.Sdk.Models.Enrollments;

namespace DormeRel.Sdk.Api.Enrollments
{
    /// <summary>
    /// Extends IApiAccessor, so an implementation must also provide that interface's members
    /// besides the methods below.
    /// </summary>
    public interface ISchoolsApi : IApiAccessor
    {
        /// <summary>
        /// All six parameters are nullable and default to null, so GetSchools() with no arguments
        /// is legal; passing 0 for offset or limit is a real value and not the same as leaving it
        /// null.
        /// </summary>
        List<School> GetSchools(int? offset = default(int?), int? limit = default(int?), string fields = default(string), string q = default(string), long? schoolId = default(long?), bool? useSnapshot = default(bool?));
        /// <summary>
        /// Takes exactly the parameters of GetSchools but returns
        /// ApiResponse&lt;List&lt;School&gt;&gt;, which wraps the list; use it when the caller
        /// needs more than the list itself.
        /// </summary>
        ApiResponse<List<School>> GetSchoolsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), string fields = default(string), string q = default(string), long? schoolId = default(long?), bool? useSnapshot = default(bool?));
        /// <summary>
        /// The id is a required string and has no default; this form has no offset, limit or q
        /// because it yields one School rather than a list.
        /// </summary>
        School GetSchoolsById(string id, string ifNoneMatch = default(string), string fields = default(string), bool? useSnapshot = default(bool?));
        ApiResponse<School> GetSchoolsByIdWithHttpInfo(string id, string ifNoneMatch = default(string), string fields = default(string), bool? useSnapshot = default(bool?));
        /// <summary>
        /// The parent id comes first and is required; the optional filters that follow match
        /// GetSchools one for one, including the long? schoolId filter, which is a separate value
        /// from the string parent id.
        /// </summary>
        List<School> GetSchoolsByLocalEducationAgency(string localEducationAgencyId, int? offset = default(int?), int? limit = default(int?), string fields = default(string), string q = default(string), long? schoolId = default(long?), bool? useSnapshot = default(bool?));
        ApiResponse<List<School>> GetSchoolsByLocalEducationAgencyWithHttpInfo(string localEducationAgencyId, int? offset = default(int?), int? limit = default(int?), string fields = default(string), string q = default(string), long? schoolId = default(long?), bool? useSnapshot = default(bool?));
        /// <summary>
        /// Same shape as GetSchoolsByLocalEducationAgency, with a section id as the required
        /// parent.
        /// </summary>
        List<School> GetSchoolsBySection(string sectionId, int? offset = default(int?), int? limit = default(int?), string fields = default(string), string q = default(string), long? schoolId = default(long?), bool? useSnapshot = default(bool?));
        ApiResponse<List<School>> GetSchoolsBySectionWithHttpInfo(string sectionId, int? offset = default(int?), int? limit = default(int?), string fields = default(string), string q = default(string), long? schoolId = default(long?), bool? useSnapshot = default(bool?));
        List<School> GetSchoolsByStaff(string staffId, int? offset = default(int?), int? limit = default(int?), string fields = default(string), string q = default(string), long? schoolId = default(long?), bool? useSnapshot = default(bool?));
        ApiResponse<List<School>> GetSchoolsByStaffWithHttpInfo(string staffId, int? offset = default(int?), int? limit = default(int?), string fields = default(string), string q = default(string), long? schoolId = default(long?), bool? useSnapshot = default(bool?));
        /// <summary>
        /// Same shape again, keyed by a student id; the remaining optional filters are identical to
        /// GetSchools.
        /// </summary>
        List<School> GetSchoolsByStudent(string studentId, int? offset = default(int?), int? limit = default(int?), string fields = default(string), string q = default(string), long? schoolId = default(long?), bool? useSnapshot = default(bool?));
        ApiResponse<List<School>> GetSchoolsByStudentWithHttpInfo(string studentId, int? offset = default(int?), int? limit = default(int?), string fields = default(string), string q = default(string), long? schoolId = default(long?), bool? useSnapshot = default(bool?));
        /// <summary>
        /// The Async methods repeat the synchronous signatures one for one; only the return type
        /// changes to a Task. Defaults written here are the ones a caller gets when calling through
        /// ISchoolsApi, because C# takes default values from the declaration the call is compiled
        /// against, whatever an implementing class declares.
        /// </summary>
        Task<List<School>> GetSchoolsAsync(int? offset = default(int?), int? limit = default(int?), string fields = default(string), string q = default(string), long? schoolId = default(long?), bool? useSnapshot = default(bool?));
        Task<ApiResponse<List<School>>> GetSchoolsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), string fields = default(string), string q = default(string), long? schoolId = default(long?), bool? useSnapshot = default(bool?));
        /// <summary>
        /// Awaiting the Task yields the single School; the WithHttpInfo twin below yields it
        /// wrapped in ApiResponse.
        /// </summary>
        Task<School> GetSchoolsByIdAsync(string id, string ifNoneMatch = default(string), string fields = default(string), bool? useSnapshot = default(bool?));
        Task<ApiResponse<School>> GetSchoolsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = default(string), string fields = default(string), bool? useSnapshot = default(bool?));
        Task<List<School>> GetSchoolsByLocalEducationAgencyAsync(string localEducationAgencyId, int? offset = default(int?), int? limit = default(int?), string fields = default(string), string q = default(string), long? schoolId = default(long?), bool? useSnapshot = default(bool?));
        Task<ApiResponse<List<School>>> GetSchoolsByLocalEducationAgencyAsyncWithHttpInfo(string localEducationAgencyId, int? offset = default(int?), int? limit = default(int?), string fields = default(string), string q = default(string), long? schoolId = default(long?), bool? useSnapshot = default(bool?));
        Task<List<School>> GetSchoolsBySectionAsync(string sectionId, int? offset = default(int?), int? limit = default(int?), string fields = default(string), string q = default(string), long? schoolId = default(long?), bool? useSnapshot = default(bool?));
        Task<ApiResponse<List<School>>> GetSchoolsBySectionAsyncWithHttpInfo(string sectionId, int? offset = default(int?), int? limit = default(int?), string fields = default(string), string q = default(string), long? schoolId = default(long?), bool? useSnapshot = default(bool?));
        Task<List<School>> GetSchoolsByStaffAsync(string staffId, int? offset = default(int?), int? limit = default(int?), string fields = default(string), string q = default(string), long? schoolId = default(long?), bool? useSnapshot = default(bool?));
        Task<ApiResponse<List<School>>> GetSchoolsByStaffAsyncWithHttpInfo(string staffId, int? offset = default(int?), int? limit = default(int?), string fields = default(string), string q = default(string), long? schoolId = default(long?), bool? useSnapshot = default(bool?));
        Task<List<School>> GetSchoolsByStudentAsync(string studentId, int? offset = default(int?), int? limit = default(int?), string fields = default(string), string q = default(string), long? schoolId = default(long?), bool? useSnapshot = default(bool?));
        /// <summary>
        /// Last of the async pairs: student id first, then the same six optional filters as every
        /// list method above.
        /// </summary>
        Task<ApiResponse<List<School>>> GetSchoolsByStudentAsyncWithHttpInfo(string studentId, int? offset = default(int?), int? limit = default(int?), string fields = default(string), string q = default(string), long? schoolId = default(long?), bool? useSnapshot = default(bool?));
    }
}
