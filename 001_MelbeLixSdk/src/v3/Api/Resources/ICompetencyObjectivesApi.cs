/*
 * Declares the client contract for competency objective records, following the same six-operation
 * layout: delete by id, list deletions, filtered list, get by id, post and put. Each operation
 * appears synchronously and asynchronously, and each of those again in a plain form and in a
 * WithHttpInfo form. The WithHttpInfo form wraps the plain result in ApiResponse<T>, or uses
 * ApiResponse<Object> where the plain form returns nothing. Arguments other than the id and the
 * entity are optional and default to null.
 */
using RestSharp;
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

using MelbeLix.Sdk.Client;

using MelbeLix.Sdk.v3.Models.Resources;

namespace MelbeLix.Sdk.v3.Api.Resources
{
    /// <summary>
    /// Code written against this interface rather than a concrete class accepts any implementation
    /// of these 24 members and of IApiAccessor.
    /// </summary>
    public interface ICompetencyObjectivesApi : IApiAccessor
    {

        void DeleteCompetencyObjectiveById(string id, string ifMatch = null);

        ApiResponse<Object> DeleteCompetencyObjectiveByIdWithHttpInfo(string id, string ifMatch = null);

        /// <summary>
        /// Takes four optional paging and change-version arguments, the same four that
        /// GetCompetencyObjectives begins with.
        /// </summary>
        System.Collections.Generic.List<RalvoBexCompetencyObjective> DeletesCompetencyObjectives(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        ApiResponse<System.Collections.Generic.List<RalvoBexCompetencyObjective>> DeletesCompetencyObjectivesWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        /// <summary>
        /// Six of the filters are strings (objectiveGradeLevelDescriptor, objective,
        /// competencyObjectiveId, description, id, successCriteria). A positional call that puts a
        /// value in the wrong string slot still compiles, so named arguments such as
        /// GetCompetencyObjectives(competencyObjectiveId: "X1") are the reliable form.
        /// </summary>
        System.Collections.Generic.List<RalvoBexCompetencyObjective> GetCompetencyObjectives(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string objectiveGradeLevelDescriptor = null, string objective = null, int? educationOrganizationId = null, string competencyObjectiveId = null, string description = null, string id = null, string successCriteria = null);

        /// <summary>
        /// Takes the same twelve arguments as GetCompetencyObjectives and returns that list wrapped
        /// in ApiResponse.
        /// </summary>
        ApiResponse<System.Collections.Generic.List<RalvoBexCompetencyObjective>> GetCompetencyObjectivesWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string objectiveGradeLevelDescriptor = null, string objective = null, int? educationOrganizationId = null, string competencyObjectiveId = null, string description = null, string id = null, string successCriteria = null);

        /// <summary>
        /// Here the id is required, unlike the optional id filter on the list query, and the result
        /// is a single RalvoBexCompetencyObjective.
        /// </summary>
        RalvoBexCompetencyObjective GetCompetencyObjectivesById(string id, string ifNoneMatch = null);

        ApiResponse<RalvoBexCompetencyObjective> GetCompetencyObjectivesByIdWithHttpInfo(string id, string ifNoneMatch = null);

        void PostCompetencyObjective(RalvoBexCompetencyObjective competencyObjective);

        ApiResponse<Object> PostCompetencyObjectiveWithHttpInfo(RalvoBexCompetencyObjective competencyObjective);

        /// <summary>
        /// Both the id and the entity are required; only ifMatch may be left out.
        /// </summary>
        void PutCompetencyObjective(string id, RalvoBexCompetencyObjective competencyObjective, string ifMatch = null);

        ApiResponse<Object> PutCompetencyObjectiveWithHttpInfo(string id, RalvoBexCompetencyObjective competencyObjective, string ifMatch = null);

        System.Threading.Tasks.Task DeleteCompetencyObjectiveByIdAsync(string id, string ifMatch = null);

        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteCompetencyObjectiveByIdAsyncWithHttpInfo(string id, string ifMatch = null);

        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBexCompetencyObjective>> DeletesCompetencyObjectivesAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<RalvoBexCompetencyObjective>>> DeletesCompetencyObjectivesAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        /// <summary>
        /// The async list query mirrors the synchronous one argument for argument. A change to the
        /// filter list must be repeated in all four list-query members to keep them
        /// interchangeable.
        /// </summary>
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBexCompetencyObjective>> GetCompetencyObjectivesAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string objectiveGradeLevelDescriptor = null, string objective = null, int? educationOrganizationId = null, string competencyObjectiveId = null, string description = null, string id = null, string successCriteria = null);

        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<RalvoBexCompetencyObjective>>> GetCompetencyObjectivesAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string objectiveGradeLevelDescriptor = null, string objective = null, int? educationOrganizationId = null, string competencyObjectiveId = null, string description = null, string id = null, string successCriteria = null);

        System.Threading.Tasks.Task<RalvoBexCompetencyObjective> GetCompetencyObjectivesByIdAsync(string id, string ifNoneMatch = null);

        System.Threading.Tasks.Task<ApiResponse<RalvoBexCompetencyObjective>> GetCompetencyObjectivesByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);

        System.Threading.Tasks.Task PostCompetencyObjectiveAsync(RalvoBexCompetencyObjective competencyObjective);

        System.Threading.Tasks.Task<ApiResponse<Object>> PostCompetencyObjectiveAsyncWithHttpInfo(RalvoBexCompetencyObjective competencyObjective);

        System.Threading.Tasks.Task PutCompetencyObjectiveAsync(string id, RalvoBexCompetencyObjective competencyObjective, string ifMatch = null);

        System.Threading.Tasks.Task<ApiResponse<Object>> PutCompetencyObjectiveAsyncWithHttpInfo(string id, RalvoBexCompetencyObjective competencyObjective, string ifMatch = null);

    }

}
