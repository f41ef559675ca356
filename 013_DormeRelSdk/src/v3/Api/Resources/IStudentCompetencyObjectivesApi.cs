/*
 * Declares the client contract for one resource collection: removing a record by id, listing
 * removed records, querying records by paging, change-version range and field filters, reading one
 * by id, creating one, and replacing one by id. Every operation appears four times: a blocking
 * form with the bare result, a blocking WithHttpInfo form with that result wrapped in
 * ApiResponse<T>, and awaitable counterparts of both. The interface keeps no state and imposes no
 * call order.
 */
using System.Collections.Generic;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v3.Models.Resources;

namespace DormeRel.Sdk.v3.Api.Resources
{
    /// <summary>
    /// Any implementing class must provide all twenty-four members below plus whatever IApiAccessor
    /// declares. Adding an operation therefore means adding its four variants to every implementer.
    /// </summary>
    public interface IStudentCompetencyObjectivesApi : IApiAccessor
    {
		/// <summary>
		/// Returns nothing. The WithHttpInfo form on the next line exposes the response of the same
		/// call, typed ApiResponse&lt;object&gt; because the plain form has no result type.
		/// </summary>
		void DeleteStudentCompetencyObjectiveById (string id, string ifMatch = null);
        ApiResponse<object> DeleteStudentCompetencyObjectiveByIdWithHttpInfo (string id, string ifMatch = null);
		/// <summary>
		/// Takes only paging, the minChangeVersion/maxChangeVersion pair and snapshotIdentifier,
		/// with no field filters and no totalCount flag. It yields DeletedResource entries rather
		/// than the resource model, so removed records come back in a different shape from live
		/// ones.
		/// </summary>
		List<DeletedResource> DeletesStudentCompetencyObjectives (int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), string snapshotIdentifier = null);
        ApiResponse<List<DeletedResource>> DeletesStudentCompetencyObjectivesWithHttpInfo (int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), string snapshotIdentifier = null);
		/// <summary>
		/// All seventeen parameters are optional and positional. Several neighbours share a type,
		/// such as the run of string filters and the int? grading period fields, so reordering them
		/// would still compile but silently rebind positional callers. Named arguments avoid that.
		/// </summary>
		List<RalvoBexStudentCompetencyObjective> GetStudentCompetencyObjectives (int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? objectiveEducationOrganizationId = default(int?), string objective = null, string objectiveGradeLevelDescriptor = null, string gradingPeriodDescriptor = null, int? gradingPeriodSequence = default(int?), int? gradingPeriodSchoolId = default(int?), int? gradingPeriodSchoolYear = default(int?), string studentUniqueId = null, string competencyLevelDescriptor = null, string diagnosticStatement = null, string id = null, string snapshotIdentifier = null);
        /// <summary>
        /// Must keep exactly the parameter list of the plain form and both async forms. The
        /// defaults written in this interface are the ones compiled into callers that go through
        /// it, whatever defaults an implementing class declares.
        /// </summary>
        ApiResponse<List<RalvoBexStudentCompetencyObjective>> GetStudentCompetencyObjectivesWithHttpInfo (int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? objectiveEducationOrganizationId = default(int?), string objective = null, string objectiveGradeLevelDescriptor = null, string gradingPeriodDescriptor = null, int? gradingPeriodSequence = default(int?), int? gradingPeriodSchoolId = default(int?), int? gradingPeriodSchoolYear = default(int?), string studentUniqueId = null, string competencyLevelDescriptor = null, string diagnosticStatement = null, string id = null, string snapshotIdentifier = null);
		RalvoBexStudentCompetencyObjective GetStudentCompetencyObjectivesById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexStudentCompetencyObjective> GetStudentCompetencyObjectivesByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
		/// <summary>
		/// Creation takes only the model. Replacement below needs the id as a separate argument
		/// alongside the model.
		/// </summary>
		void PostStudentCompetencyObjective (RalvoBexStudentCompetencyObjective studentCompetencyObjective);
        ApiResponse<object> PostStudentCompetencyObjectiveWithHttpInfo (RalvoBexStudentCompetencyObjective studentCompetencyObjective);
		void PutStudentCompetencyObjective (string id, RalvoBexStudentCompetencyObjective studentCompetencyObjective, string ifMatch = null);
        ApiResponse<object> PutStudentCompetencyObjectiveWithHttpInfo (string id, RalvoBexStudentCompetencyObjective studentCompetencyObjective, string ifMatch = null);
		/// <summary>
		/// The async members mirror the blocking ones one for one, with the same parameters and
		/// defaults. A plain Task replaces void, and Task&lt;T&gt; wraps each returned value.
		/// </summary>
		System.Threading.Tasks.Task DeleteStudentCompetencyObjectiveByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteStudentCompetencyObjectiveByIdAsyncWithHttpInfo (string id, string ifMatch = null);
		System.Threading.Tasks.Task<List<DeletedResource>> DeletesStudentCompetencyObjectivesAsync (int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<DeletedResource>>> DeletesStudentCompetencyObjectivesAsyncWithHttpInfo (int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), string snapshotIdentifier = null);
		System.Threading.Tasks.Task<List<RalvoBexStudentCompetencyObjective>> GetStudentCompetencyObjectivesAsync (int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? objectiveEducationOrganizationId = default(int?), string objective = null, string objectiveGradeLevelDescriptor = null, string gradingPeriodDescriptor = null, int? gradingPeriodSequence = default(int?), int? gradingPeriodSchoolId = default(int?), int? gradingPeriodSchoolYear = default(int?), string studentUniqueId = null, string competencyLevelDescriptor = null, string diagnosticStatement = null, string id = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStudentCompetencyObjective>>> GetStudentCompetencyObjectivesAsyncWithHttpInfo (int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? objectiveEducationOrganizationId = default(int?), string objective = null, string objectiveGradeLevelDescriptor = null, string gradingPeriodDescriptor = null, int? gradingPeriodSequence = default(int?), int? gradingPeriodSchoolId = default(int?), int? gradingPeriodSchoolYear = default(int?), string studentUniqueId = null, string competencyLevelDescriptor = null, string diagnosticStatement = null, string id = null, string snapshotIdentifier = null);
		System.Threading.Tasks.Task<RalvoBexStudentCompetencyObjective> GetStudentCompetencyObjectivesByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexStudentCompetencyObjective>> GetStudentCompetencyObjectivesByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
		System.Threading.Tasks.Task PostStudentCompetencyObjectiveAsync (RalvoBexStudentCompetencyObjective studentCompetencyObjective);
        System.Threading.Tasks.Task<ApiResponse<object>> PostStudentCompetencyObjectiveAsyncWithHttpInfo (RalvoBexStudentCompetencyObjective studentCompetencyObjective);
		System.Threading.Tasks.Task PutStudentCompetencyObjectiveAsync (string id, RalvoBexStudentCompetencyObjective studentCompetencyObjective, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> PutStudentCompetencyObjectiveAsyncWithHttpInfo (string id, RalvoBexStudentCompetencyObjective studentCompetencyObjective, string ifMatch = null);
    }
}
