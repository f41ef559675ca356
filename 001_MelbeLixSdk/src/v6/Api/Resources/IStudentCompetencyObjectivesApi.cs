using System;
using System.Collections.Generic;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Resources;

namespace MelbeLix.Sdk.v6.Api.Resources
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public partial interface IStudentCompetencyObjectivesApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch"></param> (optional)
        void DeleteStudentCompetencyObjectiveById (string id, string ifMatch = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch"></param> (optional)
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> DeleteStudentCompetencyObjectiveByIdWithHttpInfo (string id, string ifMatch = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"></param> (optional)
        /// <param name="limit"></param> (optional)
        /// <param name="minChangeVersion"></param> (optional)
        /// <param name="maxChangeVersion"></param> (optional)
        /// <param name="totalCount"></param> (optional)
        /// <param name="snapshotIdentifier"></param> (optional)
        /// <returns>List&lt;TrackedChangesRalvoBexStudentCompetencyObjectiveDelete&gt;</returns>
        List<TrackedChangesRalvoBexStudentCompetencyObjectiveDelete> DeletesStudentCompetencyObjectives (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"></param> (optional)
        /// <param name="limit"></param> (optional)
        /// <param name="minChangeVersion"></param> (optional)
        /// <param name="maxChangeVersion"></param> (optional)
        /// <param name="totalCount"></param> (optional)
        /// <param name="snapshotIdentifier"></param> (optional)
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexStudentCompetencyObjectiveDelete&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexStudentCompetencyObjectiveDelete>> DeletesStudentCompetencyObjectivesWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"></param> (optional)
        /// <param name="limit"></param> (optional)
        /// <param name="minChangeVersion"></param> (optional)
        /// <param name="maxChangeVersion"></param> (optional)
        /// <param name="totalCount"></param> (optional)
        /// <param name="objectiveEducationOrganizationId"></param> (optional)
        /// <param name="objective"></param> (optional)
        /// <param name="objectiveGradeLevelDescriptor"></param> (optional)
        /// <param name="gradingPeriodDescriptor"></param> (optional)
        /// <param name="gradingPeriodSequence"></param> (optional)
        /// <param name="gradingPeriodSchoolId"></param> (optional)
        /// <param name="gradingPeriodSchoolYear"></param> (optional)
        /// <param name="studentUniqueId"></param> (optional)
        /// <param name="competencyLevelDescriptor"></param> (optional)
        /// <param name="diagnosticStatement"></param> (optional)
        /// <param name="id"></param> (optional)
        /// <param name="snapshotIdentifier"></param> (optional)
        /// <returns>List&lt;RalvoBexStudentCompetencyObjective&gt;</returns>
        List<RalvoBexStudentCompetencyObjective> GetStudentCompetencyObjectives (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? objectiveEducationOrganizationId = null, string objective = null, string objectiveGradeLevelDescriptor = null, string gradingPeriodDescriptor = null, int? gradingPeriodSequence = null, int? gradingPeriodSchoolId = null, int? gradingPeriodSchoolYear = null, string studentUniqueId = null, string competencyLevelDescriptor = null, string diagnosticStatement = null, string id = null, string snapshotIdentifier = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"></param> (optional)
        /// <param name="limit"></param> (optional)
        /// <param name="minChangeVersion"></param> (optional)
        /// <param name="maxChangeVersion"></param> (optional)
        /// <param name="totalCount"></param> (optional)
        /// <param name="objectiveEducationOrganizationId"></param> (optional)
        /// <param name="objective"></param> (optional)
        /// <param name="objectiveGradeLevelDescriptor"></param> (optional)
        /// <param name="gradingPeriodDescriptor"></param> (optional)
        /// <param name="gradingPeriodSequence"></param> (optional)
        /// <param name="gradingPeriodSchoolId"></param> (optional)
        /// <param name="gradingPeriodSchoolYear"></param> (optional)
        /// <param name="studentUniqueId"></param> (optional)
        /// <param name="competencyLevelDescriptor"></param> (optional)
        /// <param name="diagnosticStatement"></param> (optional)
        /// <param name="id"></param> (optional)
        /// <param name="snapshotIdentifier"></param> (optional)
        /// <returns>ApiResponse of List&lt;RalvoBexStudentCompetencyObjective&gt;</returns>
        ApiResponse<List<RalvoBexStudentCompetencyObjective>> GetStudentCompetencyObjectivesWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? objectiveEducationOrganizationId = null, string objective = null, string objectiveGradeLevelDescriptor = null, string gradingPeriodDescriptor = null, int? gradingPeriodSequence = null, int? gradingPeriodSchoolId = null, int? gradingPeriodSchoolYear = null, string studentUniqueId = null, string competencyLevelDescriptor = null, string diagnosticStatement = null, string id = null, string snapshotIdentifier = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch"></param> (optional)
        /// <param name="snapshotIdentifier"></param> (optional)
        /// <returns>RalvoBexStudentCompetencyObjective</returns>
        RalvoBexStudentCompetencyObjective GetStudentCompetencyObjectivesById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch"></param> (optional)
        /// <param name="snapshotIdentifier"></param> (optional)
        /// <returns>ApiResponse of RalvoBexStudentCompetencyObjective</returns>
        ApiResponse<RalvoBexStudentCompetencyObjective> GetStudentCompetencyObjectivesByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"></param> (optional)
        /// <param name="limit"></param> (optional)
        /// <param name="minChangeVersion"></param> (optional)
        /// <param name="maxChangeVersion"></param> (optional)
        /// <param name="totalCount"></param> (optional)
        /// <param name="snapshotIdentifier"></param> (optional)
        /// <returns>List&lt;TrackedChangesRalvoBexStudentCompetencyObjectiveKeyChange&gt;</returns>
        List<TrackedChangesRalvoBexStudentCompetencyObjectiveKeyChange> KeyChangesStudentCompetencyObjectives (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"></param> (optional)
        /// <param name="limit"></param> (optional)
        /// <param name="minChangeVersion"></param> (optional)
        /// <param name="maxChangeVersion"></param> (optional)
        /// <param name="totalCount"></param> (optional)
        /// <param name="snapshotIdentifier"></param> (optional)
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexStudentCompetencyObjectiveKeyChange&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexStudentCompetencyObjectiveKeyChange>> KeyChangesStudentCompetencyObjectivesWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="studentCompetencyObjective"></param>
        void PostStudentCompetencyObjective (RalvoBexStudentCompetencyObjective studentCompetencyObjective);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="studentCompetencyObjective"></param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> PostStudentCompetencyObjectiveWithHttpInfo (RalvoBexStudentCompetencyObjective studentCompetencyObjective);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="studentCompetencyObjective"></param>
        /// <param name="ifMatch"></param> (optional)
        void PutStudentCompetencyObjective (string id, RalvoBexStudentCompetencyObjective studentCompetencyObjective, string ifMatch = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="studentCompetencyObjective"></param>
        /// <param name="ifMatch"></param> (optional)
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> PutStudentCompetencyObjectiveWithHttpInfo (string id, RalvoBexStudentCompetencyObjective studentCompetencyObjective, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch"></param> (optional)
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task DeleteStudentCompetencyObjectiveByIdAsync (string id, string ifMatch = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch"></param> (optional)
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteStudentCompetencyObjectiveByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"></param> (optional)
        /// <param name="limit"></param> (optional)
        /// <param name="minChangeVersion"></param> (optional)
        /// <param name="maxChangeVersion"></param> (optional)
        /// <param name="totalCount"></param> (optional)
        /// <param name="snapshotIdentifier"></param> (optional)
        /// <returns>Task of List&lt;TrackedChangesRalvoBexStudentCompetencyObjectiveDelete&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentCompetencyObjectiveDelete>> DeletesStudentCompetencyObjectivesAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"></param> (optional)
        /// <param name="limit"></param> (optional)
        /// <param name="minChangeVersion"></param> (optional)
        /// <param name="maxChangeVersion"></param> (optional)
        /// <param name="totalCount"></param> (optional)
        /// <param name="snapshotIdentifier"></param> (optional)
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexStudentCompetencyObjectiveDelete&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentCompetencyObjectiveDelete>>> DeletesStudentCompetencyObjectivesAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"></param> (optional)
        /// <param name="limit"></param> (optional)
        /// <param name="minChangeVersion"></param> (optional)
        /// <param name="maxChangeVersion"></param> (optional)
        /// <param name="totalCount"></param> (optional)
        /// <param name="objectiveEducationOrganizationId"></param> (optional)
        /// <param name="objective"></param> (optional)
        /// <param name="objectiveGradeLevelDescriptor"></param> (optional)
        /// <param name="gradingPeriodDescriptor"></param> (optional)
        /// <param name="gradingPeriodSequence"></param> (optional)
        /// <param name="gradingPeriodSchoolId"></param> (optional)
        /// <param name="gradingPeriodSchoolYear"></param> (optional)
        /// <param name="studentUniqueId"></param> (optional)
        /// <param name="competencyLevelDescriptor"></param> (optional)
        /// <param name="diagnosticStatement"></param> (optional)
        /// <param name="id"></param> (optional)
        /// <param name="snapshotIdentifier"></param> (optional)
        /// <returns>Task of List&lt;RalvoBexStudentCompetencyObjective&gt;</returns>
        System.Threading.Tasks.Task<List<RalvoBexStudentCompetencyObjective>> GetStudentCompetencyObjectivesAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? objectiveEducationOrganizationId = null, string objective = null, string objectiveGradeLevelDescriptor = null, string gradingPeriodDescriptor = null, int? gradingPeriodSequence = null, int? gradingPeriodSchoolId = null, int? gradingPeriodSchoolYear = null, string studentUniqueId = null, string competencyLevelDescriptor = null, string diagnosticStatement = null, string id = null, string snapshotIdentifier = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"></param> (optional)
        /// <param name="limit"></param> (optional)
        /// <param name="minChangeVersion"></param> (optional)
        /// <param name="maxChangeVersion"></param> (optional)
        /// <param name="totalCount"></param> (optional)
        /// <param name="objectiveEducationOrganizationId"></param> (optional)
        /// <param name="objective"></param> (optional)
        /// <param name="objectiveGradeLevelDescriptor"></param> (optional)
        /// <param name="gradingPeriodDescriptor"></param> (optional)
        /// <param name="gradingPeriodSequence"></param> (optional)
        /// <param name="gradingPeriodSchoolId"></param> (optional)
        /// <param name="gradingPeriodSchoolYear"></param> (optional)
        /// <param name="studentUniqueId"></param> (optional)
        /// <param name="competencyLevelDescriptor"></param> (optional)
        /// <param name="diagnosticStatement"></param> (optional)
        /// <param name="id"></param> (optional)
        /// <param name="snapshotIdentifier"></param> (optional)
        /// <returns>Task of ApiResponse (List&lt;RalvoBexStudentCompetencyObjective&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStudentCompetencyObjective>>> GetStudentCompetencyObjectivesAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? objectiveEducationOrganizationId = null, string objective = null, string objectiveGradeLevelDescriptor = null, string gradingPeriodDescriptor = null, int? gradingPeriodSequence = null, int? gradingPeriodSchoolId = null, int? gradingPeriodSchoolYear = null, string studentUniqueId = null, string competencyLevelDescriptor = null, string diagnosticStatement = null, string id = null, string snapshotIdentifier = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch"></param> (optional)
        /// <param name="snapshotIdentifier"></param> (optional)
        /// <returns>Task of RalvoBexStudentCompetencyObjective</returns>
        System.Threading.Tasks.Task<RalvoBexStudentCompetencyObjective> GetStudentCompetencyObjectivesByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch"></param> (optional)
        /// <param name="snapshotIdentifier"></param> (optional)
        /// <returns>Task of ApiResponse (RalvoBexStudentCompetencyObjective)</returns>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexStudentCompetencyObjective>> GetStudentCompetencyObjectivesByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"></param> (optional)
        /// <param name="limit"></param> (optional)
        /// <param name="minChangeVersion"></param> (optional)
        /// <param name="maxChangeVersion"></param> (optional)
        /// <param name="totalCount"></param> (optional)
        /// <param name="snapshotIdentifier"></param> (optional)
        /// <returns>Task of List&lt;TrackedChangesRalvoBexStudentCompetencyObjectiveKeyChange&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentCompetencyObjectiveKeyChange>> KeyChangesStudentCompetencyObjectivesAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"></param> (optional)
        /// <param name="limit"></param> (optional)
        /// <param name="minChangeVersion"></param> (optional)
        /// <param name="maxChangeVersion"></param> (optional)
        /// <param name="totalCount"></param> (optional)
        /// <param name="snapshotIdentifier"></param> (optional)
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexStudentCompetencyObjectiveKeyChange&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentCompetencyObjectiveKeyChange>>> KeyChangesStudentCompetencyObjectivesAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="studentCompetencyObjective"></param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PostStudentCompetencyObjectiveAsync (RalvoBexStudentCompetencyObjective studentCompetencyObjective);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="studentCompetencyObjective"></param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<object>> PostStudentCompetencyObjectiveAsyncWithHttpInfo (RalvoBexStudentCompetencyObjective studentCompetencyObjective);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="studentCompetencyObjective"></param>
        /// <param name="ifMatch"></param> (optional)
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PutStudentCompetencyObjectiveAsync (string id, RalvoBexStudentCompetencyObjective studentCompetencyObjective, string ifMatch = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="studentCompetencyObjective"></param>
        /// <param name="ifMatch"></param> (optional)
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<object>> PutStudentCompetencyObjectiveAsyncWithHttpInfo (string id, RalvoBexStudentCompetencyObjective studentCompetencyObjective, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
