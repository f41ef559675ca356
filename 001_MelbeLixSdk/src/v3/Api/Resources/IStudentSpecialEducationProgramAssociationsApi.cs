/*
 * Declares the contract for a client that deletes, lists, fetches, creates and replaces
 * RalvoBexStudentSpecialEducationProgramAssociation records, plus a
 * DeletesStudentSpecialEducationProgramAssociations call returning a list of that type. Each
 * operation appears as a payload-only call, a WithHttpInfo call returning ApiResponse, and async
 * counterparts of both. The listing call carries the longest filter set in this group, twenty-one
 * optional parameters, mixing identifiers, dates, flags and hour counts. Nothing here holds state
 * or fixes an order of calls.
 */
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Resources;

namespace MelbeLix.Sdk.v3.Api.Resources
{
    /// <summary>
    /// Extends IApiAccessor, so an implementation satisfies both contracts. Null defaults declared
    /// here apply to every call made through this interface type.
    /// </summary>
    public interface IStudentSpecialEducationProgramAssociationsApi : IApiAccessor
    {
        /// <summary>
        /// Deletes by id, with an optional ifMatch. Its WithHttpInfo partner returns
        /// ApiResponse&lt;object&gt;.
        /// </summary>
        void DeleteStudentSpecialEducationProgramAssociationById(string id, string ifMatch = null);
        ApiResponse<object> DeleteStudentSpecialEducationProgramAssociationByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Only offset, limit and the minimum and maximum change version are accepted; none of the
        /// listing's filter fields apply here.
        /// </summary>
        System.Collections.Generic.List<RalvoBexStudentSpecialEducationProgramAssociation> DeletesStudentSpecialEducationProgramAssociations(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        ApiResponse<System.Collections.Generic.List<RalvoBexStudentSpecialEducationProgramAssociation>> DeletesStudentSpecialEducationProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// The first five parameters (offset, limit, minChangeVersion, maxChangeVersion,
        /// totalCount) match the other listings. After them come identifier filters, then typed
        /// ones: four dates (iepBeginDate, iepEndDate, iepReviewDate, lastEvaluationDate) besides
        /// beginDate, three bool? flags, and two double? hour counts. A positional call like
        /// GetStudentSpecialEducationProgramAssociations(0, 25) sets only offset and limit.
        /// Reaching schoolHoursPerWeek positionally would need all twenty earlier arguments, so
        /// named arguments are the practical form.
        /// </summary>
        System.Collections.Generic.List<RalvoBexStudentSpecialEducationProgramAssociation> GetStudentSpecialEducationProgramAssociations(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, System.DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string specialEducationSettingDescriptor = null, bool? ideaEligibility = null, System.DateTime? iepBeginDate = null, System.DateTime? iepEndDate = null, System.DateTime? iepReviewDate = null, System.DateTime? lastEvaluationDate = null, bool? medicallyFragile = null, bool? multiplyDisabled = null, double? schoolHoursPerWeek = null, double? specialEducationHoursPerWeek = null);
        ApiResponse<System.Collections.Generic.List<RalvoBexStudentSpecialEducationProgramAssociation>> GetStudentSpecialEducationProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, System.DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string specialEducationSettingDescriptor = null, bool? ideaEligibility = null, System.DateTime? iepBeginDate = null, System.DateTime? iepEndDate = null, System.DateTime? iepReviewDate = null, System.DateTime? lastEvaluationDate = null, bool? medicallyFragile = null, bool? multiplyDisabled = null, double? schoolHoursPerWeek = null, double? specialEducationHoursPerWeek = null);
        /// <summary>
        /// Returns one record for the given id; ifNoneMatch is optional and defaults to null.
        /// </summary>
        RalvoBexStudentSpecialEducationProgramAssociation GetStudentSpecialEducationProgramAssociationsById(string id, string ifNoneMatch = null);
        ApiResponse<RalvoBexStudentSpecialEducationProgramAssociation> GetStudentSpecialEducationProgramAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null);
        /// <summary>
        /// Creating a record passes just the body; there is no id parameter.
        /// </summary>
        void PostStudentSpecialEducationProgramAssociation(RalvoBexStudentSpecialEducationProgramAssociation studentSpecialEducationProgramAssociation);
        ApiResponse<object> PostStudentSpecialEducationProgramAssociationWithHttpInfo(RalvoBexStudentSpecialEducationProgramAssociation studentSpecialEducationProgramAssociation);
        /// <summary>
        /// Replacing a record takes the id separately from the body, with ifMatch as an optional
        /// third argument.
        /// </summary>
        void PutStudentSpecialEducationProgramAssociation(string id, RalvoBexStudentSpecialEducationProgramAssociation studentSpecialEducationProgramAssociation, string ifMatch = null);
        ApiResponse<object> PutStudentSpecialEducationProgramAssociationWithHttpInfo(string id, RalvoBexStudentSpecialEducationProgramAssociation studentSpecialEducationProgramAssociation, string ifMatch = null);
        /// <summary>
        /// The asynchronous members follow, one for each synchronous member, with identical
        /// parameters.
        /// </summary>
        System.Threading.Tasks.Task DeleteStudentSpecialEducationProgramAssociationByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteStudentSpecialEducationProgramAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBexStudentSpecialEducationProgramAssociation>> DeletesStudentSpecialEducationProgramAssociationsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<RalvoBexStudentSpecialEducationProgramAssociation>>> DeletesStudentSpecialEducationProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// The same twenty-one optional parameters in the same order as the synchronous listing,
        /// returning a Task of the list.
        /// </summary>
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBexStudentSpecialEducationProgramAssociation>> GetStudentSpecialEducationProgramAssociationsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, System.DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string specialEducationSettingDescriptor = null, bool? ideaEligibility = null, System.DateTime? iepBeginDate = null, System.DateTime? iepEndDate = null, System.DateTime? iepReviewDate = null, System.DateTime? lastEvaluationDate = null, bool? medicallyFragile = null, bool? multiplyDisabled = null, double? schoolHoursPerWeek = null, double? specialEducationHoursPerWeek = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<RalvoBexStudentSpecialEducationProgramAssociation>>> GetStudentSpecialEducationProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, System.DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string specialEducationSettingDescriptor = null, bool? ideaEligibility = null, System.DateTime? iepBeginDate = null, System.DateTime? iepEndDate = null, System.DateTime? iepReviewDate = null, System.DateTime? lastEvaluationDate = null, bool? medicallyFragile = null, bool? multiplyDisabled = null, double? schoolHoursPerWeek = null, double? specialEducationHoursPerWeek = null);
        System.Threading.Tasks.Task<RalvoBexStudentSpecialEducationProgramAssociation> GetStudentSpecialEducationProgramAssociationsByIdAsync(string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexStudentSpecialEducationProgramAssociation>> GetStudentSpecialEducationProgramAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task PostStudentSpecialEducationProgramAssociationAsync(RalvoBexStudentSpecialEducationProgramAssociation studentSpecialEducationProgramAssociation);
        System.Threading.Tasks.Task<ApiResponse<object>> PostStudentSpecialEducationProgramAssociationAsyncWithHttpInfo(RalvoBexStudentSpecialEducationProgramAssociation studentSpecialEducationProgramAssociation);
        System.Threading.Tasks.Task PutStudentSpecialEducationProgramAssociationAsync(string id, RalvoBexStudentSpecialEducationProgramAssociation studentSpecialEducationProgramAssociation, string ifMatch = null);
        /// <summary>
        /// The last member: the async Put with HTTP info, resolving to ApiResponse&lt;object&gt;.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<object>> PutStudentSpecialEducationProgramAssociationAsyncWithHttpInfo(string id, RalvoBexStudentSpecialEducationProgramAssociation studentSpecialEducationProgramAssociation, string ifMatch = null);
    }
}
