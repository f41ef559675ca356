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
    public interface IStudentMigrantEducationProgramAssociationsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <param name="ifMatch"> (optional)</param>
        void DeleteStudentMigrantEducationProgramAssociationById(string id, string ifMatch = null);

        /// <param name="ifMatch"> (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> DeleteStudentMigrantEducationProgramAssociationByIdWithHttpInfo(string id, string ifMatch = null);
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>List&lt;DeletedResource&gt;</returns>
        List<DeletedResource> DeletesStudentMigrantEducationProgramAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>ApiResponse of List&lt;DeletedResource&gt;</returns>
        ApiResponse<List<DeletedResource>> DeletesStudentMigrantEducationProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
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
        /// <param name="continuationOfServicesReasonDescriptor"> (optional)</param>
        /// <param name="eligibilityExpirationDate"> (optional)</param>
        /// <param name="lastQualifyingMove"> (optional)</param>
        /// <param name="priorityForServices"> (optional)</param>
        /// <param name="qualifyingArrivalDate"> (optional)</param>
        /// <param name="stateResidencyDate"> (optional)</param>
        /// <param name="usInitialEntry"> (optional)</param>
        /// <param name="usInitialSchoolEntry"> (optional)</param>
        /// <param name="usMostRecentEntry"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>List&lt;RalvoBexStudentMigrantEducationProgramAssociation&gt;</returns>
        List<RalvoBexStudentMigrantEducationProgramAssociation> GetStudentMigrantEducationProgramAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string continuationOfServicesReasonDescriptor = null, DateTime? eligibilityExpirationDate = null, DateTime? lastQualifyingMove = null, bool? priorityForServices = null, DateTime? qualifyingArrivalDate = null, DateTime? stateResidencyDate = null, DateTime? usInitialEntry = null, DateTime? usInitialSchoolEntry = null, DateTime? usMostRecentEntry = null, string snapshotIdentifier = null);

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
        /// <param name="continuationOfServicesReasonDescriptor"> (optional)</param>
        /// <param name="eligibilityExpirationDate"> (optional)</param>
        /// <param name="lastQualifyingMove"> (optional)</param>
        /// <param name="priorityForServices"> (optional)</param>
        /// <param name="qualifyingArrivalDate"> (optional)</param>
        /// <param name="stateResidencyDate"> (optional)</param>
        /// <param name="usInitialEntry"> (optional)</param>
        /// <param name="usInitialSchoolEntry"> (optional)</param>
        /// <param name="usMostRecentEntry"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexStudentMigrantEducationProgramAssociation&gt;</returns>
        ApiResponse<List<RalvoBexStudentMigrantEducationProgramAssociation>> GetStudentMigrantEducationProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string continuationOfServicesReasonDescriptor = null, DateTime? eligibilityExpirationDate = null, DateTime? lastQualifyingMove = null, bool? priorityForServices = null, DateTime? qualifyingArrivalDate = null, DateTime? stateResidencyDate = null, DateTime? usInitialEntry = null, DateTime? usInitialSchoolEntry = null, DateTime? usMostRecentEntry = null, string snapshotIdentifier = null);
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>RalvoBexStudentMigrantEducationProgramAssociation</returns>
        RalvoBexStudentMigrantEducationProgramAssociation GetStudentMigrantEducationProgramAssociationsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>ApiResponse of RalvoBexStudentMigrantEducationProgramAssociation</returns>
        ApiResponse<RalvoBexStudentMigrantEducationProgramAssociation> GetStudentMigrantEducationProgramAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Creates a migrant-education program association from the body alone; no id is taken, so
        /// the caller cannot choose the identifier of the new record. There is no ifMatch here,
        /// unlike Put and Delete, so a create cannot be made to depend on a version tag. The
        /// blocking form discards the reply, so use
        /// PostStudentMigrantEducationProgramAssociationWithHttpInfo when the status code or
        /// headers are needed; it returns an ApiResponse of object. The Async and AsyncWithHttpInfo
        /// forms take the same single argument, so a change to this signature must be made in all
        /// four forms. On this interface the listing filters include DateTime values such as
        /// beginDate, eligibilityExpirationDate and usMostRecentEntry, and a bool
        /// priorityForServices. Each is nullable and defaults to null, leaving that filter unset.
        /// The body parameter here has no default and must be passed. Put takes the same
        /// association type plus an id and an optional ifMatch, so both calls share one model.
        /// </summary>
        void PostStudentMigrantEducationProgramAssociation(RalvoBexStudentMigrantEducationProgramAssociation studentMigrantEducationProgramAssociation);

        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> PostStudentMigrantEducationProgramAssociationWithHttpInfo(RalvoBexStudentMigrantEducationProgramAssociation studentMigrantEducationProgramAssociation);
        /// <param name="ifMatch"> (optional)</param>
        void PutStudentMigrantEducationProgramAssociation(string id, RalvoBexStudentMigrantEducationProgramAssociation studentMigrantEducationProgramAssociation, string ifMatch = null);

        /// <param name="ifMatch"> (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> PutStudentMigrantEducationProgramAssociationWithHttpInfo(string id, RalvoBexStudentMigrantEducationProgramAssociation studentMigrantEducationProgramAssociation, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task DeleteStudentMigrantEducationProgramAssociationByIdAsync(string id, string ifMatch = null);

        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteStudentMigrantEducationProgramAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of List&lt;DeletedResource&gt;</returns>
        System.Threading.Tasks.Task<List<DeletedResource>> DeletesStudentMigrantEducationProgramAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;DeletedResource&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<DeletedResource>>> DeletesStudentMigrantEducationProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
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
        /// <param name="continuationOfServicesReasonDescriptor"> (optional)</param>
        /// <param name="eligibilityExpirationDate"> (optional)</param>
        /// <param name="lastQualifyingMove"> (optional)</param>
        /// <param name="priorityForServices"> (optional)</param>
        /// <param name="qualifyingArrivalDate"> (optional)</param>
        /// <param name="stateResidencyDate"> (optional)</param>
        /// <param name="usInitialEntry"> (optional)</param>
        /// <param name="usInitialSchoolEntry"> (optional)</param>
        /// <param name="usMostRecentEntry"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of List&lt;RalvoBexStudentMigrantEducationProgramAssociation&gt;</returns>
        System.Threading.Tasks.Task<List<RalvoBexStudentMigrantEducationProgramAssociation>> GetStudentMigrantEducationProgramAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string continuationOfServicesReasonDescriptor = null, DateTime? eligibilityExpirationDate = null, DateTime? lastQualifyingMove = null, bool? priorityForServices = null, DateTime? qualifyingArrivalDate = null, DateTime? stateResidencyDate = null, DateTime? usInitialEntry = null, DateTime? usInitialSchoolEntry = null, DateTime? usMostRecentEntry = null, string snapshotIdentifier = null);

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
        /// <param name="continuationOfServicesReasonDescriptor"> (optional)</param>
        /// <param name="eligibilityExpirationDate"> (optional)</param>
        /// <param name="lastQualifyingMove"> (optional)</param>
        /// <param name="priorityForServices"> (optional)</param>
        /// <param name="qualifyingArrivalDate"> (optional)</param>
        /// <param name="stateResidencyDate"> (optional)</param>
        /// <param name="usInitialEntry"> (optional)</param>
        /// <param name="usInitialSchoolEntry"> (optional)</param>
        /// <param name="usMostRecentEntry"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexStudentMigrantEducationProgramAssociation&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStudentMigrantEducationProgramAssociation>>> GetStudentMigrantEducationProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string continuationOfServicesReasonDescriptor = null, DateTime? eligibilityExpirationDate = null, DateTime? lastQualifyingMove = null, bool? priorityForServices = null, DateTime? qualifyingArrivalDate = null, DateTime? stateResidencyDate = null, DateTime? usInitialEntry = null, DateTime? usInitialSchoolEntry = null, DateTime? usMostRecentEntry = null, string snapshotIdentifier = null);
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of RalvoBexStudentMigrantEducationProgramAssociation</returns>
        System.Threading.Tasks.Task<RalvoBexStudentMigrantEducationProgramAssociation> GetStudentMigrantEducationProgramAssociationsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexStudentMigrantEducationProgramAssociation)</returns>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexStudentMigrantEducationProgramAssociation>> GetStudentMigrantEducationProgramAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PostStudentMigrantEducationProgramAssociationAsync(RalvoBexStudentMigrantEducationProgramAssociation studentMigrantEducationProgramAssociation);

        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<object>> PostStudentMigrantEducationProgramAssociationAsyncWithHttpInfo(RalvoBexStudentMigrantEducationProgramAssociation studentMigrantEducationProgramAssociation);
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PutStudentMigrantEducationProgramAssociationAsync(string id, RalvoBexStudentMigrantEducationProgramAssociation studentMigrantEducationProgramAssociation, string ifMatch = null);

        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<object>> PutStudentMigrantEducationProgramAssociationAsyncWithHttpInfo(string id, RalvoBexStudentMigrantEducationProgramAssociation studentMigrantEducationProgramAssociation, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
