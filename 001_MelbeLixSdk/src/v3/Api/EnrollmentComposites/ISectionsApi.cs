/*
 * Declares the contract for reading Section records, as six queries each in four forms:
 * synchronous or Task-returning, and returning either the bare model or an ApiResponse that wraps
 * it. The list queries share nine optional filters. Beyond the offset, limit, fields and q that
 * the School and Staff contracts also take, they add sectionIdentifier, localCourseCode, schoolId,
 * schoolYear and sessionName. One query fetches a single Section by its string id, one lists
 * without a parent id, and four take the string id of a related local education agency, school,
 * staff member or student. Implementers must also satisfy IApiAccessor.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.EnrollmentComposites;

namespace MelbeLix.Sdk.v3.Api.EnrollmentComposites
{

    /// <summary>
    /// All twenty-four members come in matched groups of four, so any change to one query's
    /// parameters has to be repeated in its other three forms and in the implementing class.
    /// </summary>
    public interface ISectionsApi : IApiAccessor
    {
		/// <summary>
		/// The nine optional parameters are positional in this order. GetSections(0, 25, null,
		/// null, "x") passes "x" as sectionIdentifier, so inserting a parameter in the middle
		/// silently shifts existing positional calls. schoolId and schoolYear are int?, where null
		/// is the default and differs from 0.
		/// </summary>
		List<Section> GetSections(int? offset = null, int? limit = null, string fields = null, string q = null, string sectionIdentifier = null, string localCourseCode = null, int? schoolId = null, int? schoolYear = null, string sessionName = null);
		/// <summary>
		/// Default values declared on an interface apply only to calls made through an ISectionsApi
		/// reference. A call through the concrete class uses that class's own defaults, so keeping
		/// both at null keeps the two paths alike.
		/// </summary>
		ApiResponse<List<Section>> GetSectionsWithHttpInfo(int? offset = null, int? limit = null, string fields = null, string q = null, string sectionIdentifier = null, string localCourseCode = null, int? schoolId = null, int? schoolYear = null, string sessionName = null);
		/// <summary>
		/// The single-record form has no paging or filter parameters, only the id, an optional
		/// ifNoneMatch string and fields, and it returns one Section.
		/// </summary>
		Section GetSectionsById(string id, string ifNoneMatch = null, string fields = null);
		ApiResponse<Section> GetSectionsByIdWithHttpInfo(string id, string ifNoneMatch = null, string fields = null);
		/// <summary>
		/// Same filters as GetSections, preceded by the required local education agency id string.
		/// </summary>
		List<Section> GetSectionsByLocalEducationAgency(string localEducationAgencyId, int? offset = null, int? limit = null, string fields = null, string q = null, string sectionIdentifier = null, string localCourseCode = null, int? schoolId = null, int? schoolYear = null, string sessionName = null);
		ApiResponse<List<Section>> GetSectionsByLocalEducationAgencyWithHttpInfo(string localEducationAgencyId, int? offset = null, int? limit = null, string fields = null, string q = null, string sectionIdentifier = null, string localCourseCode = null, int? schoolId = null, int? schoolYear = null, string sessionName = null);
		/// <summary>
		/// Two school parameters coexist here. schoolId2 is the required string id that selects the
		/// parent school, while schoolId is the optional int? filter shared with every list query.
		/// GetSectionsBySchool("abc", schoolId: 5) passes both, and because the types differ,
		/// passing a string in place of schoolId does not compile.
		/// </summary>
		List<Section> GetSectionsBySchool(string schoolId2, int? offset = null, int? limit = null, string fields = null, string q = null, string sectionIdentifier = null, string localCourseCode = null, int? schoolId = null, int? schoolYear = null, string sessionName = null);
		ApiResponse<List<Section>> GetSectionsBySchoolWithHttpInfo(string schoolId2, int? offset = null, int? limit = null, string fields = null, string q = null, string sectionIdentifier = null, string localCourseCode = null, int? schoolId = null, int? schoolYear = null, string sessionName = null);
		/// <summary>
		/// The staff and student variants differ from the other list forms only in the type of
		/// parent id they start with.
		/// </summary>
		List<Section> GetSectionsByStaff(string staffId, int? offset = null, int? limit = null, string fields = null, string q = null, string sectionIdentifier = null, string localCourseCode = null, int? schoolId = null, int? schoolYear = null, string sessionName = null);
		ApiResponse<List<Section>> GetSectionsByStaffWithHttpInfo(string staffId, int? offset = null, int? limit = null, string fields = null, string q = null, string sectionIdentifier = null, string localCourseCode = null, int? schoolId = null, int? schoolYear = null, string sessionName = null);
		List<Section> GetSectionsByStudent(string studentId, int? offset = null, int? limit = null, string fields = null, string q = null, string sectionIdentifier = null, string localCourseCode = null, int? schoolId = null, int? schoolYear = null, string sessionName = null);
		ApiResponse<List<Section>> GetSectionsByStudentWithHttpInfo(string studentId, int? offset = null, int? limit = null, string fields = null, string q = null, string sectionIdentifier = null, string localCourseCode = null, int? schoolId = null, int? schoolYear = null, string sessionName = null);
		/// <summary>
		/// The asynchronous forms return Task-wrapped versions of the same types with identical
		/// parameters. Async precedes WithHttpInfo in the wrapped variant's name.
		/// </summary>
		Task<List<Section>> GetSectionsAsync(int? offset = null, int? limit = null, string fields = null, string q = null, string sectionIdentifier = null, string localCourseCode = null, int? schoolId = null, int? schoolYear = null, string sessionName = null);
		Task<ApiResponse<List<Section>>> GetSectionsAsyncWithHttpInfo(int? offset = null, int? limit = null, string fields = null, string q = null, string sectionIdentifier = null, string localCourseCode = null, int? schoolId = null, int? schoolYear = null, string sessionName = null);
		Task<Section> GetSectionsByIdAsync(string id, string ifNoneMatch = null, string fields = null);
		Task<ApiResponse<Section>> GetSectionsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string fields = null);
		Task<List<Section>> GetSectionsByLocalEducationAgencyAsync(string localEducationAgencyId, int? offset = null, int? limit = null, string fields = null, string q = null, string sectionIdentifier = null, string localCourseCode = null, int? schoolId = null, int? schoolYear = null, string sessionName = null);
		Task<ApiResponse<List<Section>>> GetSectionsByLocalEducationAgencyAsyncWithHttpInfo(string localEducationAgencyId, int? offset = null, int? limit = null, string fields = null, string q = null, string sectionIdentifier = null, string localCourseCode = null, int? schoolId = null, int? schoolYear = null, string sessionName = null);
		/// <summary>
		/// The asynchronous school variant keeps the same split between the string schoolId2 and
		/// the int? schoolId filter.
		/// </summary>
		Task<List<Section>> GetSectionsBySchoolAsync(string schoolId2, int? offset = null, int? limit = null, string fields = null, string q = null, string sectionIdentifier = null, string localCourseCode = null, int? schoolId = null, int? schoolYear = null, string sessionName = null);
		Task<ApiResponse<List<Section>>> GetSectionsBySchoolAsyncWithHttpInfo(string schoolId2, int? offset = null, int? limit = null, string fields = null, string q = null, string sectionIdentifier = null, string localCourseCode = null, int? schoolId = null, int? schoolYear = null, string sessionName = null);
		Task<List<Section>> GetSectionsByStaffAsync(string staffId, int? offset = null, int? limit = null, string fields = null, string q = null, string sectionIdentifier = null, string localCourseCode = null, int? schoolId = null, int? schoolYear = null, string sessionName = null);
		Task<ApiResponse<List<Section>>> GetSectionsByStaffAsyncWithHttpInfo(string staffId, int? offset = null, int? limit = null, string fields = null, string q = null, string sectionIdentifier = null, string localCourseCode = null, int? schoolId = null, int? schoolYear = null, string sessionName = null);
		Task<List<Section>> GetSectionsByStudentAsync(string studentId, int? offset = null, int? limit = null, string fields = null, string q = null, string sectionIdentifier = null, string localCourseCode = null, int? schoolId = null, int? schoolYear = null, string sessionName = null);
		Task<ApiResponse<List<Section>>> GetSectionsByStudentAsyncWithHttpInfo(string studentId, int? offset = null, int? limit = null, string fields = null, string q = null, string sectionIdentifier = null, string localCourseCode = null, int? schoolId = null, int? schoolYear = null, string sessionName = null);
    }
}
