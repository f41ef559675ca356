/*
 * Declares the members an accessor for RalvoBexStudentProgramAssociation records must offer,
 * beyond those of IApiAccessor. It covers delete by id, a Deletes listing, a filtered Get listing,
 * get by id, Post and Put. Each is offered as plain, WithHttpInfo, Async and AsyncWithHttpInfo
 * members with identical parameters. The WithHttpInfo members return ApiResponse around the plain
 * member's type, using object where the plain member is void.
 */
namespace MelbeLix.Sdk.v3.Api.Resources
{
    public interface IStudentProgramAssociationsApi : MelbeLix.Sdk.Client.IApiAccessor
    {
        /// <summary>
        /// id is required, while ifMatch is optional with a null default. The void return leaves
        /// the caller nothing to inspect.
        /// </summary>
        void DeleteStudentProgramAssociationById(string id, string ifMatch = null);

        MelbeLix.Sdk.Client.ApiResponse<object> DeleteStudentProgramAssociationByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// The four arguments match the first four of GetStudentProgramAssociations in name and
        /// order, so both listings can be driven with the same paging and change-version values.
        /// </summary>
        System.Collections.Generic.List<MelbeLix.Sdk.v3.Models.Resources.RalvoBexStudentProgramAssociation> DeletesStudentProgramAssociations(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.v3.Models.Resources.RalvoBexStudentProgramAssociation>> DeletesStudentProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// beginDate is a nullable DateTime, so the null default stays distinct from
        /// DateTime.MinValue. educationOrganizationId and programEducationOrganizationId are
        /// adjacent nullable ints, so a positional call that swaps them still compiles. Named
        /// arguments avoid that mistake.
        /// </summary>
        System.Collections.Generic.List<MelbeLix.Sdk.v3.Models.Resources.RalvoBexStudentProgramAssociation> GetStudentProgramAssociations(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, System.DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null);

        MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.v3.Models.Resources.RalvoBexStudentProgramAssociation>> GetStudentProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, System.DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null);
        /// <summary>
        /// Returns one record, and ifNoneMatch is its only optional argument.
        /// </summary>
        MelbeLix.Sdk.v3.Models.Resources.RalvoBexStudentProgramAssociation GetStudentProgramAssociationsById(string id, string ifNoneMatch = null);

        MelbeLix.Sdk.Client.ApiResponse<MelbeLix.Sdk.v3.Models.Resources.RalvoBexStudentProgramAssociation> GetStudentProgramAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null);
        /// <summary>
        /// Only the record is passed; unlike Put, there is no id argument.
        /// </summary>
        void PostStudentProgramAssociation(MelbeLix.Sdk.v3.Models.Resources.RalvoBexStudentProgramAssociation studentProgramAssociation);

        MelbeLix.Sdk.Client.ApiResponse<object> PostStudentProgramAssociationWithHttpInfo(MelbeLix.Sdk.v3.Models.Resources.RalvoBexStudentProgramAssociation studentProgramAssociation);
        /// <summary>
        /// ifMatch follows the record, so it is the only argument a caller may drop.
        /// </summary>
        void PutStudentProgramAssociation(string id, MelbeLix.Sdk.v3.Models.Resources.RalvoBexStudentProgramAssociation studentProgramAssociation, string ifMatch = null);

        MelbeLix.Sdk.Client.ApiResponse<object> PutStudentProgramAssociationWithHttpInfo(string id, MelbeLix.Sdk.v3.Models.Resources.RalvoBexStudentProgramAssociation studentProgramAssociation, string ifMatch = null);
        /// <summary>
        /// Every Async member repeats its synchronous counterpart's parameters, so the two sets
        /// must change together to stay matched.
        /// </summary>
        System.Threading.Tasks.Task DeleteStudentProgramAssociationByIdAsync(string id, string ifMatch = null);

        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<object>> DeleteStudentProgramAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<MelbeLix.Sdk.v3.Models.Resources.RalvoBexStudentProgramAssociation>> DeletesStudentProgramAssociationsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.v3.Models.Resources.RalvoBexStudentProgramAssociation>>> DeletesStudentProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Takes eleven arguments, all defaulting to null. Calls that use named arguments are
        /// unaffected if positions ever change, while positional calls are not.
        /// </summary>
        System.Threading.Tasks.Task<System.Collections.Generic.List<MelbeLix.Sdk.v3.Models.Resources.RalvoBexStudentProgramAssociation>> GetStudentProgramAssociationsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, System.DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null);

        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.v3.Models.Resources.RalvoBexStudentProgramAssociation>>> GetStudentProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, System.DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.v3.Models.Resources.RalvoBexStudentProgramAssociation> GetStudentProgramAssociationsByIdAsync(string id, string ifNoneMatch = null);

        /// <summary>
        /// Async form of the single-record read; the Task completes with the ApiResponse wrapper
        /// rather than the bare model.
        /// </summary>
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<MelbeLix.Sdk.v3.Models.Resources.RalvoBexStudentProgramAssociation>> GetStudentProgramAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task PostStudentProgramAssociationAsync(MelbeLix.Sdk.v3.Models.Resources.RalvoBexStudentProgramAssociation studentProgramAssociation);

        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<object>> PostStudentProgramAssociationAsyncWithHttpInfo(MelbeLix.Sdk.v3.Models.Resources.RalvoBexStudentProgramAssociation studentProgramAssociation);
        System.Threading.Tasks.Task PutStudentProgramAssociationAsync(string id, MelbeLix.Sdk.v3.Models.Resources.RalvoBexStudentProgramAssociation studentProgramAssociation, string ifMatch = null);

        /// <summary>
        /// Async counterpart of PutStudentProgramAssociationWithHttpInfo, taking the same three
        /// arguments.
        /// </summary>
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<object>> PutStudentProgramAssociationAsyncWithHttpInfo(string id, MelbeLix.Sdk.v3.Models.Resources.RalvoBexStudentProgramAssociation studentProgramAssociation, string ifMatch = null);
    }
}
