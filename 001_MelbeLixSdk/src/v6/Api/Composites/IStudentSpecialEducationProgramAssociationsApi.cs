using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RestSharp;
using MelbeLix.Sdk.Client;
using System.Linq.Expressions;
using System.Net.Mime;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>

    public interface IStudentSpecialEducationProgramAssociationsApi : IApiAccessor
    {
        /// <summary>
        /// The lowest layer association between Student and ProgramType.
        /// </summary>
        void DeleteStudentSpecialEducationProgramAssociationById(string id, string ifMatch = null);
        /// <summary>
        /// The lowest layer association between Student and ProgramType.
        /// </summary>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> DeleteStudentSpecialEducationProgramAssociationByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// The lowest layer association between Student and ProgramType.
        /// </summary>
        /// <returns>List&lt;TrackedChangesRalvoBexStudentSpecialEducationProgramAssociationDelete&gt;</returns>
        List<Models.Composites.TrackedChangesRalvoBexStudentSpecialEducationProgramAssociationDelete> DeletesStudentSpecialEducationProgramAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The lowest layer association between Student and ProgramType.
        /// </summary>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexStudentSpecialEducationProgramAssociationDelete&gt;</returns>
        ApiResponse<List<Models.Composites.TrackedChangesRalvoBexStudentSpecialEducationProgramAssociationDelete>> DeletesStudentSpecialEducationProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The lowest layer association between Student and ProgramType.
        /// </summary>
        /// <returns>List&lt;RalvoBexStudentSpecialEducationProgramAssociation&gt;</returns>
        List<Models.Composites.RalvoBexStudentSpecialEducationProgramAssociation> GetStudentSpecialEducationProgramAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string specialEducationSettingDescriptor = null, bool? ideaEligibility = null, DateTime? iepBeginDate = null, DateTime? iepEndDate = null, DateTime? iepReviewDate = null, DateTime? lastEvaluationDate = null, bool? medicallyFragile = null, bool? multiplyDisabled = null, double? schoolHoursPerWeek = null, double? specialEducationHoursPerWeek = null, string snapshotIdentifier = null);
        /// <summary>
        /// The lowest layer association between Student and ProgramType.
        /// </summary>
        /// <returns>ApiResponse of List&lt;RalvoBexStudentSpecialEducationProgramAssociation&gt;</returns>
        ApiResponse<List<Models.Composites.RalvoBexStudentSpecialEducationProgramAssociation>> GetStudentSpecialEducationProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string specialEducationSettingDescriptor = null, bool? ideaEligibility = null, DateTime? iepBeginDate = null, DateTime? iepEndDate = null, DateTime? iepReviewDate = null, DateTime? lastEvaluationDate = null, bool? medicallyFragile = null, bool? multiplyDisabled = null, double? schoolHoursPerWeek = null, double? specialEducationHoursPerWeek = null, string snapshotIdentifier = null);
        /// <summary>
        /// The lowest layer association between Student and ProgramType.
        /// </summary>
        /// <returns>RalvoBexStudentSpecialEducationProgramAssociation</returns>
        Models.Composites.RalvoBexStudentSpecialEducationProgramAssociation GetStudentSpecialEducationProgramAssociationsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// The lowest layer association between Student and ProgramType.
        /// </summary>
        /// <returns>ApiResponse of RalvoBexStudentSpecialEducationProgramAssociation</returns>
        ApiResponse<Models.Composites.RalvoBexStudentSpecialEducationProgramAssociation> GetStudentSpecialEducationProgramAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// The lowest layer association between Student and ProgramType.
        /// </summary>
        /// <returns>List&lt;TrackedChangesRalvoBexStudentSpecialEducationProgramAssociationKeyChange&gt;</returns>
        List<Models.Composites.TrackedChangesRalvoBexStudentSpecialEducationProgramAssociationKeyChange> KeyChangesStudentSpecialEducationProgramAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The lowest layer association between Student and ProgramType.
        /// </summary>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexStudentSpecialEducationProgramAssociationKeyChange&gt;</returns>
        ApiResponse<List<Models.Composites.TrackedChangesRalvoBexStudentSpecialEducationProgramAssociationKeyChange>> KeyChangesStudentSpecialEducationProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The lowest layer association between Student and ProgramType.
        /// </summary>
        void PostStudentSpecialEducationProgramAssociation(Models.Composites.RalvoBexStudentSpecialEducationProgramAssociation studentSpecialEducationProgramAssociation);
        /// <summary>
        /// The lowest layer association between Student and ProgramType.
        /// </summary>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> PostStudentSpecialEducationProgramAssociationWithHttpInfo(Models.Composites.RalvoBexStudentSpecialEducationProgramAssociation studentSpecialEducationProgramAssociation);
        /// <summary>
        /// The lowest layer association between Student and ProgramType.
        /// </summary>
        void PutStudentSpecialEducationProgramAssociation(string id, Models.Composites.RalvoBexStudentSpecialEducationProgramAssociation studentSpecialEducationProgramAssociation, string ifMatch = null);
        /// <summary>
        /// The lowest layer association between Student and ProgramType.
        /// </summary>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> PutStudentSpecialEducationProgramAssociationWithHttpInfo(string id, Models.Composites.RalvoBexStudentSpecialEducationProgramAssociation studentSpecialEducationProgramAssociation, string ifMatch = null);


        /// <summary>
        /// The lowest layer association between Student and ProgramType.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task DeleteStudentSpecialEducationProgramAssociationByIdAsync(string id, string ifMatch = null);
        /// <summary>
        /// The lowest layer association between Student and ProgramType.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteStudentSpecialEducationProgramAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// The lowest layer association between Student and ProgramType. &lt;br&gt;DEPRECATED: &lt;b&gt;The operation endpoint is deprecated and will be removed in a future major version release.&lt;/b&gt; Please migrate to use the optimized version.&lt;br&gt;&lt;br&gt;Provides a set of deletion events, such that rows which match the query criteria at the time of the most recent change snapshot will be enumerable by clients in order to support local replication of resource records.&lt;br&gt;&lt;br&gt;The deletion events provide information about recently deleted rows, but do not represent the full set of deleted rows for the resource. Only enough information to identify the row and a change version is provided in the deletion event. Therefore, this should be considered an additive source of deletion events, supporting the primary deletion method of marking deleted rows as IsDeleted=true in the existing replication support (as detailed in the this document&apos;s description of &quot;The Change Query Feature&quot;).&lt;br&gt;&lt;br&gt;Clients should process deletion events after the full set of tracked changes are enumerated, to ensure that rows which are updated at some point but deleted later (while looping through the query results) are eventually processed in the correct order.  
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexStudentSpecialEducationProgramAssociationDelete&gt;</returns>
        System.Threading.Tasks.Task<List<Models.Composites.TrackedChangesRalvoBexStudentSpecialEducationProgramAssociationDelete>> DeletesStudentSpecialEducationProgramAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The lowest layer association between Student and ProgramType. &lt;br&gt;DEPRECATED: &lt;b&gt;The operation endpoint is deprecated and will be removed in a future major version release.&lt;/b&gt; Please migrate to use the optimized version.&lt;br&gt;&lt;br&gt;Provides a set of deletion events, such that rows which match the query criteria at the time of the most recent change snapshot will be enumerable by clients in order to support local replication of resource records.&lt;br&gt;&lt;br&gt;The deletion events provide information about recently deleted rows, but do not represent the full set of deleted rows for the resource. Only enough information to identify the row and a change version is provided in the deletion event. Therefore, this should be considered an additive source of deletion events, supporting the primary deletion method of marking deleted rows as IsDeleted=true in the existing replication support (as detailed in the this document&apos;s description of &quot;The Change Query Feature&quot;).&lt;br&gt;&lt;br&gt;Clients should process deletion events after the full set of tracked changes are enumerated, to ensure that rows which are updated at some point but deleted later (while looping through the query results) are eventually processed in the correct order.  
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexStudentSpecialEducationProgramAssociationDelete&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<Models.Composites.TrackedChangesRalvoBexStudentSpecialEducationProgramAssociationDelete>>> DeletesStudentSpecialEducationProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The lowest layer association between Student and ProgramType.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="beginDate"> (optional)</param>
        /// <param name="educationOrganizationId"> (optional)</param>
        /// <param name="programEducationOrganizationId"> (optional)</param>
        /// <param name="programName"> (optional)</param>
        /// <param name="programTypeDescriptor"> (optional)</param>
        /// <param name="studentUniqueId"> (optional)</param>
        /// <param name="specialEducationSettingDescriptor"> (optional)</param>
        /// <param name="ideaEligibility"> (optional)</param>
        /// <param name="iepBeginDate"> (optional)</param>
        /// <param name="iepEndDate"> (optional)</param>
        /// <param name="iepReviewDate"> (optional)</param>
        /// <param name="lastEvaluationDate"> (optional)</param>
        /// <param name="medicallyFragile"> (optional)</param>
        /// <param name="multiplyDisabled"> (optional)</param>
        /// <param name="schoolHoursPerWeek"> (optional)</param>
        /// <param name="specialEducationHoursPerWeek"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of List&lt;RalvoBexStudentSpecialEducationProgramAssociation&gt;</returns>
        System.Threading.Tasks.Task<List<Models.Composites.RalvoBexStudentSpecialEducationProgramAssociation>> GetStudentSpecialEducationProgramAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string specialEducationSettingDescriptor = null, bool? ideaEligibility = null, DateTime? iepBeginDate = null, DateTime? iepEndDate = null, DateTime? iepReviewDate = null, DateTime? lastEvaluationDate = null, bool? medicallyFragile = null, bool? multiplyDisabled = null, double? schoolHoursPerWeek = null, double? specialEducationHoursPerWeek = null, string snapshotIdentifier = null);
        /// <summary>
        /// The lowest layer association between Student and ProgramType.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="beginDate"> (optional)</param>
        /// <param name="educationOrganizationId"> (optional)</param>
        /// <param name="programEducationOrganizationId"> (optional)</param>
        /// <param name="programName"> (optional)</param>
        /// <param name="programTypeDescriptor"> (optional)</param>
        /// <param name="studentUniqueId"> (optional)</param>
        /// <param name="specialEducationSettingDescriptor"> (optional)</param>
        /// <param name="ideaEligibility"> (optional)</param>
        /// <param name="iepBeginDate"> (optional)</param>
        /// <param name="iepEndDate"> (optional)</param>
        /// <param name="iepReviewDate"> (optional)</param>
        /// <param name="lastEvaluationDate"> (optional)</param>
        /// <param name="medicallyFragile"> (optional)</param>
        /// <param name="multiplyDisabled"> (optional)</param>
        /// <param name="schoolHoursPerWeek"> (optional)</param>
        /// <param name="specialEducationHoursPerWeek"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexStudentSpecialEducationProgramAssociation&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<Models.Composites.RalvoBexStudentSpecialEducationProgramAssociation>>> GetStudentSpecialEducationProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string specialEducationSettingDescriptor = null, bool? ideaEligibility = null, DateTime? iepBeginDate = null, DateTime? iepEndDate = null, DateTime? iepReviewDate = null, DateTime? lastEvaluationDate = null, bool? medicallyFragile = null, bool? multiplyDisabled = null, double? schoolHoursPerWeek = null, double? specialEducationHoursPerWeek = null, string snapshotIdentifier = null);
        /// <summary>
        /// The lowest layer association between Student and ProgramType.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of RalvoBexStudentSpecialEducationProgramAssociation</returns>
        System.Threading.Tasks.Task<Models.Composites.RalvoBexStudentSpecialEducationProgramAssociation> GetStudentSpecialEducationProgramAssociationsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// The lowest layer association between Student and ProgramType.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexStudentSpecialEducationProgramAssociation)</returns>
        System.Threading.Tasks.Task<ApiResponse<Models.Composites.RalvoBexStudentSpecialEducationProgramAssociation>> GetStudentSpecialEducationProgramAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// The lowest layer association between Student and ProgramType. &lt;br&gt;DEPRECATED: &lt;b&gt;The operation endpoint is deprecated and will be removed in a future major version release.&lt;/b&gt; Please migrate to use the optimized version.&lt;br&gt;&lt;br&gt;Provides a set of key-change events, such that rows which match the query criteria at the time of the most recent change snapshot will be enumerable by clients in order to support local replication of resource records, even though key values have changed.&lt;br&gt;&lt;br&gt;The key-change events provide information about recently updated rows where key values have changed, but do not represent the full set of updated rows for the resource. Only enough information about the old and new key values is provided to each key-change event. Therefore, this should be considered an additive source of update events, supporting the primary change-based pagination method of an API (as detailed in the this document&apos;s description of the basic &quot;Change Query Feature&quot;).&lt;br&gt;&lt;br&gt;Clients should process key-change events after the full set of tracked changes are enumerated, to ensure that rows which may be subsequently updated during result processing, are eventually processed.  
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexStudentSpecialEducationProgramAssociationKeyChange&gt;</returns>
        System.Threading.Tasks.Task<List<Models.Composites.TrackedChangesRalvoBexStudentSpecialEducationProgramAssociationKeyChange>> KeyChangesStudentSpecialEducationProgramAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The lowest layer association between Student and ProgramType. &lt;br&gt;DEPRECATED: &lt;b&gt;The operation endpoint is deprecated and will be removed in a future major version release.&lt;/b&gt; Please migrate to use the optimized version.&lt;br&gt;&lt;br&gt;Provides a set of key-change events, such that rows which match the query criteria at the time of the most recent change snapshot will be enumerable by clients in order to support local replication of resource records, even though key values have changed.&lt;br&gt;&lt;br&gt;The key-change events provide information about recently updated rows where key values have changed, but do not represent the full set of updated rows for the resource. Only enough information about the old and new key values is provided to each key-change event. Therefore, this should be considered an additive source of update events, supporting the primary change-based pagination method of an API (as detailed in the this document&apos;s description of the basic &quot;Change Query Feature&quot;).&lt;br&gt;&lt;br&gt;Clients should process key-change events after the full set of tracked changes are enumerated, to ensure that rows which may be subsequently updated during result processing, are eventually processed.  
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexStudentSpecialEducationProgramAssociationKeyChange&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<Models.Composites.TrackedChangesRalvoBexStudentSpecialEducationProgramAssociationKeyChange>>> KeyChangesStudentSpecialEducationProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The lowest layer association between Student and ProgramType.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PostStudentSpecialEducationProgramAssociationAsync(Models.Composites.RalvoBexStudentSpecialEducationProgramAssociation studentSpecialEducationProgramAssociation);
        /// <summary>
        /// The lowest layer association between Student and ProgramType.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<object>> PostStudentSpecialEducationProgramAssociationAsyncWithHttpInfo(Models.Composites.RalvoBexStudentSpecialEducationProgramAssociation studentSpecialEducationProgramAssociation);
        /// <summary>
        /// The lowest layer association between Student and ProgramType.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PutStudentSpecialEducationProgramAssociationAsync(string id, Models.Composites.RalvoBexStudentSpecialEducationProgramAssociation studentSpecialEducationProgramAssociation, string ifMatch = null);
        /// <summary>
        /// The lowest layer association between Student and ProgramType.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<object>> PutStudentSpecialEducationProgramAssociationAsyncWithHttpInfo(string id, Models.Composites.RalvoBexStudentSpecialEducationProgramAssociation studentSpecialEducationProgramAssociation, string ifMatch = null);

    }

}
