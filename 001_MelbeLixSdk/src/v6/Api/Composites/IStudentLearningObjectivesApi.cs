/*
 * Declares the client contract for one resource: deleting by id, reading a filtered list, reading
 * by id, creating, replacing, and two change feeds that return tracked deletes and key changes.
 * Each of the seven operations comes in four forms, synchronous or Task-returning, and either
 * returning the payload alone or wrapping it in ApiResponse, so an implementing class must supply
 * all twenty-eight members. All four forms of one operation take the same parameter list. The
 * interface also inherits IApiAccessor, so an implementation must meet that contract as well.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models;
using MelbeLix.Sdk.v6.Models.Composites;
using Polly;
using RestSharp;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// The four forms of an operation share one parameter list. A parameter added to one form
    /// should be added to the other three, or call sites that switch forms will stop compiling.
    /// </summary>
    public interface IStudentLearningObjectivesApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Returns nothing. ifMatch is optional and defaults to null, so a call that passes only
        /// the id is valid.
        /// </summary>
        void DeleteStudentLearningObjectiveById(string id, string ifMatch = null);
        /// <summary>
        /// Takes the same inputs as the void form, but hands the caller an
        /// ApiResponse&lt;Object&gt; where the void form gives nothing back.
        /// </summary>
        ApiResponse<Object> DeleteStudentLearningObjectiveByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Every parameter is optional and nullable, and `default` for int?, long?, bool? and
        /// string is null, so an omitted argument arrives as null rather than 0 or false. Passing
        /// three ints by position fills offset, limit and then minChangeVersion, because int
        /// converts implicitly to long?. Named arguments are therefore the clearer way to set the
        /// change-version pair.
        /// </summary>
        List<TrackedChangesRalvoBexStudentLearningObjectiveDelete> DeletesStudentLearningObjectives(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);
        ApiResponse<List<TrackedChangesRalvoBexStudentLearningObjectiveDelete>> DeletesStudentLearningObjectivesWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);
        /// <summary>
        /// Has sixteen optional parameters, so a call such as GetStudentLearningObjectives(limit:
        /// 25) leaves the other fifteen null. namespace is a reserved C# keyword, which is why that
        /// parameter is spelled _namespace, and named-argument calls must use that spelling.
        /// </summary>
        List<RalvoBexStudentLearningObjective> GetStudentLearningObjectives(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string gradingPeriodDescriptor = default, int? gradingPeriodSequence = default, int? gradingPeriodSchoolId = default, int? gradingPeriodSchoolYear = default, string learningObjectiveId = default, string _namespace = default, string studentUniqueId = default, string competencyLevelDescriptor = default, string diagnosticStatement = default, string id = default, string snapshotIdentifier = default);
        ApiResponse<List<RalvoBexStudentLearningObjective>> GetStudentLearningObjectivesWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string gradingPeriodDescriptor = default, int? gradingPeriodSequence = default, int? gradingPeriodSchoolId = default, int? gradingPeriodSchoolYear = default, string learningObjectiveId = default, string _namespace = default, string studentUniqueId = default, string competencyLevelDescriptor = default, string diagnosticStatement = default, string id = default, string snapshotIdentifier = default);
        /// <summary>
        /// Uses null rather than default for its optional strings. For string both give the same
        /// null value, so these defaults behave like those of the list operations.
        /// </summary>
        RalvoBexStudentLearningObjective GetStudentLearningObjectivesById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexStudentLearningObjective> GetStudentLearningObjectivesByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes the same six parameters, in the same order, as DeletesStudentLearningObjectives.
        /// Only the element type of the returned list differs.
        /// </summary>
        List<TrackedChangesRalvoBexStudentLearningObjectiveKeyChange> KeyChangesStudentLearningObjectives(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);
        ApiResponse<List<TrackedChangesRalvoBexStudentLearningObjectiveKeyChange>> KeyChangesStudentLearningObjectivesWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);
        /// <summary>
        /// Takes only the model, with no id and no ifMatch argument, unlike
        /// PutStudentLearningObjective.
        /// </summary>
        void PostStudentLearningObjective(RalvoBexStudentLearningObjective studentLearningObjective);
        ApiResponse<Object> PostStudentLearningObjectiveWithHttpInfo(RalvoBexStudentLearningObjective studentLearningObjective);
        /// <summary>
        /// id and the model are required, and ifMatch comes last as the only optional argument,
        /// matching the shape of the delete-by-id signature.
        /// </summary>
        void PutStudentLearningObjective(string id, RalvoBexStudentLearningObjective studentLearningObjective, string ifMatch = null);
        ApiResponse<Object> PutStudentLearningObjectiveWithHttpInfo(string id, RalvoBexStudentLearningObjective studentLearningObjective, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// Each async member has the same parameters as the synchronous member with the same stem.
        /// A void operation becomes a plain Task, and a value-returning one becomes Task&lt;T&gt;
        /// with T unchanged.
        /// </summary>
        System.Threading.Tasks.Task DeleteStudentLearningObjectiveByIdAsync(string id, string ifMatch = null);
        /// <summary>
        /// The suffix order is Async then WithHttpInfo. The async wrapped name is the synchronous
        /// WithHttpInfo name with Async inserted before WithHttpInfo.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteStudentLearningObjectiveByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentLearningObjectiveDelete>> DeletesStudentLearningObjectivesAsync(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentLearningObjectiveDelete>>> DeletesStudentLearningObjectivesAsyncWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);
        System.Threading.Tasks.Task<List<RalvoBexStudentLearningObjective>> GetStudentLearningObjectivesAsync(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string gradingPeriodDescriptor = default, int? gradingPeriodSequence = default, int? gradingPeriodSchoolId = default, int? gradingPeriodSchoolYear = default, string learningObjectiveId = default, string _namespace = default, string studentUniqueId = default, string competencyLevelDescriptor = default, string diagnosticStatement = default, string id = default, string snapshotIdentifier = default);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStudentLearningObjective>>> GetStudentLearningObjectivesAsyncWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string gradingPeriodDescriptor = default, int? gradingPeriodSequence = default, int? gradingPeriodSchoolId = default, int? gradingPeriodSchoolYear = default, string learningObjectiveId = default, string _namespace = default, string studentUniqueId = default, string competencyLevelDescriptor = default, string diagnosticStatement = default, string id = default, string snapshotIdentifier = default);
        System.Threading.Tasks.Task<RalvoBexStudentLearningObjective> GetStudentLearningObjectivesByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexStudentLearningObjective>> GetStudentLearningObjectivesByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentLearningObjectiveKeyChange>> KeyChangesStudentLearningObjectivesAsync(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentLearningObjectiveKeyChange>>> KeyChangesStudentLearningObjectivesAsyncWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);
        System.Threading.Tasks.Task PostStudentLearningObjectiveAsync(RalvoBexStudentLearningObjective studentLearningObjective);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostStudentLearningObjectiveAsyncWithHttpInfo(RalvoBexStudentLearningObjective studentLearningObjective);
        System.Threading.Tasks.Task PutStudentLearningObjectiveAsync(string id, RalvoBexStudentLearningObjective studentLearningObjective, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutStudentLearningObjectiveAsyncWithHttpInfo(string id, RalvoBexStudentLearningObjective studentLearningObjective, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
