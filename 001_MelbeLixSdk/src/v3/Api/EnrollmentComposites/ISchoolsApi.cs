/*
 * Declares the contract for reading School records from the enrollment composite models, as six
 * queries each offered in four forms: synchronous or Task-returning, and returning either the bare
 * model or an ApiResponse that wraps it. One query takes no parent id, one fetches a single School
 * by its string id, and four take the string id of a related local education agency, section,
 * staff member or student. Every filter is an optional parameter defaulting to null, so callers
 * pass only what they need. Implementers must also satisfy IApiAccessor.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.EnrollmentComposites;

namespace MelbeLix.Sdk.v3.Api.EnrollmentComposites
{

    /// <summary>
    /// Each query's four forms share one parameter list exactly, so changing one signature means
    /// changing its three siblings and every implementing class the same way.
    /// </summary>
    public interface ISchoolsApi : IApiAccessor
    {
		/// <summary>
		/// offset, limit and schoolId are int? rather than int, so the null default can stand for
		/// "not supplied", apart from an explicit 0. Callers who pass arguments by position depend
		/// on this order: GetSchools(0, 25) sets offset 0 and limit 25. New optional parameters
		/// therefore belong at the end.
		/// </summary>
		List<School> GetSchools(int? offset = null, int? limit = null, string fields = null, string q = null, int? schoolId = null);
		ApiResponse<List<School>> GetSchoolsWithHttpInfo(int? offset = null, int? limit = null, string fields = null, string q = null, int? schoolId = null);
		/// <summary>
		/// The single-record lookup takes only the id, an optional ifNoneMatch string and fields.
		/// It has none of the list filters and returns one School, not a List.
		/// </summary>
		School GetSchoolsById(string id, string ifNoneMatch = null, string fields = null);
		ApiResponse<School> GetSchoolsByIdWithHttpInfo(string id, string ifNoneMatch = null, string fields = null);
		/// <summary>
		/// The parent id is required and comes first, followed by the same optional filters as
		/// GetSchools, so schoolId can still be passed as an int? filter here.
		/// </summary>
		List<School> GetSchoolsByLocalEducationAgency(string localEducationAgencyId, int? offset = null, int? limit = null, string fields = null, string q = null, int? schoolId = null);
		ApiResponse<List<School>> GetSchoolsByLocalEducationAgencyWithHttpInfo(string localEducationAgencyId, int? offset = null, int? limit = null, string fields = null, string q = null, int? schoolId = null);
		List<School> GetSchoolsBySection(string sectionId, int? offset = null, int? limit = null, string fields = null, string q = null, int? schoolId = null);
		ApiResponse<List<School>> GetSchoolsBySectionWithHttpInfo(string sectionId, int? offset = null, int? limit = null, string fields = null, string q = null, int? schoolId = null);
		List<School> GetSchoolsByStaff(string staffId, int? offset = null, int? limit = null, string fields = null, string q = null, int? schoolId = null);
		ApiResponse<List<School>> GetSchoolsByStaffWithHttpInfo(string staffId, int? offset = null, int? limit = null, string fields = null, string q = null, int? schoolId = null);
		List<School> GetSchoolsByStudent(string studentId, int? offset = null, int? limit = null, string fields = null, string q = null, int? schoolId = null);
		ApiResponse<List<School>> GetSchoolsByStudentWithHttpInfo(string studentId, int? offset = null, int? limit = null, string fields = null, string q = null, int? schoolId = null);
		/// <summary>
		/// The Task-returning forms mirror the synchronous ones parameter for parameter. Async
		/// comes before WithHttpInfo in the name, so GetSchoolsAsyncWithHttpInfo is the
		/// asynchronous wrapped form.
		/// </summary>
		Task<List<School>> GetSchoolsAsync(int? offset = null, int? limit = null, string fields = null, string q = null, int? schoolId = null);
		Task<ApiResponse<List<School>>> GetSchoolsAsyncWithHttpInfo(int? offset = null, int? limit = null, string fields = null, string q = null, int? schoolId = null);
		Task<School> GetSchoolsByIdAsync(string id, string ifNoneMatch = null, string fields = null);
		Task<ApiResponse<School>> GetSchoolsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string fields = null);
		Task<List<School>> GetSchoolsByLocalEducationAgencyAsync(string localEducationAgencyId, int? offset = null, int? limit = null, string fields = null, string q = null, int? schoolId = null);
		Task<ApiResponse<List<School>>> GetSchoolsByLocalEducationAgencyAsyncWithHttpInfo(string localEducationAgencyId, int? offset = null, int? limit = null, string fields = null, string q = null, int? schoolId = null);
		Task<List<School>> GetSchoolsBySectionAsync(string sectionId, int? offset = null, int? limit = null, string fields = null, string q = null, int? schoolId = null);
		Task<ApiResponse<List<School>>> GetSchoolsBySectionAsyncWithHttpInfo(string sectionId, int? offset = null, int? limit = null, string fields = null, string q = null, int? schoolId = null);
		Task<List<School>> GetSchoolsByStaffAsync(string staffId, int? offset = null, int? limit = null, string fields = null, string q = null, int? schoolId = null);
		Task<ApiResponse<List<School>>> GetSchoolsByStaffAsyncWithHttpInfo(string staffId, int? offset = null, int? limit = null, string fields = null, string q = null, int? schoolId = null);
		Task<List<School>> GetSchoolsByStudentAsync(string studentId, int? offset = null, int? limit = null, string fields = null, string q = null, int? schoolId = null);
		Task<ApiResponse<List<School>>> GetSchoolsByStudentAsyncWithHttpInfo(string studentId, int? offset = null, int? limit = null, string fields = null, string q = null, int? schoolId = null);
    }
}
