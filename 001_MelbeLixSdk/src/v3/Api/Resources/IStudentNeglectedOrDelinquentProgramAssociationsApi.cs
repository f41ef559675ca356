/*
 * Declares the client contract for a collection of
 * RalvoBexStudentNeglectedOrDelinquentProgramAssociation records, with the same six operations and
 * four-way shape as the other resource interfaces here. Those operations are delete by id, list
 * deletions, filtered list, get by id, create, and replace by id. Each synchronous method has a
 * WithHttpInfo twin returning ApiResponse of the same type, and each pair has a Task-returning
 * asynchronous counterpart with an identical parameter list. All optional parameters default to
 * null, leaving the choice of which filters to send to the caller.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Resources;

namespace MelbeLix.Sdk.v3.Api.Resources
{
    /// <summary>
    /// Extends IApiAccessor alongside its 24 declared members, all of which an implementing class
    /// must provide.
    /// </summary>
    public interface IStudentNeglectedOrDelinquentProgramAssociationsApi : IApiAccessor
    {
        /// <summary>
        /// The id is required and ifMatch is optional. The void plain form returns nothing, while
        /// its twin returns ApiResponse&lt;Object&gt;.
        /// </summary>
        void DeleteStudentNeglectedOrDelinquentProgramAssociationById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteStudentNeglectedOrDelinquentProgramAssociationByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// The deletion list has the same four int? parameters, in the same order, as the deletion
        /// lists of the other two interfaces here, and it returns this resource's record type.
        /// </summary>
        List<RalvoBexStudentNeglectedOrDelinquentProgramAssociation> DeletesStudentNeglectedOrDelinquentProgramAssociations(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        ApiResponse<List<RalvoBexStudentNeglectedOrDelinquentProgramAssociation>> DeletesStudentNeglectedOrDelinquentProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Fourteen optional parameters. The first eleven match
        /// IStudentMigrantEducationProgramAssociationsApi's filtered list in name, type and order,
        /// and three descriptor strings follow. Six string parameters run in a row from programName
        /// to mathematicsProgressLevelDescriptor. A positional call such as (null, null, null,
        /// null, null, null, null, null, "x") therefore sets programName only, and reordering those
        /// strings would compile unchanged while misrouting values.
        /// </summary>
        List<RalvoBexStudentNeglectedOrDelinquentProgramAssociation> GetStudentNeglectedOrDelinquentProgramAssociations(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string neglectedOrDelinquentProgramDescriptor = null, string elaProgressLevelDescriptor = null, string mathematicsProgressLevelDescriptor = null);
        ApiResponse<List<RalvoBexStudentNeglectedOrDelinquentProgramAssociation>> GetStudentNeglectedOrDelinquentProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string neglectedOrDelinquentProgramDescriptor = null, string elaProgressLevelDescriptor = null, string mathematicsProgressLevelDescriptor = null);
        /// <summary>
        /// Returns one record for the given id, with ifNoneMatch as the optional second argument
        /// rather than ifMatch.
        /// </summary>
        RalvoBexStudentNeglectedOrDelinquentProgramAssociation GetStudentNeglectedOrDelinquentProgramAssociationsById(string id, string ifNoneMatch = null);
        ApiResponse<RalvoBexStudentNeglectedOrDelinquentProgramAssociation> GetStudentNeglectedOrDelinquentProgramAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null);
        /// <summary>
        /// Create takes only the record. Replace below also needs the id as a separate first
        /// argument.
        /// </summary>
        void PostStudentNeglectedOrDelinquentProgramAssociation(RalvoBexStudentNeglectedOrDelinquentProgramAssociation studentNeglectedOrDelinquentProgramAssociation);
        ApiResponse<Object> PostStudentNeglectedOrDelinquentProgramAssociationWithHttpInfo(RalvoBexStudentNeglectedOrDelinquentProgramAssociation studentNeglectedOrDelinquentProgramAssociation);
        void PutStudentNeglectedOrDelinquentProgramAssociation(string id, RalvoBexStudentNeglectedOrDelinquentProgramAssociation studentNeglectedOrDelinquentProgramAssociation, string ifMatch = null);
        ApiResponse<Object> PutStudentNeglectedOrDelinquentProgramAssociationWithHttpInfo(string id, RalvoBexStudentNeglectedOrDelinquentProgramAssociation studentNeglectedOrDelinquentProgramAssociation, string ifMatch = null);
        /// <summary>
        /// The asynchronous block follows the synchronous one member for member, so edits to one
        /// half must be copied to the other to keep both aligned.
        /// </summary>
        System.Threading.Tasks.Task DeleteStudentNeglectedOrDelinquentProgramAssociationByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteStudentNeglectedOrDelinquentProgramAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<RalvoBexStudentNeglectedOrDelinquentProgramAssociation>> DeletesStudentNeglectedOrDelinquentProgramAssociationsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStudentNeglectedOrDelinquentProgramAssociation>>> DeletesStudentNeglectedOrDelinquentProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// The same fourteen parameters in the same order as the synchronous filtered list, ending
        /// with mathematicsProgressLevelDescriptor.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexStudentNeglectedOrDelinquentProgramAssociation>> GetStudentNeglectedOrDelinquentProgramAssociationsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string neglectedOrDelinquentProgramDescriptor = null, string elaProgressLevelDescriptor = null, string mathematicsProgressLevelDescriptor = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStudentNeglectedOrDelinquentProgramAssociation>>> GetStudentNeglectedOrDelinquentProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string neglectedOrDelinquentProgramDescriptor = null, string elaProgressLevelDescriptor = null, string mathematicsProgressLevelDescriptor = null);
        System.Threading.Tasks.Task<RalvoBexStudentNeglectedOrDelinquentProgramAssociation> GetStudentNeglectedOrDelinquentProgramAssociationsByIdAsync(string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexStudentNeglectedOrDelinquentProgramAssociation>> GetStudentNeglectedOrDelinquentProgramAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task PostStudentNeglectedOrDelinquentProgramAssociationAsync(RalvoBexStudentNeglectedOrDelinquentProgramAssociation studentNeglectedOrDelinquentProgramAssociation);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostStudentNeglectedOrDelinquentProgramAssociationAsyncWithHttpInfo(RalvoBexStudentNeglectedOrDelinquentProgramAssociation studentNeglectedOrDelinquentProgramAssociation);
        System.Threading.Tasks.Task PutStudentNeglectedOrDelinquentProgramAssociationAsync(string id, RalvoBexStudentNeglectedOrDelinquentProgramAssociation studentNeglectedOrDelinquentProgramAssociation, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutStudentNeglectedOrDelinquentProgramAssociationAsyncWithHttpInfo(string id, RalvoBexStudentNeglectedOrDelinquentProgramAssociation studentNeglectedOrDelinquentProgramAssociation, string ifMatch = null);
    }
}
