/*
 * Declares the client contract for competency objective resources: read a filtered list, read one
 * by id, create, replace, delete by id, and list tracked deletions and key changes. Each of these
 * operations has four forms: a synchronous call that returns only the body, a synchronous
 * WithHttpInfo call that returns an ApiResponse wrapper, and the asynchronous Task forms of both.
 * Every parameter after the required ones defaults to null, so callers pass only the values they
 * need, naming them when they skip earlier ones. The interface holds no state of its own.
 */
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Resources;
using MelbeLix.Sdk.v6.Models.Resources;
using System;
using System.Collections.Generic;

namespace MelbeLix.Sdk.v6.Api.Resources
{
    /// <summary>
    /// Extends IApiAccessor, so any implementation has to satisfy that contract as well as the
    /// operations declared below.
    /// </summary>
    public interface ICompetencyObjectivesApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Returns nothing. Use the WithHttpInfo variant on the next line when the caller needs an
        /// ApiResponse&lt;Object&gt; instead of no result. ifMatch is optional and defaults to
        /// null.
        /// </summary>
        void DeleteCompetencyObjectiveById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteCompetencyObjectiveByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// The list operations share six parameters. offset and limit are int?, while
        /// minChangeVersion and maxChangeVersion are long?, so version bounds may go past the int
        /// range. Leaving any of them null leaves it unset. KeyChangesCompetencyObjectives takes
        /// the same six.
        /// </summary>
        List<TrackedChangesRalvoBexCompetencyObjectiveDelete> DeletesCompetencyObjectives(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexCompetencyObjectiveDelete>> DeletesCompetencyObjectivesWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Seven optional filters sit between totalCount and snapshotIdentifier. Because all of
        /// them default to null, a caller that wants one filter passes it by name, for example
        /// GetCompetencyObjectives(limit: 25, educationOrganizationId: 255901), and every other
        /// argument stays null.
        /// </summary>
        List<RalvoBexCompetencyObjective> GetCompetencyObjectives(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string objectiveGradeLevelDescriptor = null, string objective = null, int? educationOrganizationId = null, string competencyObjectiveId = null, string description = null, string id = null, string successCriteria = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexCompetencyObjective>> GetCompetencyObjectivesWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string objectiveGradeLevelDescriptor = null, string objective = null, int? educationOrganizationId = null, string competencyObjectiveId = null, string description = null, string id = null, string successCriteria = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns a single RalvoBexCompetencyObjective instead of a list. Only id is required;
        /// ifNoneMatch and snapshotIdentifier are optional.
        /// </summary>
        RalvoBexCompetencyObjective GetCompetencyObjectivesById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexCompetencyObjective> GetCompetencyObjectivesByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns TrackedChanges key-change records instead of the resource type. It uses the same
        /// paging and change-version parameters as the deletion listing above.
        /// </summary>
        List<TrackedChangesRalvoBexCompetencyObjectiveKeyChange> KeyChangesCompetencyObjectives(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexCompetencyObjectiveKeyChange>> KeyChangesCompetencyObjectivesWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Post takes only the body and no id. Put, below, takes the id separately from the body
        /// and adds an optional ifMatch.
        /// </summary>
        void PostCompetencyObjective(RalvoBexCompetencyObjective competencyObjective);
        ApiResponse<Object> PostCompetencyObjectiveWithHttpInfo(RalvoBexCompetencyObjective competencyObjective);
        void PutCompetencyObjective(string id, RalvoBexCompetencyObjective competencyObjective, string ifMatch = null);
        ApiResponse<Object> PutCompetencyObjectiveWithHttpInfo(string id, RalvoBexCompetencyObjective competencyObjective, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// The asynchronous members match the synchronous signatures one for one. They return Task
        /// where the synchronous call is void and Task&lt;T&gt; where it returns T.
        /// </summary>
        System.Threading.Tasks.Task DeleteCompetencyObjectiveByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteCompetencyObjectiveByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexCompetencyObjectiveDelete>> DeletesCompetencyObjectivesAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexCompetencyObjectiveDelete>>> DeletesCompetencyObjectivesAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<RalvoBexCompetencyObjective>> GetCompetencyObjectivesAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string objectiveGradeLevelDescriptor = null, string objective = null, int? educationOrganizationId = null, string competencyObjectiveId = null, string description = null, string id = null, string successCriteria = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexCompetencyObjective>>> GetCompetencyObjectivesAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string objectiveGradeLevelDescriptor = null, string objective = null, int? educationOrganizationId = null, string competencyObjectiveId = null, string description = null, string id = null, string successCriteria = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexCompetencyObjective> GetCompetencyObjectivesByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexCompetencyObjective>> GetCompetencyObjectivesByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexCompetencyObjectiveKeyChange>> KeyChangesCompetencyObjectivesAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexCompetencyObjectiveKeyChange>>> KeyChangesCompetencyObjectivesAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostCompetencyObjectiveAsync(RalvoBexCompetencyObjective competencyObjective);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostCompetencyObjectiveAsyncWithHttpInfo(RalvoBexCompetencyObjective competencyObjective);
        System.Threading.Tasks.Task PutCompetencyObjectiveAsync(string id, RalvoBexCompetencyObjective competencyObjective, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutCompetencyObjectiveAsyncWithHttpInfo(string id, RalvoBexCompetencyObjective competencyObjective, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
