/*
 * Declares the client contract for student learning objective records as six operations: delete
 * one by id, list deleted records, query a filtered page, fetch one by id, create, and replace by
 * id. Each operation appears four times: a blocking call, a blocking call returning an ApiResponse
 * wrapper, a Task-returning call, and a Task-returning call with the wrapper. All four variants of
 * an operation take the same arguments. Optional arguments default to null, so callers pass only
 * the ones they need.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Resources;

namespace MelbeLix.Sdk.v3.Api.Resources
{
    /// <summary>
    /// Inheriting IApiAccessor means every implementation of this interface must also meet that
    /// base contract. Adding or changing a member here forces a matching change in every
    /// implementing class.
    /// </summary>
    public interface IStudentLearningObjectivesApi : IApiAccessor
    {
        /// <summary>
        /// Returns nothing, so callers who need status details from the call use the WithHttpInfo
        /// twin that follows, which yields ApiResponse&lt;object&gt;. Only id is required, and
        /// ifMatch may stay null.
        /// </summary>
        void DeleteStudentLearningObjectiveById(string id, string ifMatch = null);
        ApiResponse<object> DeleteStudentLearningObjectiveByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Takes only paging and change-version arguments, none of the Get filters. It returns a
        /// list of the same model type that GetStudentLearningObjectives returns, so both results
        /// can be handled by one code path.
        /// </summary>
        List<RalvoBexStudentLearningObjective> DeletesStudentLearningObjectives(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        ApiResponse<List<RalvoBexStudentLearningObjective>> DeletesStudentLearningObjectivesWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Every argument is nullable and defaults to null, so a call with no arguments is valid.
        /// To set one filter deep in the list, such as studentUniqueId, use a named argument;
        /// passing it by position means filling the eleven parameters before it. The leading
        /// underscore in _namespace is needed because namespace is a reserved C# keyword.
        /// </summary>
        List<RalvoBexStudentLearningObjective> GetStudentLearningObjectives(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string gradingPeriodDescriptor = null, int? gradingPeriodSequence = null, int? gradingPeriodSchoolId = null, int? gradingPeriodSchoolYear = null, string learningObjectiveId = null, string _namespace = null, string studentUniqueId = null, string competencyLevelDescriptor = null, string diagnosticStatement = null, string id = null);
        ApiResponse<List<RalvoBexStudentLearningObjective>> GetStudentLearningObjectivesWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string gradingPeriodDescriptor = null, int? gradingPeriodSequence = null, int? gradingPeriodSchoolId = null, int? gradingPeriodSchoolYear = null, string learningObjectiveId = null, string _namespace = null, string studentUniqueId = null, string competencyLevelDescriptor = null, string diagnosticStatement = null, string id = null);
        /// <summary>
        /// Unlike the list query, id is required here while ifNoneMatch may be null. The result is
        /// a single model instead of a list.
        /// </summary>
        RalvoBexStudentLearningObjective GetStudentLearningObjectivesById(string id, string ifNoneMatch = null);
        ApiResponse<RalvoBexStudentLearningObjective> GetStudentLearningObjectivesByIdWithHttpInfo(string id, string ifNoneMatch = null);
        /// <summary>
        /// The model argument has no default, so every call must supply it. Unlike Put, there is no
        /// separate id parameter.
        /// </summary>
        void PostStudentLearningObjective(RalvoBexStudentLearningObjective studentLearningObjective);
        ApiResponse<object> PostStudentLearningObjectiveWithHttpInfo(RalvoBexStudentLearningObjective studentLearningObjective);
        /// <summary>
        /// Takes the id separately from the model, followed by an optional ifMatch string in the
        /// same last position as in the delete-by-id call.
        /// </summary>
        void PutStudentLearningObjective(string id, RalvoBexStudentLearningObjective studentLearningObjective, string ifMatch = null);
        ApiResponse<object> PutStudentLearningObjectiveWithHttpInfo(string id, RalvoBexStudentLearningObjective studentLearningObjective, string ifMatch = null);
        /// <summary>
        /// The async members repeat the blocking ones above in the same order with identical
        /// parameter lists. A void operation becomes a plain Task, and any other result T becomes
        /// Task&lt;T&gt;.
        /// </summary>
        Task DeleteStudentLearningObjectiveByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<object>> DeleteStudentLearningObjectiveByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<RalvoBexStudentLearningObjective>> DeletesStudentLearningObjectivesAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        Task<ApiResponse<List<RalvoBexStudentLearningObjective>>> DeletesStudentLearningObjectivesAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Matches the blocking GetStudentLearningObjectives argument for argument, so a positional
        /// call can switch between the two without reordering.
        /// </summary>
        Task<List<RalvoBexStudentLearningObjective>> GetStudentLearningObjectivesAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string gradingPeriodDescriptor = null, int? gradingPeriodSequence = null, int? gradingPeriodSchoolId = null, int? gradingPeriodSchoolYear = null, string learningObjectiveId = null, string _namespace = null, string studentUniqueId = null, string competencyLevelDescriptor = null, string diagnosticStatement = null, string id = null);
        Task<ApiResponse<List<RalvoBexStudentLearningObjective>>> GetStudentLearningObjectivesAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string gradingPeriodDescriptor = null, int? gradingPeriodSequence = null, int? gradingPeriodSchoolId = null, int? gradingPeriodSchoolYear = null, string learningObjectiveId = null, string _namespace = null, string studentUniqueId = null, string competencyLevelDescriptor = null, string diagnosticStatement = null, string id = null);
        Task<RalvoBexStudentLearningObjective> GetStudentLearningObjectivesByIdAsync(string id, string ifNoneMatch = null);
        Task<ApiResponse<RalvoBexStudentLearningObjective>> GetStudentLearningObjectivesByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
        Task PostStudentLearningObjectiveAsync(RalvoBexStudentLearningObjective studentLearningObjective);
        Task<ApiResponse<object>> PostStudentLearningObjectiveAsyncWithHttpInfo(RalvoBexStudentLearningObjective studentLearningObjective);
        Task PutStudentLearningObjectiveAsync(string id, RalvoBexStudentLearningObjective studentLearningObjective, string ifMatch = null);
        Task<ApiResponse<object>> PutStudentLearningObjectiveAsyncWithHttpInfo(string id, RalvoBexStudentLearningObjective studentLearningObjective, string ifMatch = null);
    }
}
