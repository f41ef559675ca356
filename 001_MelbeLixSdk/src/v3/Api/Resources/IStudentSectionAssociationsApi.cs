/*
 * Declares the contract for a client that deletes, lists, fetches, creates and replaces
 * RalvoBexStudentSectionAssociation records, plus a DeletesStudentSectionAssociations call that
 * returns a list of the same type. Every operation comes in four shapes: a synchronous call that
 * returns only the payload, a synchronous WithHttpInfo call that returns an ApiResponse wrapper,
 * and Task-based twins of both. The interface holds no state and requires no order of calls.
 * Because it extends IApiAccessor, any implementer must also meet that contract.
 */
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Resources;

namespace MelbeLix.Sdk.v3.Api.Resources
{
    /// <summary>
    /// Optional parameters here all default to null. C# takes default values from the static type
    /// at the call site, so a call made through this interface gets these nulls even if an
    /// implementing class declares other defaults.
    /// </summary>
    public interface IStudentSectionAssociationsApi : IApiAccessor
    {
        /// <summary>
        /// The payload-only delete returns void. The paired WithHttpInfo form returns
        /// ApiResponse&lt;object&gt;, because void cannot be a generic type argument. ifMatch is
        /// optional and defaults to null.
        /// </summary>
        void DeleteStudentSectionAssociationById(string id, string ifMatch = null);
        ApiResponse<object> DeleteStudentSectionAssociationByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Takes only paging and change-version bounds, with none of the filter fields the Get
        /// listing accepts. A positional call such as DeletesStudentSectionAssociations(0, 25)
        /// binds offset to 0 and limit to 25, and leaves both version bounds null.
        /// </summary>
        System.Collections.Generic.List<RalvoBexStudentSectionAssociation> DeletesStudentSectionAssociations(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        ApiResponse<System.Collections.Generic.List<RalvoBexStudentSectionAssociation>> DeletesStudentSectionAssociationsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Every filter is nullable and optional, so callers can name just the fields they need,
        /// such as GetStudentSectionAssociations(limit: 25, schoolYear: 2022). Positional calls
        /// bind in the declared order, so reordering these parameters would silently change the
        /// meaning of existing positional calls without a compile error.
        /// </summary>
        System.Collections.Generic.List<RalvoBexStudentSectionAssociation> GetStudentSectionAssociations(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, System.DateTime? beginDate = null, string localCourseCode = null, int? schoolId = null, int? schoolYear = null, string sectionIdentifier = null, string sessionName = null, string studentUniqueId = null, string attemptStatusDescriptor = null, string repeatIdentifierDescriptor = null, System.DateTime? endDate = null, bool? homeroomIndicator = null, string id = null, bool? teacherStudentDataLinkExclusion = null);
        ApiResponse<System.Collections.Generic.List<RalvoBexStudentSectionAssociation>> GetStudentSectionAssociationsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, System.DateTime? beginDate = null, string localCourseCode = null, int? schoolId = null, int? schoolYear = null, string sectionIdentifier = null, string sessionName = null, string studentUniqueId = null, string attemptStatusDescriptor = null, string repeatIdentifierDescriptor = null, System.DateTime? endDate = null, bool? homeroomIndicator = null, string id = null, bool? teacherStudentDataLinkExclusion = null);
        /// <summary>
        /// Returns a single record rather than a list. Only id is required; ifNoneMatch defaults to
        /// null.
        /// </summary>
        RalvoBexStudentSectionAssociation GetStudentSectionAssociationsById(string id, string ifNoneMatch = null);
        ApiResponse<RalvoBexStudentSectionAssociation> GetStudentSectionAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null);
        /// <summary>
        /// Takes only the body and no id, unlike the Put call below.
        /// </summary>
        void PostStudentSectionAssociation(RalvoBexStudentSectionAssociation studentSectionAssociation);
        ApiResponse<object> PostStudentSectionAssociationWithHttpInfo(RalvoBexStudentSectionAssociation studentSectionAssociation);
        /// <summary>
        /// Needs both an id and the full body; ifMatch is the only optional argument.
        /// </summary>
        void PutStudentSectionAssociation(string id, RalvoBexStudentSectionAssociation studentSectionAssociation, string ifMatch = null);
        ApiResponse<object> PutStudentSectionAssociationWithHttpInfo(string id, RalvoBexStudentSectionAssociation studentSectionAssociation, string ifMatch = null);
        /// <summary>
        /// The async members mirror the synchronous ones one-to-one, with the same parameters and
        /// defaults. Calls that return nothing use the non-generic Task.
        /// </summary>
        System.Threading.Tasks.Task DeleteStudentSectionAssociationByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteStudentSectionAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBexStudentSectionAssociation>> DeletesStudentSectionAssociationsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<RalvoBexStudentSectionAssociation>>> DeletesStudentSectionAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBexStudentSectionAssociation>> GetStudentSectionAssociationsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, System.DateTime? beginDate = null, string localCourseCode = null, int? schoolId = null, int? schoolYear = null, string sectionIdentifier = null, string sessionName = null, string studentUniqueId = null, string attemptStatusDescriptor = null, string repeatIdentifierDescriptor = null, System.DateTime? endDate = null, bool? homeroomIndicator = null, string id = null, bool? teacherStudentDataLinkExclusion = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<RalvoBexStudentSectionAssociation>>> GetStudentSectionAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, System.DateTime? beginDate = null, string localCourseCode = null, int? schoolId = null, int? schoolYear = null, string sectionIdentifier = null, string sessionName = null, string studentUniqueId = null, string attemptStatusDescriptor = null, string repeatIdentifierDescriptor = null, System.DateTime? endDate = null, bool? homeroomIndicator = null, string id = null, bool? teacherStudentDataLinkExclusion = null);
        System.Threading.Tasks.Task<RalvoBexStudentSectionAssociation> GetStudentSectionAssociationsByIdAsync(string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexStudentSectionAssociation>> GetStudentSectionAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task PostStudentSectionAssociationAsync(RalvoBexStudentSectionAssociation studentSectionAssociation);
        System.Threading.Tasks.Task<ApiResponse<object>> PostStudentSectionAssociationAsyncWithHttpInfo(RalvoBexStudentSectionAssociation studentSectionAssociation);
        System.Threading.Tasks.Task PutStudentSectionAssociationAsync(string id, RalvoBexStudentSectionAssociation studentSectionAssociation, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> PutStudentSectionAssociationAsyncWithHttpInfo(string id, RalvoBexStudentSectionAssociation studentSectionAssociation, string ifMatch = null);
    }
}
