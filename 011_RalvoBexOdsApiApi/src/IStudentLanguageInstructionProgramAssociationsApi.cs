/*
 * Declares every operation a caller can invoke on student language instruction program association
 * records. The operations are delete by id, list deleted-record entries, filtered query, fetch by
 * id, create, and replace by id. Each operation has a synchronous form, a synchronous WithHttpInfo
 * form returning ApiResponse, and async versions of both. Optional arguments are nullable and
 * default to null. Unlike the list queries in the other two interfaces, this list query has no id
 * filter, so finding one record by id goes through the ById members.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RalvoBex.OdsApi.Client;
using RalvoBex.OdsApi.Model;

namespace RalvoBex.OdsApi.Api
{
    /// <summary>
    /// Declares twenty-four members, half synchronous and half async, and inherits IApiAccessor.
    /// Each signature here binds every implementing class.
    /// </summary>
    public interface IStudentLanguageInstructionProgramAssociationsApi : IApiAccessor
    {
        /// <summary>
        /// Returns nothing. When the ApiResponse wrapper is needed, use the WithHttpInfo variant on
        /// the next line. ifMatch may be left null.
        /// </summary>
        void DeleteStudentLanguageInstructionProgramAssociationById(string id, string ifMatch = null);
        ApiResponse<object> DeleteStudentLanguageInstructionProgramAssociationByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Every argument is optional. The change-version bounds are long?, so they accept values
        /// too large for the int? paging arguments.
        /// </summary>
        List<DeletedResource> DeletesStudentLanguageInstructionProgramAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<List<DeletedResource>> DeletesStudentLanguageInstructionProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes fourteen optional parameters. educationOrganizationId and
        /// programEducationOrganizationId are adjacent int? values, so swapping them positionally
        /// compiles without error; named arguments prevent that. englishLearnerParticipation, like
        /// totalCount, is bool?, meaning null leaves it unset while true and false filter
        /// explicitly. Worked example: passing beginDate, studentUniqueId and
        /// englishLearnerParticipation: false by name leaves eleven parameters null.
        /// </summary>
        List<RalvoBexStudentLanguageInstructionProgramAssociation> GetStudentLanguageInstructionProgramAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, int? dosage = null, bool? englishLearnerParticipation = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexStudentLanguageInstructionProgramAssociation>> GetStudentLanguageInstructionProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, int? dosage = null, bool? englishLearnerParticipation = null, string snapshotIdentifier = null);
        /// <summary>
        /// id is required here and the method returns one model. ifNoneMatch and snapshotIdentifier
        /// are optional.
        /// </summary>
        RalvoBexStudentLanguageInstructionProgramAssociation GetStudentLanguageInstructionProgramAssociationsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexStudentLanguageInstructionProgramAssociation> GetStudentLanguageInstructionProgramAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// The model is the only argument. There is no id, unlike the Put members below.
        /// </summary>
        void PostStudentLanguageInstructionProgramAssociation(RalvoBexStudentLanguageInstructionProgramAssociation studentLanguageInstructionProgramAssociation);
        ApiResponse<object> PostStudentLanguageInstructionProgramAssociationWithHttpInfo(RalvoBexStudentLanguageInstructionProgramAssociation studentLanguageInstructionProgramAssociation);
        /// <summary>
        /// Takes the id and the complete model. ifMatch is optional and ordered the same way as in
        /// the delete-by-id signature.
        /// </summary>
        void PutStudentLanguageInstructionProgramAssociation(string id, RalvoBexStudentLanguageInstructionProgramAssociation studentLanguageInstructionProgramAssociation, string ifMatch = null);
        ApiResponse<object> PutStudentLanguageInstructionProgramAssociationWithHttpInfo(string id, RalvoBexStudentLanguageInstructionProgramAssociation studentLanguageInstructionProgramAssociation, string ifMatch = null);

        /// <summary>
        /// Each async member repeats its synchronous counterpart's parameters and defaults exactly.
        /// Task replaces void, and Task&lt;T&gt; wraps every other return type.
        /// </summary>
        Task DeleteStudentLanguageInstructionProgramAssociationByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<object>> DeleteStudentLanguageInstructionProgramAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<DeletedResource>> DeletesStudentLanguageInstructionProgramAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<DeletedResource>>> DeletesStudentLanguageInstructionProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Repeats the fourteen-parameter list of the synchronous query, with no id filter. A new
        /// filter must be added to all four list-query signatures to keep them aligned.
        /// </summary>
        Task<List<RalvoBexStudentLanguageInstructionProgramAssociation>> GetStudentLanguageInstructionProgramAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, int? dosage = null, bool? englishLearnerParticipation = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexStudentLanguageInstructionProgramAssociation>>> GetStudentLanguageInstructionProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, int? dosage = null, bool? englishLearnerParticipation = null, string snapshotIdentifier = null);
        Task<RalvoBexStudentLanguageInstructionProgramAssociation> GetStudentLanguageInstructionProgramAssociationsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexStudentLanguageInstructionProgramAssociation>> GetStudentLanguageInstructionProgramAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task PostStudentLanguageInstructionProgramAssociationAsync(RalvoBexStudentLanguageInstructionProgramAssociation studentLanguageInstructionProgramAssociation);
        Task<ApiResponse<object>> PostStudentLanguageInstructionProgramAssociationAsyncWithHttpInfo(RalvoBexStudentLanguageInstructionProgramAssociation studentLanguageInstructionProgramAssociation);
        /// <summary>
        /// Like the synchronous Put, requires both id and model. Awaiting the returned Task is the
        /// only way to observe completion, since it carries no result.
        /// </summary>
        Task PutStudentLanguageInstructionProgramAssociationAsync(string id, RalvoBexStudentLanguageInstructionProgramAssociation studentLanguageInstructionProgramAssociation, string ifMatch = null);
        Task<ApiResponse<object>> PutStudentLanguageInstructionProgramAssociationAsyncWithHttpInfo(string id, RalvoBexStudentLanguageInstructionProgramAssociation studentLanguageInstructionProgramAssociation, string ifMatch = null);
    }
}
