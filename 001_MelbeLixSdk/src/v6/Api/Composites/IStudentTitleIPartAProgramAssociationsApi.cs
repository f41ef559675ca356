using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RestSharp;
using MelbeLix.Sdk.Client;
using System.Linq.Expressions;
using System.Net.Mime;
using ApiException = MelbeLix.Sdk.Client.ApiException;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>

    public interface IStudentTitleIPartAProgramAssociationsApi : IApiAccessor
    {
        /// <summary>
        /// The lowest layer association between Student and ProgramType.
        /// </summary>
        void DeleteStudentTitleIPartAProgramAssociationById(string id, string ifMatch = null);
        /// <summary>
        /// The lowest layer association between Student and ProgramType.
        /// </summary>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> DeleteStudentTitleIPartAProgramAssociationByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// The lowest layer association between Student and ProgramType.
        /// </summary>
        /// <returns>List&lt;TrackedChangesRalvoBexStudentTitleIPartAProgramAssociationDelete&gt;</returns>
        List<Models.Composites.TrackedChangesRalvoBexStudentTitleIPartAProgramAssociationDelete> DeletesStudentTitleIPartAProgramAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The lowest layer association between Student and ProgramType.
        /// </summary>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexStudentTitleIPartAProgramAssociationDelete&gt;</returns>
        ApiResponse<List<Models.Composites.TrackedChangesRalvoBexStudentTitleIPartAProgramAssociationDelete>> DeletesStudentTitleIPartAProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The lowest layer association between Student and ProgramType.
        /// </summary>
        /// <returns>List&lt;RalvoBexStudentTitleIPartAProgramAssociation&gt;</returns>
        List<Models.Composites.RalvoBexStudentTitleIPartAProgramAssociation> GetStudentTitleIPartAProgramAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string titleIPartAParticipantDescriptor = null, string snapshotIdentifier = null);
        /// <summary>
        /// The lowest layer association between Student and ProgramType.
        /// </summary>
        /// <returns>ApiResponse of List&lt;RalvoBexStudentTitleIPartAProgramAssociation&gt;</returns>
        ApiResponse<List<Models.Composites.RalvoBexStudentTitleIPartAProgramAssociation>> GetStudentTitleIPartAProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string titleIPartAParticipantDescriptor = null, string snapshotIdentifier = null);
        /// <summary>
        /// The lowest layer association between Student and ProgramType.
        /// </summary>
        /// <returns>RalvoBexStudentTitleIPartAProgramAssociation</returns>
        Models.Composites.RalvoBexStudentTitleIPartAProgramAssociation GetStudentTitleIPartAProgramAssociationsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// The lowest layer association between Student and ProgramType.
        /// </summary>
        /// <returns>ApiResponse of RalvoBexStudentTitleIPartAProgramAssociation</returns>
        ApiResponse<Models.Composites.RalvoBexStudentTitleIPartAProgramAssociation> GetStudentTitleIPartAProgramAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// The lowest layer association between Student and ProgramType.
        /// </summary>
        /// <returns>List&lt;TrackedChangesRalvoBexStudentTitleIPartAProgramAssociationKeyChange&gt;</returns>
        List<Models.Composites.TrackedChangesRalvoBexStudentTitleIPartAProgramAssociationKeyChange> KeyChangesStudentTitleIPartAProgramAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The lowest layer association between Student and ProgramType.
        /// </summary>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexStudentTitleIPartAProgramAssociationKeyChange&gt;</returns>
        ApiResponse<List<Models.Composites.TrackedChangesRalvoBexStudentTitleIPartAProgramAssociationKeyChange>> KeyChangesStudentTitleIPartAProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The lowest layer association between Student and ProgramType.
        /// </summary>
        void PostStudentTitleIPartAProgramAssociation(Models.Composites.RalvoBexStudentTitleIPartAProgramAssociation studentTitleIPartAProgramAssociation);
        /// <summary>
        /// The lowest layer association between Student and ProgramType.
        /// </summary>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> PostStudentTitleIPartAProgramAssociationWithHttpInfo(Models.Composites.RalvoBexStudentTitleIPartAProgramAssociation studentTitleIPartAProgramAssociation);
        /// <summary>
        /// The lowest layer association between Student and ProgramType.
        /// </summary>
        void PutStudentTitleIPartAProgramAssociation(string id, Models.Composites.RalvoBexStudentTitleIPartAProgramAssociation studentTitleIPartAProgramAssociation, string ifMatch = null);
        /// <summary>
        /// The lowest layer association between Student and ProgramType.
        /// </summary>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> PutStudentTitleIPartAProgramAssociationWithHttpInfo(string id, Models.Composites.RalvoBexStudentTitleIPartAProgramAssociation studentTitleIPartAProgramAssociation, string ifMatch = null);


        /// <summary>
        /// The lowest layer association between Student and ProgramType.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task DeleteStudentTitleIPartAProgramAssociationByIdAsync(string id, string ifMatch = null);
        /// <summary>
        /// The lowest layer association between Student and ProgramType.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteStudentTitleIPartAProgramAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null);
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
        /// <returns>Task of List&lt;TrackedChangesRalvoBexStudentTitleIPartAProgramAssociationDelete&gt;</returns>
        System.Threading.Tasks.Task<List<Models.Composites.TrackedChangesRalvoBexStudentTitleIPartAProgramAssociationDelete>> DeletesStudentTitleIPartAProgramAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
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
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexStudentTitleIPartAProgramAssociationDelete&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<Models.Composites.TrackedChangesRalvoBexStudentTitleIPartAProgramAssociationDelete>>> DeletesStudentTitleIPartAProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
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
        /// <param name="titleIPartAParticipantDescriptor"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of List&lt;RalvoBexStudentTitleIPartAProgramAssociation&gt;</returns>
        System.Threading.Tasks.Task<List<Models.Composites.RalvoBexStudentTitleIPartAProgramAssociation>> GetStudentTitleIPartAProgramAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string titleIPartAParticipantDescriptor = null, string snapshotIdentifier = null);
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
        /// <param name="titleIPartAParticipantDescriptor"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexStudentTitleIPartAProgramAssociation&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<Models.Composites.RalvoBexStudentTitleIPartAProgramAssociation>>> GetStudentTitleIPartAProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string titleIPartAParticipantDescriptor = null, string snapshotIdentifier = null);
        /// <summary>
        /// The lowest layer association between Student and ProgramType.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of RalvoBexStudentTitleIPartAProgramAssociation</returns>
        System.Threading.Tasks.Task<Models.Composites.RalvoBexStudentTitleIPartAProgramAssociation> GetStudentTitleIPartAProgramAssociationsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// The lowest layer association between Student and ProgramType.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexStudentTitleIPartAProgramAssociation)</returns>
        System.Threading.Tasks.Task<ApiResponse<Models.Composites.RalvoBexStudentTitleIPartAProgramAssociation>> GetStudentTitleIPartAProgramAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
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
        /// <returns>Task of List&lt;TrackedChangesRalvoBexStudentTitleIPartAProgramAssociationKeyChange&gt;</returns>
        System.Threading.Tasks.Task<List<Models.Composites.TrackedChangesRalvoBexStudentTitleIPartAProgramAssociationKeyChange>> KeyChangesStudentTitleIPartAProgramAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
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
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexStudentTitleIPartAProgramAssociationKeyChange&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<Models.Composites.TrackedChangesRalvoBexStudentTitleIPartAProgramAssociationKeyChange>>> KeyChangesStudentTitleIPartAProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The lowest layer association between Student and ProgramType.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PostStudentTitleIPartAProgramAssociationAsync(Models.Composites.RalvoBexStudentTitleIPartAProgramAssociation studentTitleIPartAProgramAssociation);
        /// <summary>
        /// The lowest layer association between Student and ProgramType.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<object>> PostStudentTitleIPartAProgramAssociationAsyncWithHttpInfo(Models.Composites.RalvoBexStudentTitleIPartAProgramAssociation studentTitleIPartAProgramAssociation);
        /// <summary>
        /// The lowest layer association between Student and ProgramType.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PutStudentTitleIPartAProgramAssociationAsync(string id, Models.Composites.RalvoBexStudentTitleIPartAProgramAssociation studentTitleIPartAProgramAssociation, string ifMatch = null);
        /// <summary>
        /// The lowest layer association between Student and ProgramType.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<object>> PutStudentTitleIPartAProgramAssociationAsyncWithHttpInfo(string id, Models.Composites.RalvoBexStudentTitleIPartAProgramAssociation studentTitleIPartAProgramAssociation, string ifMatch = null);

    }

}
