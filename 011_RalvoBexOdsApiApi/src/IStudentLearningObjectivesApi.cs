using System;
using System.Collections.Generic;
using RestSharp;
using RalvoBex.OdsApi.Client;
using RalvoBex.OdsApi.Model;

namespace RalvoBex.OdsApi.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IStudentLearningObjectivesApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <param name="ifMatch"> (optional)</param>
        void DeleteStudentLearningObjectiveById(string id, string ifMatch = null);

        /// <param name="ifMatch"> (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> DeleteStudentLearningObjectiveByIdWithHttpInfo(string id, string ifMatch = null);
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>List&lt;DeletedResource&gt;</returns>
        List<DeletedResource> DeletesStudentLearningObjectives(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>ApiResponse of List&lt;DeletedResource&gt;</returns>
        ApiResponse<List<DeletedResource>> DeletesStudentLearningObjectivesWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="gradingPeriodDescriptor"> (optional)</param>
        /// <param name="gradingPeriodSequence"> (optional)</param>
        /// <param name="gradingPeriodSchoolId"> (optional)</param>
        /// <param name="gradingPeriodSchoolYear"> (optional)</param>
        /// <param name="learningObjectiveId"> (optional)</param>
        /// <param name="_namespace"> (optional)</param>
        /// <param name="studentUniqueId"> (optional)</param>
        /// <param name="competencyLevelDescriptor"> (optional)</param>
        /// <param name="diagnosticStatement"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>List&lt;RalvoBexStudentLearningObjective&gt;</returns>
        List<RalvoBexStudentLearningObjective> GetStudentLearningObjectives(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string gradingPeriodDescriptor = null, int? gradingPeriodSequence = null, int? gradingPeriodSchoolId = null, int? gradingPeriodSchoolYear = null, string learningObjectiveId = null, string _namespace = null, string studentUniqueId = null, string competencyLevelDescriptor = null, string diagnosticStatement = null, string id = null, string snapshotIdentifier = null);

        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="gradingPeriodDescriptor"> (optional)</param>
        /// <param name="gradingPeriodSequence"> (optional)</param>
        /// <param name="gradingPeriodSchoolId"> (optional)</param>
        /// <param name="gradingPeriodSchoolYear"> (optional)</param>
        /// <param name="learningObjectiveId"> (optional)</param>
        /// <param name="_namespace"> (optional)</param>
        /// <param name="studentUniqueId"> (optional)</param>
        /// <param name="competencyLevelDescriptor"> (optional)</param>
        /// <param name="diagnosticStatement"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexStudentLearningObjective&gt;</returns>
        ApiResponse<List<RalvoBexStudentLearningObjective>> GetStudentLearningObjectivesWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string gradingPeriodDescriptor = null, int? gradingPeriodSequence = null, int? gradingPeriodSchoolId = null, int? gradingPeriodSchoolYear = null, string learningObjectiveId = null, string _namespace = null, string studentUniqueId = null, string competencyLevelDescriptor = null, string diagnosticStatement = null, string id = null, string snapshotIdentifier = null);
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>RalvoBexStudentLearningObjective</returns>
        RalvoBexStudentLearningObjective GetStudentLearningObjectivesById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>ApiResponse of RalvoBexStudentLearningObjective</returns>
        ApiResponse<RalvoBexStudentLearningObjective> GetStudentLearningObjectivesByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Creates a record from the body alone; the signature has no id, so no identifier can be
        /// supplied for the new record. Unlike Put and Delete, there is no ifMatch parameter, so a
        /// create cannot be made to depend on an existing version tag. The blocking form returns
        /// nothing, so a caller that needs the status code or headers from the reply must call
        /// PostStudentLearningObjectiveWithHttpInfo, which returns an ApiResponse of object. The
        /// task-based pair, PostStudentLearningObjectiveAsync and
        /// PostStudentLearningObjectiveAsyncWithHttpInfo, take the same single argument, so all
        /// four create forms must change together. Every other parameter on this interface's
        /// listing and lookup methods is nullable with a null default, but this body parameter has
        /// no default and must be passed. Put takes the same RalvoBexStudentLearningObjective type,
        /// together with an id and an optional ifMatch.
        /// </summary>
        void PostStudentLearningObjective(RalvoBexStudentLearningObjective studentLearningObjective);

        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> PostStudentLearningObjectiveWithHttpInfo(RalvoBexStudentLearningObjective studentLearningObjective);
        /// <param name="ifMatch"> (optional)</param>
        void PutStudentLearningObjective(string id, RalvoBexStudentLearningObjective studentLearningObjective, string ifMatch = null);

        /// <param name="ifMatch"> (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> PutStudentLearningObjectiveWithHttpInfo(string id, RalvoBexStudentLearningObjective studentLearningObjective, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task DeleteStudentLearningObjectiveByIdAsync(string id, string ifMatch = null);

        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteStudentLearningObjectiveByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of List&lt;DeletedResource&gt;</returns>
        System.Threading.Tasks.Task<List<DeletedResource>> DeletesStudentLearningObjectivesAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;DeletedResource&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<DeletedResource>>> DeletesStudentLearningObjectivesAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="gradingPeriodDescriptor"> (optional)</param>
        /// <param name="gradingPeriodSequence"> (optional)</param>
        /// <param name="gradingPeriodSchoolId"> (optional)</param>
        /// <param name="gradingPeriodSchoolYear"> (optional)</param>
        /// <param name="learningObjectiveId"> (optional)</param>
        /// <param name="_namespace"> (optional)</param>
        /// <param name="studentUniqueId"> (optional)</param>
        /// <param name="competencyLevelDescriptor"> (optional)</param>
        /// <param name="diagnosticStatement"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of List&lt;RalvoBexStudentLearningObjective&gt;</returns>
        System.Threading.Tasks.Task<List<RalvoBexStudentLearningObjective>> GetStudentLearningObjectivesAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string gradingPeriodDescriptor = null, int? gradingPeriodSequence = null, int? gradingPeriodSchoolId = null, int? gradingPeriodSchoolYear = null, string learningObjectiveId = null, string _namespace = null, string studentUniqueId = null, string competencyLevelDescriptor = null, string diagnosticStatement = null, string id = null, string snapshotIdentifier = null);

        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="gradingPeriodDescriptor"> (optional)</param>
        /// <param name="gradingPeriodSequence"> (optional)</param>
        /// <param name="gradingPeriodSchoolId"> (optional)</param>
        /// <param name="gradingPeriodSchoolYear"> (optional)</param>
        /// <param name="learningObjectiveId"> (optional)</param>
        /// <param name="_namespace"> (optional)</param>
        /// <param name="studentUniqueId"> (optional)</param>
        /// <param name="competencyLevelDescriptor"> (optional)</param>
        /// <param name="diagnosticStatement"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexStudentLearningObjective&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStudentLearningObjective>>> GetStudentLearningObjectivesAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string gradingPeriodDescriptor = null, int? gradingPeriodSequence = null, int? gradingPeriodSchoolId = null, int? gradingPeriodSchoolYear = null, string learningObjectiveId = null, string _namespace = null, string studentUniqueId = null, string competencyLevelDescriptor = null, string diagnosticStatement = null, string id = null, string snapshotIdentifier = null);
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of RalvoBexStudentLearningObjective</returns>
        System.Threading.Tasks.Task<RalvoBexStudentLearningObjective> GetStudentLearningObjectivesByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexStudentLearningObjective)</returns>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexStudentLearningObjective>> GetStudentLearningObjectivesByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PostStudentLearningObjectiveAsync(RalvoBexStudentLearningObjective studentLearningObjective);

        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<object>> PostStudentLearningObjectiveAsyncWithHttpInfo(RalvoBexStudentLearningObjective studentLearningObjective);
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PutStudentLearningObjectiveAsync(string id, RalvoBexStudentLearningObjective studentLearningObjective, string ifMatch = null);

        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<object>> PutStudentLearningObjectiveAsyncWithHttpInfo(string id, RalvoBexStudentLearningObjective studentLearningObjective, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
