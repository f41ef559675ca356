/*
 * Declares the client-side contract for the student language instruction program association
 * resource: DeleteById, a Deletes query, a filtered list Get, GetById, Post and Put. Like the two
 * interfaces above, each operation has synchronous and Task-based forms, each plain and as
 * WithHttpInfo returning ApiResponse, totalling twenty-four members. The list query filters on
 * program fields, two education organization ids, a begin date, a student id and an English
 * learner flag, all defaulting to null, so callers set only what they need.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Resources;

namespace MelbeLix.Sdk.v3.Api.Resources
{
    /// <summary>
    /// As with the other resource interfaces, implementers also owe IApiAccessor's members; nothing
    /// here has a body or state.
    /// </summary>
    public interface IStudentLanguageInstructionProgramAssociationsApi : IApiAccessor
    {
        void DeleteStudentLanguageInstructionProgramAssociationById(string id, string ifMatch = null);
        /// <summary>
        /// Returns ApiResponse&lt;Object&gt; because the plain delete has no result, so the wrapper
        /// is what a caller inspects after the call.
        /// </summary>
        ApiResponse<Object> DeleteStudentLanguageInstructionProgramAssociationByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Takes only offset, limit and a min/max change-version pair, no id and no filters, and
        /// returns a list of the resource model.
        /// </summary>
        List<RalvoBexStudentLanguageInstructionProgramAssociation> DeletesStudentLanguageInstructionProgramAssociations(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        ApiResponse<List<RalvoBexStudentLanguageInstructionProgramAssociation>> DeletesStudentLanguageInstructionProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Thirteen parameters: the shared five (offset, limit, the two change versions,
        /// totalCount) and then the filters. educationOrganizationId and
        /// programEducationOrganizationId are both int? and adjacent, so swapping them in a
        /// positional call still compiles. englishLearnerParticipation is bool? and so has three
        /// states: null, true and false.
        /// </summary>
        List<RalvoBexStudentLanguageInstructionProgramAssociation> GetStudentLanguageInstructionProgramAssociations(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, int? dosage = null, bool? englishLearnerParticipation = null);
        /// <summary>
        /// Same parameters as the plain list query; a change to one list form must be copied to its
        /// three siblings.
        /// </summary>
        ApiResponse<List<RalvoBexStudentLanguageInstructionProgramAssociation>> GetStudentLanguageInstructionProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, int? dosage = null, bool? englishLearnerParticipation = null);
        /// <summary>
        /// id is required; ifNoneMatch defaults to null, and the result is one model rather than a
        /// list.
        /// </summary>
        RalvoBexStudentLanguageInstructionProgramAssociation GetStudentLanguageInstructionProgramAssociationsById(string id, string ifNoneMatch = null);
        ApiResponse<RalvoBexStudentLanguageInstructionProgramAssociation> GetStudentLanguageInstructionProgramAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null);
        /// <summary>
        /// Post takes only the model, with no separate id or ifMatch argument.
        /// </summary>
        void PostStudentLanguageInstructionProgramAssociation(RalvoBexStudentLanguageInstructionProgramAssociation studentLanguageInstructionProgramAssociation);
        ApiResponse<Object> PostStudentLanguageInstructionProgramAssociationWithHttpInfo(RalvoBexStudentLanguageInstructionProgramAssociation studentLanguageInstructionProgramAssociation);
        /// <summary>
        /// Put takes the id separately from the model, plus an optional ifMatch defaulting to null.
        /// </summary>
        void PutStudentLanguageInstructionProgramAssociation(string id, RalvoBexStudentLanguageInstructionProgramAssociation studentLanguageInstructionProgramAssociation, string ifMatch = null);
        ApiResponse<Object> PutStudentLanguageInstructionProgramAssociationWithHttpInfo(string id, RalvoBexStudentLanguageInstructionProgramAssociation studentLanguageInstructionProgramAssociation, string ifMatch = null);

        Task DeleteStudentLanguageInstructionProgramAssociationByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteStudentLanguageInstructionProgramAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<RalvoBexStudentLanguageInstructionProgramAssociation>> DeletesStudentLanguageInstructionProgramAssociationsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        Task<ApiResponse<List<RalvoBexStudentLanguageInstructionProgramAssociation>>> DeletesStudentLanguageInstructionProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Keeps the synchronous order exactly, so positional async calls line up with the
        /// synchronous ones.
        /// </summary>
        Task<List<RalvoBexStudentLanguageInstructionProgramAssociation>> GetStudentLanguageInstructionProgramAssociationsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, int? dosage = null, bool? englishLearnerParticipation = null);
        Task<ApiResponse<List<RalvoBexStudentLanguageInstructionProgramAssociation>>> GetStudentLanguageInstructionProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, int? dosage = null, bool? englishLearnerParticipation = null);
        Task<RalvoBexStudentLanguageInstructionProgramAssociation> GetStudentLanguageInstructionProgramAssociationsByIdAsync(string id, string ifNoneMatch = null);
        Task<ApiResponse<RalvoBexStudentLanguageInstructionProgramAssociation>> GetStudentLanguageInstructionProgramAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
        Task PostStudentLanguageInstructionProgramAssociationAsync(RalvoBexStudentLanguageInstructionProgramAssociation studentLanguageInstructionProgramAssociation);
        Task<ApiResponse<Object>> PostStudentLanguageInstructionProgramAssociationAsyncWithHttpInfo(RalvoBexStudentLanguageInstructionProgramAssociation studentLanguageInstructionProgramAssociation);
        Task PutStudentLanguageInstructionProgramAssociationAsync(string id, RalvoBexStudentLanguageInstructionProgramAssociation studentLanguageInstructionProgramAssociation, string ifMatch = null);
        /// <summary>
        /// Awaiting this yields ApiResponse&lt;Object&gt;, matching the synchronous Put
        /// WithHttpInfo result.
        /// </summary>
        Task<ApiResponse<Object>> PutStudentLanguageInstructionProgramAssociationAsyncWithHttpInfo(string id, RalvoBexStudentLanguageInstructionProgramAssociation studentLanguageInstructionProgramAssociation, string ifMatch = null);
    }
}
