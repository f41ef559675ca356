/*
 * Declares the client contract for one resource collection whose records are
 * RalvoBexStudentLearningObjective objects. It has six operations: delete by id, list deletions,
 * list with filters, get by id, create, and replace by id, and each comes in four forms. Each
 * synchronous method is followed by a WithHttpInfo twin that wraps the same result in ApiResponse.
 * The asynchronous block then repeats all twelve with Task return types and the same parameter
 * lists. No call order between the methods is imposed here.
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
    /// An implementing class must supply all 24 members below plus whatever IApiAccessor declares,
    /// so adding a member here breaks every existing implementer until it is added there too.
    /// </summary>
    public interface IStudentLearningObjectivesApi : IApiAccessor
    {
        /// <summary>
        /// Only id is required, because ifMatch defaults to null. The void return gives the caller
        /// nothing back, and the WithHttpInfo twin is the form that hands back an ApiResponse.
        /// </summary>
        void DeleteStudentLearningObjectiveById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteStudentLearningObjectiveByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// This list takes only paging and change-version bounds, with no totalCount or field
        /// filters, yet it returns the same element type as the filtered list. Each bound is an
        /// int? defaulting to null, so an omitted bound stays distinct from an explicit 0.
        /// </summary>
        List<RalvoBexStudentLearningObjective> DeletesStudentLearningObjectives(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        ApiResponse<List<RalvoBexStudentLearningObjective>> DeletesStudentLearningObjectivesWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Fifteen optional parameters sit in a fixed order, and a positional call such as
        /// GetStudentLearningObjectives(0, 25) fills only offset and limit. Reordering the adjacent
        /// string filters would still compile while silently shifting callers' values. The name
        /// _namespace carries a leading underscore because namespace is a C# keyword.
        /// </summary>
        List<RalvoBexStudentLearningObjective> GetStudentLearningObjectives(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string gradingPeriodDescriptor = null, int? gradingPeriodSequence = null, int? gradingPeriodSchoolId = null, int? gradingPeriodSchoolYear = null, string learningObjectiveId = null, string _namespace = null, string studentUniqueId = null, string competencyLevelDescriptor = null, string diagnosticStatement = null, string id = null);
        ApiResponse<List<RalvoBexStudentLearningObjective>> GetStudentLearningObjectivesWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string gradingPeriodDescriptor = null, int? gradingPeriodSequence = null, int? gradingPeriodSchoolId = null, int? gradingPeriodSchoolYear = null, string learningObjectiveId = null, string _namespace = null, string studentUniqueId = null, string competencyLevelDescriptor = null, string diagnosticStatement = null, string id = null);
        /// <summary>
        /// Returns a single record rather than a list. Its optional second argument is ifNoneMatch,
        /// whereas the delete and replace methods take ifMatch.
        /// </summary>
        RalvoBexStudentLearningObjective GetStudentLearningObjectivesById(string id, string ifNoneMatch = null);
        ApiResponse<RalvoBexStudentLearningObjective> GetStudentLearningObjectivesByIdWithHttpInfo(string id, string ifNoneMatch = null);
        void PostStudentLearningObjective(RalvoBexStudentLearningObjective studentLearningObjective);
        ApiResponse<Object> PostStudentLearningObjectiveWithHttpInfo(RalvoBexStudentLearningObjective studentLearningObjective);
        /// <summary>
        /// Replace takes the id as its own required first argument alongside the record, while
        /// create takes only the record.
        /// </summary>
        void PutStudentLearningObjective(string id, RalvoBexStudentLearningObjective studentLearningObjective, string ifMatch = null);
        ApiResponse<Object> PutStudentLearningObjectiveWithHttpInfo(string id, RalvoBexStudentLearningObjective studentLearningObjective, string ifMatch = null);
        /// <summary>
        /// The asynchronous forms repeat each synchronous signature in the same order with the same
        /// parameters and defaults, so a parameter change must be made in both halves to keep them
        /// aligned.
        /// </summary>
        System.Threading.Tasks.Task DeleteStudentLearningObjectiveByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteStudentLearningObjectiveByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<RalvoBexStudentLearningObjective>> DeletesStudentLearningObjectivesAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStudentLearningObjective>>> DeletesStudentLearningObjectivesAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<List<RalvoBexStudentLearningObjective>> GetStudentLearningObjectivesAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string gradingPeriodDescriptor = null, int? gradingPeriodSequence = null, int? gradingPeriodSchoolId = null, int? gradingPeriodSchoolYear = null, string learningObjectiveId = null, string _namespace = null, string studentUniqueId = null, string competencyLevelDescriptor = null, string diagnosticStatement = null, string id = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStudentLearningObjective>>> GetStudentLearningObjectivesAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string gradingPeriodDescriptor = null, int? gradingPeriodSequence = null, int? gradingPeriodSchoolId = null, int? gradingPeriodSchoolYear = null, string learningObjectiveId = null, string _namespace = null, string studentUniqueId = null, string competencyLevelDescriptor = null, string diagnosticStatement = null, string id = null);
        System.Threading.Tasks.Task<RalvoBexStudentLearningObjective> GetStudentLearningObjectivesByIdAsync(string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexStudentLearningObjective>> GetStudentLearningObjectivesByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task PostStudentLearningObjectiveAsync(RalvoBexStudentLearningObjective studentLearningObjective);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostStudentLearningObjectiveAsyncWithHttpInfo(RalvoBexStudentLearningObjective studentLearningObjective);
        System.Threading.Tasks.Task PutStudentLearningObjectiveAsync(string id, RalvoBexStudentLearningObjective studentLearningObjective, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutStudentLearningObjectiveAsyncWithHttpInfo(string id, RalvoBexStudentLearningObjective studentLearningObjective, string ifMatch = null);
    }
}
