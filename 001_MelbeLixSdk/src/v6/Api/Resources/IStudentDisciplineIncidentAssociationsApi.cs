using System;
using System.Collections.Generic;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Resources;

namespace MelbeLix.Sdk.v6.Api.Resources
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public partial interface IStudentDisciplineIncidentAssociationsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch"></param> (optional)
        void DeleteStudentDisciplineIncidentAssociationById (string id, string ifMatch = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch"></param> (optional)
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> DeleteStudentDisciplineIncidentAssociationByIdWithHttpInfo (string id, string ifMatch = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"></param> (optional)
        /// <param name="limit"></param> (optional)
        /// <param name="minChangeVersion"></param> (optional)
        /// <param name="maxChangeVersion"></param> (optional)
        /// <param name="totalCount"></param> (optional)
        /// <param name="snapshotIdentifier"></param> (optional)
        /// <returns>List&lt;TrackedChangesRalvoBexStudentDisciplineIncidentAssociationDelete&gt;</returns>
        List<TrackedChangesRalvoBexStudentDisciplineIncidentAssociationDelete> DeletesStudentDisciplineIncidentAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"></param> (optional)
        /// <param name="limit"></param> (optional)
        /// <param name="minChangeVersion"></param> (optional)
        /// <param name="maxChangeVersion"></param> (optional)
        /// <param name="totalCount"></param> (optional)
        /// <param name="snapshotIdentifier"></param> (optional)
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexStudentDisciplineIncidentAssociationDelete&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexStudentDisciplineIncidentAssociationDelete>> DeletesStudentDisciplineIncidentAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"></param> (optional)
        /// <param name="limit"></param> (optional)
        /// <param name="minChangeVersion"></param> (optional)
        /// <param name="maxChangeVersion"></param> (optional)
        /// <param name="totalCount"></param> (optional)
        /// <param name="incidentIdentifier"></param> (optional)
        /// <param name="schoolId"></param> (optional)
        /// <param name="studentUniqueId"></param> (optional)
        /// <param name="studentParticipationCodeDescriptor"></param> (optional)
        /// <param name="id"></param> (optional)
        /// <param name="snapshotIdentifier"></param> (optional)
        /// <returns>List&lt;RalvoBexStudentDisciplineIncidentAssociation&gt;</returns>
        List<RalvoBexStudentDisciplineIncidentAssociation> GetStudentDisciplineIncidentAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string incidentIdentifier = null, int? schoolId = null, string studentUniqueId = null, string studentParticipationCodeDescriptor = null, string id = null, string snapshotIdentifier = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"></param> (optional)
        /// <param name="limit"></param> (optional)
        /// <param name="minChangeVersion"></param> (optional)
        /// <param name="maxChangeVersion"></param> (optional)
        /// <param name="totalCount"></param> (optional)
        /// <param name="incidentIdentifier"></param> (optional)
        /// <param name="schoolId"></param> (optional)
        /// <param name="studentUniqueId"></param> (optional)
        /// <param name="studentParticipationCodeDescriptor"></param> (optional)
        /// <param name="id"></param> (optional)
        /// <param name="snapshotIdentifier"></param> (optional)
        /// <returns>ApiResponse of List&lt;RalvoBexStudentDisciplineIncidentAssociation&gt;</returns>
        ApiResponse<List<RalvoBexStudentDisciplineIncidentAssociation>> GetStudentDisciplineIncidentAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string incidentIdentifier = null, int? schoolId = null, string studentUniqueId = null, string studentParticipationCodeDescriptor = null, string id = null, string snapshotIdentifier = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch"></param> (optional)
        /// <param name="snapshotIdentifier"></param> (optional)
        /// <returns>RalvoBexStudentDisciplineIncidentAssociation</returns>
        RalvoBexStudentDisciplineIncidentAssociation GetStudentDisciplineIncidentAssociationsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch"></param> (optional)
        /// <param name="snapshotIdentifier"></param> (optional)
        /// <returns>ApiResponse of RalvoBexStudentDisciplineIncidentAssociation</returns>
        ApiResponse<RalvoBexStudentDisciplineIncidentAssociation> GetStudentDisciplineIncidentAssociationsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"></param> (optional)
        /// <param name="limit"></param> (optional)
        /// <param name="minChangeVersion"></param> (optional)
        /// <param name="maxChangeVersion"></param> (optional)
        /// <param name="totalCount"></param> (optional)
        /// <param name="snapshotIdentifier"></param> (optional)
        /// <returns>List&lt;TrackedChangesRalvoBexStudentDisciplineIncidentAssociationKeyChange&gt;</returns>
        List<TrackedChangesRalvoBexStudentDisciplineIncidentAssociationKeyChange> KeyChangesStudentDisciplineIncidentAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"></param> (optional)
        /// <param name="limit"></param> (optional)
        /// <param name="minChangeVersion"></param> (optional)
        /// <param name="maxChangeVersion"></param> (optional)
        /// <param name="totalCount"></param> (optional)
        /// <param name="snapshotIdentifier"></param> (optional)
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexStudentDisciplineIncidentAssociationKeyChange&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexStudentDisciplineIncidentAssociationKeyChange>> KeyChangesStudentDisciplineIncidentAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="studentDisciplineIncidentAssociation"></param>
        void PostStudentDisciplineIncidentAssociation (RalvoBexStudentDisciplineIncidentAssociation studentDisciplineIncidentAssociation);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="studentDisciplineIncidentAssociation"></param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> PostStudentDisciplineIncidentAssociationWithHttpInfo (RalvoBexStudentDisciplineIncidentAssociation studentDisciplineIncidentAssociation);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="studentDisciplineIncidentAssociation"></param>
        /// <param name="ifMatch"></param> (optional)
        void PutStudentDisciplineIncidentAssociation (string id, RalvoBexStudentDisciplineIncidentAssociation studentDisciplineIncidentAssociation, string ifMatch = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="studentDisciplineIncidentAssociation"></param>
        /// <param name="ifMatch"></param> (optional)
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> PutStudentDisciplineIncidentAssociationWithHttpInfo (string id, RalvoBexStudentDisciplineIncidentAssociation studentDisciplineIncidentAssociation, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch"></param> (optional)
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task DeleteStudentDisciplineIncidentAssociationByIdAsync (string id, string ifMatch = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch"></param> (optional)
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteStudentDisciplineIncidentAssociationByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"></param> (optional)
        /// <param name="limit"></param> (optional)
        /// <param name="minChangeVersion"></param> (optional)
        /// <param name="maxChangeVersion"></param> (optional)
        /// <param name="totalCount"></param> (optional)
        /// <param name="snapshotIdentifier"></param> (optional)
        /// <returns>Task of List&lt;TrackedChangesRalvoBexStudentDisciplineIncidentAssociationDelete&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentDisciplineIncidentAssociationDelete>> DeletesStudentDisciplineIncidentAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"></param> (optional)
        /// <param name="limit"></param> (optional)
        /// <param name="minChangeVersion"></param> (optional)
        /// <param name="maxChangeVersion"></param> (optional)
        /// <param name="totalCount"></param> (optional)
        /// <param name="snapshotIdentifier"></param> (optional)
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexStudentDisciplineIncidentAssociationDelete&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentDisciplineIncidentAssociationDelete>>> DeletesStudentDisciplineIncidentAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"></param> (optional)
        /// <param name="limit"></param> (optional)
        /// <param name="minChangeVersion"></param> (optional)
        /// <param name="maxChangeVersion"></param> (optional)
        /// <param name="totalCount"></param> (optional)
        /// <param name="incidentIdentifier"></param> (optional)
        /// <param name="schoolId"></param> (optional)
        /// <param name="studentUniqueId"></param> (optional)
        /// <param name="studentParticipationCodeDescriptor"></param> (optional)
        /// <param name="id"></param> (optional)
        /// <param name="snapshotIdentifier"></param> (optional)
        /// <returns>Task of List&lt;RalvoBexStudentDisciplineIncidentAssociation&gt;</returns>
        System.Threading.Tasks.Task<List<RalvoBexStudentDisciplineIncidentAssociation>> GetStudentDisciplineIncidentAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string incidentIdentifier = null, int? schoolId = null, string studentUniqueId = null, string studentParticipationCodeDescriptor = null, string id = null, string snapshotIdentifier = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"></param> (optional)
        /// <param name="limit"></param> (optional)
        /// <param name="minChangeVersion"></param> (optional)
        /// <param name="maxChangeVersion"></param> (optional)
        /// <param name="totalCount"></param> (optional)
        /// <param name="incidentIdentifier"></param> (optional)
        /// <param name="schoolId"></param> (optional)
        /// <param name="studentUniqueId"></param> (optional)
        /// <param name="studentParticipationCodeDescriptor"></param> (optional)
        /// <param name="id"></param> (optional)
        /// <param name="snapshotIdentifier"></param> (optional)
        /// <returns>Task of ApiResponse (List&lt;RalvoBexStudentDisciplineIncidentAssociation&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStudentDisciplineIncidentAssociation>>> GetStudentDisciplineIncidentAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string incidentIdentifier = null, int? schoolId = null, string studentUniqueId = null, string studentParticipationCodeDescriptor = null, string id = null, string snapshotIdentifier = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch"></param> (optional)
        /// <param name="snapshotIdentifier"></param> (optional)
        /// <returns>Task of RalvoBexStudentDisciplineIncidentAssociation</returns>
        System.Threading.Tasks.Task<RalvoBexStudentDisciplineIncidentAssociation> GetStudentDisciplineIncidentAssociationsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch"></param> (optional)
        /// <param name="snapshotIdentifier"></param> (optional)
        /// <returns>Task of ApiResponse (RalvoBexStudentDisciplineIncidentAssociation)</returns>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexStudentDisciplineIncidentAssociation>> GetStudentDisciplineIncidentAssociationsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"></param> (optional)
        /// <param name="limit"></param> (optional)
        /// <param name="minChangeVersion"></param> (optional)
        /// <param name="maxChangeVersion"></param> (optional)
        /// <param name="totalCount"></param> (optional)
        /// <param name="snapshotIdentifier"></param> (optional)
        /// <returns>Task of List&lt;TrackedChangesRalvoBexStudentDisciplineIncidentAssociationKeyChange&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentDisciplineIncidentAssociationKeyChange>> KeyChangesStudentDisciplineIncidentAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"></param> (optional)
        /// <param name="limit"></param> (optional)
        /// <param name="minChangeVersion"></param> (optional)
        /// <param name="maxChangeVersion"></param> (optional)
        /// <param name="totalCount"></param> (optional)
        /// <param name="snapshotIdentifier"></param> (optional)
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexStudentDisciplineIncidentAssociationKeyChange&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentDisciplineIncidentAssociationKeyChange>>> KeyChangesStudentDisciplineIncidentAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="studentDisciplineIncidentAssociation"></param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PostStudentDisciplineIncidentAssociationAsync (RalvoBexStudentDisciplineIncidentAssociation studentDisciplineIncidentAssociation);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="studentDisciplineIncidentAssociation"></param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<object>> PostStudentDisciplineIncidentAssociationAsyncWithHttpInfo (RalvoBexStudentDisciplineIncidentAssociation studentDisciplineIncidentAssociation);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="studentDisciplineIncidentAssociation"></param>
        /// <param name="ifMatch"></param> (optional)
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PutStudentDisciplineIncidentAssociationAsync (string id, RalvoBexStudentDisciplineIncidentAssociation studentDisciplineIncidentAssociation, string ifMatch = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="studentDisciplineIncidentAssociation"></param>
        /// <param name="ifMatch"></param> (optional)
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<object>> PutStudentDisciplineIncidentAssociationAsyncWithHttpInfo (string id, RalvoBexStudentDisciplineIncidentAssociation studentDisciplineIncidentAssociation, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
