using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Net.Mime;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Resources;

namespace RalvoBex.MN.Sdk.Apis.Mnprofile {
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IStudentSection504PlanProgramAssociationsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Deletes
        /// </summary>
        /// <remarks>
        /// Deletes
        /// </remarks>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional, default to 0)</param>
        /// <param name="limit"> (optional, default to 25)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional, default to false)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>List&lt;TrackedChangesMnStudentSection504PlanProgramAssociationDelete&gt;</returns>
        List<TrackedChangesMnStudentSection504PlanProgramAssociationDelete> DeletesStudentSection504PlanProgramAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Deletes
        /// </summary>
        /// <remarks>
        /// Deletes
        /// </remarks>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional, default to 0)</param>
        /// <param name="limit"> (optional, default to 25)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional, default to false)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesMnStudentSection504PlanProgramAssociationDelete&gt;</returns>
        ApiResponse<List<TrackedChangesMnStudentSection504PlanProgramAssociationDelete>> DeletesStudentSection504PlanProgramAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Deletes
        /// </summary>
        /// <remarks>
        /// Deletes
        /// </remarks>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns></returns>
        void DeletestudentSection504PlanProgramAssociationById (string id, string ifMatch = null);

        /// <summary>
        /// Deletes
        /// </summary>
        /// <remarks>
        /// Deletes
        /// </remarks>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> DeletestudentSection504PlanProgramAssociationByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Gets
        /// </summary>
        /// <remarks>
        /// Gets
        /// </remarks>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional, default to 0)</param>
        /// <param name="limit"> (optional, default to 25)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional, default to false)</param>
        /// <param name="beginDate"> (optional)</param>
        /// <param name="educationOrganizationId"> (optional)</param>
        /// <param name="programEducationOrganizationId"> (optional)</param>
        /// <param name="programName"> (optional)</param>
        /// <param name="programTypeDescriptor"> (optional)</param>
        /// <param name="studentUniqueId"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>List&lt;MnStudentSection504PlanProgramAssociation&gt;</returns>
        List<MnStudentSection504PlanProgramAssociation> GetStudentSection504PlanProgramAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string snapshotIdentifier = null);

        /// <summary>
        /// Gets
        /// </summary>
        /// <remarks>
        /// Gets
        /// </remarks>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional, default to 0)</param>
        /// <param name="limit"> (optional, default to 25)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional, default to false)</param>
        /// <param name="beginDate"> (optional)</param>
        /// <param name="educationOrganizationId"> (optional)</param>
        /// <param name="programEducationOrganizationId"> (optional)</param>
        /// <param name="programName"> (optional)</param>
        /// <param name="programTypeDescriptor"> (optional)</param>
        /// <param name="studentUniqueId"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>ApiResponse of List&lt;MnStudentSection504PlanProgramAssociation&gt;</returns>
        ApiResponse<List<MnStudentSection504PlanProgramAssociation>> GetStudentSection504PlanProgramAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Gets
        /// </summary>
        /// <remarks>
        /// Gets
        /// </remarks>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>MnStudentSection504PlanProgramAssociation</returns>
        MnStudentSection504PlanProgramAssociation GetStudentSection504PlanProgramAssociationsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Gets
        /// </summary>
        /// <remarks>
        /// Gets
        /// </remarks>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>ApiResponse of MnStudentSection504PlanProgramAssociation</returns>
        ApiResponse<MnStudentSection504PlanProgramAssociation> GetStudentSection504PlanProgramAssociationsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Gets
        /// </summary>
        /// <remarks>
        /// Gets
        /// </remarks>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional, default to 0)</param>
        /// <param name="limit"> (optional, default to 25)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional, default to false)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>List&lt;TrackedChangesMnStudentSection504PlanProgramAssociationKeyChange&gt;</returns>
        List<TrackedChangesMnStudentSection504PlanProgramAssociationKeyChange> KeyChangesStudentSection504PlanProgramAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Gets
        /// </summary>
        /// <remarks>
        /// Gets
        /// </remarks>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional, default to 0)</param>
        /// <param name="limit"> (optional, default to 25)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional, default to false)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesMnStudentSection504PlanProgramAssociationKeyChange&gt;</returns>
        ApiResponse<List<TrackedChangesMnStudentSection504PlanProgramAssociationKeyChange>> KeyChangesStudentSection504PlanProgramAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Posts
        /// </summary>
        /// <remarks>
        /// Posts
        /// </remarks>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="studentSection504PlanProgramAssociation"></param>
        /// <returns></returns>
        void PoststudentSection504PlanProgramAssociation (MnStudentSection504PlanProgramAssociation studentSection504PlanProgramAssociation);

        /// <summary>
        /// Posts
        /// </summary>
        /// <remarks>
        /// Posts
        /// </remarks>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="studentSection504PlanProgramAssociation"></param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PoststudentSection504PlanProgramAssociationWithHttpInfo (MnStudentSection504PlanProgramAssociation studentSection504PlanProgramAssociation);
        /// <summary>
        /// Puts
        /// </summary>
        /// <remarks>
        /// Puts
        /// </remarks>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="studentSection504PlanProgramAssociation"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns></returns>
        void PutstudentSection504PlanProgramAssociation (string id, MnStudentSection504PlanProgramAssociation studentSection504PlanProgramAssociation, string ifMatch = null);

        /// <summary>
        /// Puts
        /// </summary>
        /// <remarks>
        /// Puts
        /// </remarks>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="studentSection504PlanProgramAssociation"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PutstudentSection504PlanProgramAssociationWithHttpInfo (string id, MnStudentSection504PlanProgramAssociation studentSection504PlanProgramAssociation, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// Deletes
        /// </summary>
        /// <remarks>
        /// Deletes
        /// </remarks>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional, default to 0)</param>
        /// <param name="limit"> (optional, default to 25)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional, default to false)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesMnStudentSection504PlanProgramAssociationDelete&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesMnStudentSection504PlanProgramAssociationDelete>> DeletesStudentSection504PlanProgramAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Deletes
        /// </summary>
        /// <remarks>
        /// Deletes
        /// </remarks>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional, default to 0)</param>
        /// <param name="limit"> (optional, default to 25)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional, default to false)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesMnStudentSection504PlanProgramAssociationDelete&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesMnStudentSection504PlanProgramAssociationDelete>>> DeletesStudentSection504PlanProgramAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Deletes
        /// </summary>
        /// <remarks>
        /// Deletes
        /// </remarks>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task</returns>
        System.Threading.Tasks.Task DeletestudentSection504PlanProgramAssociationByIdAsync (string id, string ifMatch = null);

        /// <summary>
        /// Deletes
        /// </summary>
        /// <remarks>
        /// Deletes
        /// </remarks>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> DeletestudentSection504PlanProgramAssociationByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Gets
        /// </summary>
        /// <remarks>
        /// Gets
        /// </remarks>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional, default to 0)</param>
        /// <param name="limit"> (optional, default to 25)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional, default to false)</param>
        /// <param name="beginDate"> (optional)</param>
        /// <param name="educationOrganizationId"> (optional)</param>
        /// <param name="programEducationOrganizationId"> (optional)</param>
        /// <param name="programName"> (optional)</param>
        /// <param name="programTypeDescriptor"> (optional)</param>
        /// <param name="studentUniqueId"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of List&lt;MnStudentSection504PlanProgramAssociation&gt;</returns>
        System.Threading.Tasks.Task<List<MnStudentSection504PlanProgramAssociation>> GetStudentSection504PlanProgramAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string snapshotIdentifier = null);

        /// <summary>
        /// Gets
        /// </summary>
        /// <remarks>
        /// Gets
        /// </remarks>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional, default to 0)</param>
        /// <param name="limit"> (optional, default to 25)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional, default to false)</param>
        /// <param name="beginDate"> (optional)</param>
        /// <param name="educationOrganizationId"> (optional)</param>
        /// <param name="programEducationOrganizationId"> (optional)</param>
        /// <param name="programName"> (optional)</param>
        /// <param name="programTypeDescriptor"> (optional)</param>
        /// <param name="studentUniqueId"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;MnStudentSection504PlanProgramAssociation&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<MnStudentSection504PlanProgramAssociation>>> GetStudentSection504PlanProgramAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Gets
        /// </summary>
        /// <remarks>
        /// Gets
        /// </remarks>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of MnStudentSection504PlanProgramAssociation</returns>
        System.Threading.Tasks.Task<MnStudentSection504PlanProgramAssociation> GetStudentSection504PlanProgramAssociationsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Gets
        /// </summary>
        /// <remarks>
        /// Gets
        /// </remarks>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of ApiResponse (MnStudentSection504PlanProgramAssociation)</returns>
        System.Threading.Tasks.Task<ApiResponse<MnStudentSection504PlanProgramAssociation>> GetStudentSection504PlanProgramAssociationsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Gets
        /// </summary>
        /// <remarks>
        /// Gets
        /// </remarks>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional, default to 0)</param>
        /// <param name="limit"> (optional, default to 25)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional, default to false)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesMnStudentSection504PlanProgramAssociationKeyChange&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesMnStudentSection504PlanProgramAssociationKeyChange>> KeyChangesStudentSection504PlanProgramAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Gets
        /// </summary>
        /// <remarks>
        /// Gets
        /// </remarks>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional, default to 0)</param>
        /// <param name="limit"> (optional, default to 25)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional, default to false)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesMnStudentSection504PlanProgramAssociationKeyChange&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesMnStudentSection504PlanProgramAssociationKeyChange>>> KeyChangesStudentSection504PlanProgramAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Posts
        /// </summary>
        /// <remarks>
        /// Posts
        /// </remarks>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="studentSection504PlanProgramAssociation"></param>
        /// <returns>Task</returns>
        System.Threading.Tasks.Task PoststudentSection504PlanProgramAssociationAsync (MnStudentSection504PlanProgramAssociation studentSection504PlanProgramAssociation);

        /// <summary>
        /// Posts
        /// </summary>
        /// <remarks>
        /// Posts
        /// </remarks>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="studentSection504PlanProgramAssociation"></param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PoststudentSection504PlanProgramAssociationAsyncWithHttpInfo (MnStudentSection504PlanProgramAssociation studentSection504PlanProgramAssociation);
        /// <summary>
        /// Puts
        /// </summary>
        /// <remarks>
        /// Puts
        /// </remarks>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="studentSection504PlanProgramAssociation"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task</returns>
        System.Threading.Tasks.Task PutstudentSection504PlanProgramAssociationAsync (string id, MnStudentSection504PlanProgramAssociation studentSection504PlanProgramAssociation, string ifMatch = null);

        /// <summary>
        /// Puts
        /// </summary>
        /// <remarks>
        /// Puts
        /// </remarks>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="studentSection504PlanProgramAssociation"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutstudentSection504PlanProgramAssociationAsyncWithHttpInfo (string id, MnStudentSection504PlanProgramAssociation studentSection504PlanProgramAssociation, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
