/*
 * Declares the client contract for associations between students and neglected-or-delinquent
 * programs, again as six operations: delete by id, list deletions, filtered query, fetch by id,
 * create, and replace. Each operation is offered as a blocking call, a blocking call returning
 * ApiResponse, a Task, and a Task returning ApiResponse, all sharing one parameter list. System is
 * imported only because the query takes a nullable DateTime beginDate.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Resources;

namespace MelbeLix.Sdk.v3.Api.Resources
{
    /// <summary>
    /// As an IApiAccessor, it carries that base contract in addition to its twenty-four operation
    /// members.
    /// </summary>
    public interface IStudentNeglectedOrDelinquentProgramAssociationsApi : IApiAccessor
    {
        /// <summary>
        /// id is required and ifMatch optional. The following WithHttpInfo method gives
        /// ApiResponse&lt;object&gt; to callers who need status details.
        /// </summary>
        void DeleteStudentNeglectedOrDelinquentProgramAssociationById(string id, string ifMatch = null);
        ApiResponse<object> DeleteStudentNeglectedOrDelinquentProgramAssociationByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Limited to paging and change-version arguments. None of the program filters used by the
        /// query apply here.
        /// </summary>
        List<RalvoBexStudentNeglectedOrDelinquentProgramAssociation> DeletesStudentNeglectedOrDelinquentProgramAssociations(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        ApiResponse<List<RalvoBexStudentNeglectedOrDelinquentProgramAssociation>> DeletesStudentNeglectedOrDelinquentProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Has fourteen optional, null-default arguments. The first eleven, from offset through
        /// studentUniqueId, match the migrant education query in name, type, and order. The last
        /// three are descriptor strings specific to this program. Because the two organization ids
        /// are both int?, named arguments keep them from being swapped.
        /// </summary>
        List<RalvoBexStudentNeglectedOrDelinquentProgramAssociation> GetStudentNeglectedOrDelinquentProgramAssociations(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string neglectedOrDelinquentProgramDescriptor = null, string elaProgressLevelDescriptor = null, string mathematicsProgressLevelDescriptor = null);
        /// <summary>
        /// Mirrors the parameter list of GetStudentNeglectedOrDelinquentProgramAssociations
        /// exactly, so a positional call binds the same way in both.
        /// </summary>
        ApiResponse<List<RalvoBexStudentNeglectedOrDelinquentProgramAssociation>> GetStudentNeglectedOrDelinquentProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string neglectedOrDelinquentProgramDescriptor = null, string elaProgressLevelDescriptor = null, string mathematicsProgressLevelDescriptor = null);
        /// <summary>
        /// Only id is required; ifNoneMatch may be null. A single association is returned.
        /// </summary>
        RalvoBexStudentNeglectedOrDelinquentProgramAssociation GetStudentNeglectedOrDelinquentProgramAssociationsById(string id, string ifNoneMatch = null);
        ApiResponse<RalvoBexStudentNeglectedOrDelinquentProgramAssociation> GetStudentNeglectedOrDelinquentProgramAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null);
        /// <summary>
        /// The model is mandatory and there is no id argument, unlike the Put method.
        /// </summary>
        void PostStudentNeglectedOrDelinquentProgramAssociation(RalvoBexStudentNeglectedOrDelinquentProgramAssociation studentNeglectedOrDelinquentProgramAssociation);
        ApiResponse<object> PostStudentNeglectedOrDelinquentProgramAssociationWithHttpInfo(RalvoBexStudentNeglectedOrDelinquentProgramAssociation studentNeglectedOrDelinquentProgramAssociation);
        /// <summary>
        /// The id comes first and separately from the model, and an optional ifMatch string comes
        /// last, as in delete by id.
        /// </summary>
        void PutStudentNeglectedOrDelinquentProgramAssociation(string id, RalvoBexStudentNeglectedOrDelinquentProgramAssociation studentNeglectedOrDelinquentProgramAssociation, string ifMatch = null);
        ApiResponse<object> PutStudentNeglectedOrDelinquentProgramAssociationWithHttpInfo(string id, RalvoBexStudentNeglectedOrDelinquentProgramAssociation studentNeglectedOrDelinquentProgramAssociation, string ifMatch = null);
        /// <summary>
        /// The async forms follow in the same order as the blocking ones. Void maps to Task and a
        /// result T maps to Task&lt;T&gt;, with parameters unchanged.
        /// </summary>
        Task DeleteStudentNeglectedOrDelinquentProgramAssociationByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<object>> DeleteStudentNeglectedOrDelinquentProgramAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<RalvoBexStudentNeglectedOrDelinquentProgramAssociation>> DeletesStudentNeglectedOrDelinquentProgramAssociationsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        Task<ApiResponse<List<RalvoBexStudentNeglectedOrDelinquentProgramAssociation>>> DeletesStudentNeglectedOrDelinquentProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Accepts the same fourteen filters, in the same order, as the blocking query, so
        /// positional calls carry over unchanged.
        /// </summary>
        Task<List<RalvoBexStudentNeglectedOrDelinquentProgramAssociation>> GetStudentNeglectedOrDelinquentProgramAssociationsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string neglectedOrDelinquentProgramDescriptor = null, string elaProgressLevelDescriptor = null, string mathematicsProgressLevelDescriptor = null);
        Task<ApiResponse<List<RalvoBexStudentNeglectedOrDelinquentProgramAssociation>>> GetStudentNeglectedOrDelinquentProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string neglectedOrDelinquentProgramDescriptor = null, string elaProgressLevelDescriptor = null, string mathematicsProgressLevelDescriptor = null);
        Task<RalvoBexStudentNeglectedOrDelinquentProgramAssociation> GetStudentNeglectedOrDelinquentProgramAssociationsByIdAsync(string id, string ifNoneMatch = null);
        Task<ApiResponse<RalvoBexStudentNeglectedOrDelinquentProgramAssociation>> GetStudentNeglectedOrDelinquentProgramAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
        Task PostStudentNeglectedOrDelinquentProgramAssociationAsync(RalvoBexStudentNeglectedOrDelinquentProgramAssociation studentNeglectedOrDelinquentProgramAssociation);
        Task<ApiResponse<object>> PostStudentNeglectedOrDelinquentProgramAssociationAsyncWithHttpInfo(RalvoBexStudentNeglectedOrDelinquentProgramAssociation studentNeglectedOrDelinquentProgramAssociation);
        Task PutStudentNeglectedOrDelinquentProgramAssociationAsync(string id, RalvoBexStudentNeglectedOrDelinquentProgramAssociation studentNeglectedOrDelinquentProgramAssociation, string ifMatch = null);
        Task<ApiResponse<object>> PutStudentNeglectedOrDelinquentProgramAssociationAsyncWithHttpInfo(string id, RalvoBexStudentNeglectedOrDelinquentProgramAssociation studentNeglectedOrDelinquentProgramAssociation, string ifMatch = null);
    }
}
