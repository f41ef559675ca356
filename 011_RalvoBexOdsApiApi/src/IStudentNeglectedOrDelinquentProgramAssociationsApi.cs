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
    public interface IStudentNeglectedOrDelinquentProgramAssociationsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <param name="ifMatch"> (optional)</param>
        void DeleteStudentNeglectedOrDelinquentProgramAssociationById(string id, string ifMatch = null);

        /// <param name="ifMatch"> (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> DeleteStudentNeglectedOrDelinquentProgramAssociationByIdWithHttpInfo(string id, string ifMatch = null);
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>List&lt;DeletedResource&gt;</returns>
        List<DeletedResource> DeletesStudentNeglectedOrDelinquentProgramAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>ApiResponse of List&lt;DeletedResource&gt;</returns>
        ApiResponse<List<DeletedResource>> DeletesStudentNeglectedOrDelinquentProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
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
        /// <param name="neglectedOrDelinquentProgramDescriptor"> (optional)</param>
        /// <param name="elaProgressLevelDescriptor"> (optional)</param>
        /// <param name="mathematicsProgressLevelDescriptor"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>List&lt;RalvoBexStudentNeglectedOrDelinquentProgramAssociation&gt;</returns>
        List<RalvoBexStudentNeglectedOrDelinquentProgramAssociation> GetStudentNeglectedOrDelinquentProgramAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string neglectedOrDelinquentProgramDescriptor = null, string elaProgressLevelDescriptor = null, string mathematicsProgressLevelDescriptor = null, string snapshotIdentifier = null);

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
        /// <param name="neglectedOrDelinquentProgramDescriptor"> (optional)</param>
        /// <param name="elaProgressLevelDescriptor"> (optional)</param>
        /// <param name="mathematicsProgressLevelDescriptor"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexStudentNeglectedOrDelinquentProgramAssociation&gt;</returns>
        ApiResponse<List<RalvoBexStudentNeglectedOrDelinquentProgramAssociation>> GetStudentNeglectedOrDelinquentProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string neglectedOrDelinquentProgramDescriptor = null, string elaProgressLevelDescriptor = null, string mathematicsProgressLevelDescriptor = null, string snapshotIdentifier = null);
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>RalvoBexStudentNeglectedOrDelinquentProgramAssociation</returns>
        RalvoBexStudentNeglectedOrDelinquentProgramAssociation GetStudentNeglectedOrDelinquentProgramAssociationsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>ApiResponse of RalvoBexStudentNeglectedOrDelinquentProgramAssociation</returns>
        ApiResponse<RalvoBexStudentNeglectedOrDelinquentProgramAssociation> GetStudentNeglectedOrDelinquentProgramAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Creates a neglected-or-delinquent program association from the body alone; there is no
        /// id parameter, so the new record's identifier is not supplied here. There is no ifMatch,
        /// unlike Put and Delete, so no version tag can guard a create. The blocking form returns
        /// nothing, so read status or headers through
        /// PostStudentNeglectedOrDelinquentProgramAssociationWithHttpInfo, which returns an
        /// ApiResponse of object. The two task-based forms take the same single argument, so all
        /// four create forms must change together. The listing filters on this interface share the
        /// leading offset, limit, change-version and totalCount parameters with the other two
        /// interfaces. After those come three descriptor strings:
        /// neglectedOrDelinquentProgramDescriptor, elaProgressLevelDescriptor and
        /// mathematicsProgressLevelDescriptor. Each defaults to null, but the body parameter has no
        /// default and must be passed. Put reuses this model type together with an id and an
        /// optional ifMatch.
        /// </summary>
        void PostStudentNeglectedOrDelinquentProgramAssociation(RalvoBexStudentNeglectedOrDelinquentProgramAssociation studentNeglectedOrDelinquentProgramAssociation);

        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> PostStudentNeglectedOrDelinquentProgramAssociationWithHttpInfo(RalvoBexStudentNeglectedOrDelinquentProgramAssociation studentNeglectedOrDelinquentProgramAssociation);
        /// <param name="ifMatch"> (optional)</param>
        void PutStudentNeglectedOrDelinquentProgramAssociation(string id, RalvoBexStudentNeglectedOrDelinquentProgramAssociation studentNeglectedOrDelinquentProgramAssociation, string ifMatch = null);

        /// <param name="ifMatch"> (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> PutStudentNeglectedOrDelinquentProgramAssociationWithHttpInfo(string id, RalvoBexStudentNeglectedOrDelinquentProgramAssociation studentNeglectedOrDelinquentProgramAssociation, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task DeleteStudentNeglectedOrDelinquentProgramAssociationByIdAsync(string id, string ifMatch = null);

        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteStudentNeglectedOrDelinquentProgramAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of List&lt;DeletedResource&gt;</returns>
        System.Threading.Tasks.Task<List<DeletedResource>> DeletesStudentNeglectedOrDelinquentProgramAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;DeletedResource&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<DeletedResource>>> DeletesStudentNeglectedOrDelinquentProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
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
        /// <param name="neglectedOrDelinquentProgramDescriptor"> (optional)</param>
        /// <param name="elaProgressLevelDescriptor"> (optional)</param>
        /// <param name="mathematicsProgressLevelDescriptor"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of List&lt;RalvoBexStudentNeglectedOrDelinquentProgramAssociation&gt;</returns>
        System.Threading.Tasks.Task<List<RalvoBexStudentNeglectedOrDelinquentProgramAssociation>> GetStudentNeglectedOrDelinquentProgramAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string neglectedOrDelinquentProgramDescriptor = null, string elaProgressLevelDescriptor = null, string mathematicsProgressLevelDescriptor = null, string snapshotIdentifier = null);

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
        /// <param name="neglectedOrDelinquentProgramDescriptor"> (optional)</param>
        /// <param name="elaProgressLevelDescriptor"> (optional)</param>
        /// <param name="mathematicsProgressLevelDescriptor"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexStudentNeglectedOrDelinquentProgramAssociation&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStudentNeglectedOrDelinquentProgramAssociation>>> GetStudentNeglectedOrDelinquentProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string neglectedOrDelinquentProgramDescriptor = null, string elaProgressLevelDescriptor = null, string mathematicsProgressLevelDescriptor = null, string snapshotIdentifier = null);
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of RalvoBexStudentNeglectedOrDelinquentProgramAssociation</returns>
        System.Threading.Tasks.Task<RalvoBexStudentNeglectedOrDelinquentProgramAssociation> GetStudentNeglectedOrDelinquentProgramAssociationsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexStudentNeglectedOrDelinquentProgramAssociation)</returns>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexStudentNeglectedOrDelinquentProgramAssociation>> GetStudentNeglectedOrDelinquentProgramAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PostStudentNeglectedOrDelinquentProgramAssociationAsync(RalvoBexStudentNeglectedOrDelinquentProgramAssociation studentNeglectedOrDelinquentProgramAssociation);

        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<object>> PostStudentNeglectedOrDelinquentProgramAssociationAsyncWithHttpInfo(RalvoBexStudentNeglectedOrDelinquentProgramAssociation studentNeglectedOrDelinquentProgramAssociation);
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PutStudentNeglectedOrDelinquentProgramAssociationAsync(string id, RalvoBexStudentNeglectedOrDelinquentProgramAssociation studentNeglectedOrDelinquentProgramAssociation, string ifMatch = null);

        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<object>> PutStudentNeglectedOrDelinquentProgramAssociationAsyncWithHttpInfo(string id, RalvoBexStudentNeglectedOrDelinquentProgramAssociation studentNeglectedOrDelinquentProgramAssociation, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
