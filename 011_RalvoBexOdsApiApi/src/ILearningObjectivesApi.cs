/*
 * Declares the contract for learning objective resources with the same six operations as the
 * descriptor interfaces. Each operation has blocking and Task-returning forms, and each of those
 * has a payload-only and an ApiResponse<T> variant. It differs in its list query, which adds nine
 * string filters after totalCount and before snapshotIdentifier. It also filters by a string
 * learningObjectiveId where the descriptor interfaces filter by an int? id. No state is held, and
 * implementers must also satisfy IApiAccessor.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RalvoBex.OdsApi.Client;
using RalvoBex.OdsApi.Model;
using RestSharp;

namespace RalvoBex.OdsApi.Api
{
    public interface ILearningObjectivesApi : IApiAccessor
    {
        #region Synchronous Operations
        void DeleteLearningObjectiveById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteLearningObjectiveByIdWithHttpInfo(string id, string ifMatch = null);
        List<DeletedResource> DeletesLearningObjectives(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<List<DeletedResource>> DeletesLearningObjectivesWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// The parameter is spelled _namespace because namespace is a reserved C# keyword, so
        /// named-argument callers must write _namespace:. With fifteen optional parameters,
        /// positional calls are fragile: GetLearningObjectives(0, 10, null, null, true) sets offset
        /// 0, limit 10 and totalCount true and leaves every later filter null. Inserting a filter
        /// before snapshotIdentifier would shift such callers.
        /// </summary>
        List<RalvoBexLearningObjective> GetLearningObjectives(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string learningObjectiveId = null, string _namespace = null, string parentLearningObjectiveId = null, string parentNamespace = null, string description = null, string id = null, string nomenclature = null, string objective = null, string successCriteria = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexLearningObjective>> GetLearningObjectivesWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string learningObjectiveId = null, string _namespace = null, string parentLearningObjectiveId = null, string parentNamespace = null, string description = null, string id = null, string nomenclature = null, string objective = null, string successCriteria = null, string snapshotIdentifier = null);
        /// <summary>
        /// Here id is the required first argument, not one optional string filter among many as in
        /// the listing above; ifNoneMatch and snapshotIdentifier are optional.
        /// </summary>
        RalvoBexLearningObjective GetLearningObjectivesById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexLearningObjective> GetLearningObjectivesByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        void PostLearningObjective(RalvoBexLearningObjective learningObjective);
        ApiResponse<Object> PostLearningObjectiveWithHttpInfo(RalvoBexLearningObjective learningObjective);
        void PutLearningObjective(string id, RalvoBexLearningObjective learningObjective, string ifMatch = null);
        ApiResponse<Object> PutLearningObjectiveWithHttpInfo(string id, RalvoBexLearningObjective learningObjective, string ifMatch = null);
        #endregion Synchronous Operations

        #region Asynchronous Operations
        Task DeleteLearningObjectiveByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteLearningObjectiveByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<System.Collections.Generic.List<DeletedResource>> DeletesLearningObjectivesAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        Task<ApiResponse<System.Collections.Generic.List<DeletedResource>>> DeletesLearningObjectivesAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Mirrors the synchronous listing parameter for parameter, including _namespace and the
        /// string id filter, so any change to one list signature has to be made in all four.
        /// </summary>
        Task<System.Collections.Generic.List<RalvoBexLearningObjective>> GetLearningObjectivesAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string learningObjectiveId = null, string _namespace = null, string parentLearningObjectiveId = null, string parentNamespace = null, string description = null, string id = null, string nomenclature = null, string objective = null, string successCriteria = null, string snapshotIdentifier = null);
        Task<ApiResponse<System.Collections.Generic.List<RalvoBexLearningObjective>>> GetLearningObjectivesAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string learningObjectiveId = null, string _namespace = null, string parentLearningObjectiveId = null, string parentNamespace = null, string description = null, string id = null, string nomenclature = null, string objective = null, string successCriteria = null, string snapshotIdentifier = null);
        Task<RalvoBexLearningObjective> GetLearningObjectivesByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexLearningObjective>> GetLearningObjectivesByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task PostLearningObjectiveAsync(RalvoBexLearningObjective learningObjective);
        Task<ApiResponse<Object>> PostLearningObjectiveAsyncWithHttpInfo(RalvoBexLearningObjective learningObjective);
        /// <summary>
        /// Takes id, body and optional ifMatch in the same order as the synchronous put. The Task
        /// completes without a value, while the WithHttpInfo twin yields ApiResponse&lt;Object&gt;.
        /// </summary>
        Task PutLearningObjectiveAsync(string id, RalvoBexLearningObjective learningObjective, string ifMatch = null);
        Task<ApiResponse<Object>> PutLearningObjectiveAsyncWithHttpInfo(string id, RalvoBexLearningObjective learningObjective, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
