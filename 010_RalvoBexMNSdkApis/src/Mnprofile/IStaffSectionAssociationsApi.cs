using System.Collections.Generic;
using System.Threading.Tasks;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Resources;

namespace RalvoBex.MN.Sdk.Apis.Mnprofile
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IStaffSectionAssociationsApi : IApiAccessor
    {
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexStaffSectionAssociationDelete&gt;</returns>
        List<TrackedChangesRalvoBexStaffSectionAssociationDelete> DeletesStaffSectionAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexStaffSectionAssociationDelete&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexStaffSectionAssociationDelete>> DeletesStaffSectionAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <param name="id"></param>
        /// <param name="ifMatch"> (optional)</param>
        void DeletestaffSectionAssociationById(string id, string ifMatch = null);

        /// <param name="id"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> DeletestaffSectionAssociationByIdWithHttpInfo(string id, string ifMatch = null);
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="localCourseCode"> (optional)</param>
        /// <param name="schoolId"> (optional)</param>
        /// <param name="schoolYear"> (optional)</param>
        /// <param name="sectionIdentifier"> (optional)</param>
        /// <param name="sessionName"> (optional)</param>
        /// <param name="staffUniqueId"> (optional)</param>
        /// <param name="classroomPositionDescriptor"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>List&lt;RalvoBexStaffSectionAssociation&gt;</returns>
        List<RalvoBexStaffSectionAssociation> GetStaffSectionAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string localCourseCode = null, int? schoolId = null, int? schoolYear = null, string sectionIdentifier = null, string sessionName = null, string staffUniqueId = null, string classroomPositionDescriptor = null, string id = null, string snapshotIdentifier = null);

        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="localCourseCode"> (optional)</param>
        /// <param name="schoolId"> (optional)</param>
        /// <param name="schoolYear"> (optional)</param>
        /// <param name="sectionIdentifier"> (optional)</param>
        /// <param name="sessionName"> (optional)</param>
        /// <param name="staffUniqueId"> (optional)</param>
        /// <param name="classroomPositionDescriptor"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexStaffSectionAssociation&gt;</returns>
        ApiResponse<List<RalvoBexStaffSectionAssociation>> GetStaffSectionAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string localCourseCode = null, int? schoolId = null, int? schoolYear = null, string sectionIdentifier = null, string sessionName = null, string staffUniqueId = null, string classroomPositionDescriptor = null, string id = null, string snapshotIdentifier = null);
        /// <param name="id"></param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>RalvoBexStaffSectionAssociation</returns>
        RalvoBexStaffSectionAssociation GetStaffSectionAssociationsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <param name="id"></param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>ApiResponse of RalvoBexStaffSectionAssociation</returns>
        ApiResponse<RalvoBexStaffSectionAssociation> GetStaffSectionAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexStaffSectionAssociationKeyChange&gt;</returns>
        List<TrackedChangesRalvoBexStaffSectionAssociationKeyChange> KeyChangesStaffSectionAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexStaffSectionAssociationKeyChange&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexStaffSectionAssociationKeyChange>> KeyChangesStaffSectionAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <param name="staffSectionAssociation"></param>
        void PoststaffSectionAssociation(RalvoBexStaffSectionAssociation staffSectionAssociation);

        /// <param name="staffSectionAssociation"></param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> PoststaffSectionAssociationWithHttpInfo(RalvoBexStaffSectionAssociation staffSectionAssociation);
        /// <param name="id"></param>
        /// <param name="staffSectionAssociation"></param>
        /// <param name="ifMatch"> (optional)</param>
        void PutstaffSectionAssociation(string id, RalvoBexStaffSectionAssociation staffSectionAssociation, string ifMatch = null);

        /// <param name="id"></param>
        /// <param name="staffSectionAssociation"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> PutstaffSectionAssociationWithHttpInfo(string id, RalvoBexStaffSectionAssociation staffSectionAssociation, string ifMatch = null);
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexStaffSectionAssociationDelete&gt;</returns>
        Task<List<TrackedChangesRalvoBexStaffSectionAssociationDelete>> DeletesStaffSectionAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexStaffSectionAssociationDelete&gt;)</returns>
        Task<ApiResponse<List<TrackedChangesRalvoBexStaffSectionAssociationDelete>>> DeletesStaffSectionAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <param name="id"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task</returns>
        System.Threading.Tasks.Task DeletestaffSectionAssociationByIdAsync(string id, string ifMatch = null);

        /// <param name="id"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        Task<ApiResponse<object>> DeletestaffSectionAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="localCourseCode"> (optional)</param>
        /// <param name="schoolId"> (optional)</param>
        /// <param name="schoolYear"> (optional)</param>
        /// <param name="sectionIdentifier"> (optional)</param>
        /// <param name="sessionName"> (optional)</param>
        /// <param name="staffUniqueId"> (optional)</param>
        /// <param name="classroomPositionDescriptor"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of List&lt;RalvoBexStaffSectionAssociation&gt;</returns>
        Task<List<RalvoBexStaffSectionAssociation>> GetStaffSectionAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string localCourseCode = null, int? schoolId = null, int? schoolYear = null, string sectionIdentifier = null, string sessionName = null, string staffUniqueId = null, string classroomPositionDescriptor = null, string id = null, string snapshotIdentifier = null);

        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="localCourseCode"> (optional)</param>
        /// <param name="schoolId"> (optional)</param>
        /// <param name="schoolYear"> (optional)</param>
        /// <param name="sectionIdentifier"> (optional)</param>
        /// <param name="sessionName"> (optional)</param>
        /// <param name="staffUniqueId"> (optional)</param>
        /// <param name="classroomPositionDescriptor"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexStaffSectionAssociation&gt;)</returns>
        Task<ApiResponse<List<RalvoBexStaffSectionAssociation>>> GetStaffSectionAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string localCourseCode = null, int? schoolId = null, int? schoolYear = null, string sectionIdentifier = null, string sessionName = null, string staffUniqueId = null, string classroomPositionDescriptor = null, string id = null, string snapshotIdentifier = null);
        /// <param name="id"></param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of RalvoBexStaffSectionAssociation</returns>
        Task<RalvoBexStaffSectionAssociation> GetStaffSectionAssociationsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <param name="id"></param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexStaffSectionAssociation)</returns>
        Task<ApiResponse<RalvoBexStaffSectionAssociation>> GetStaffSectionAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexStaffSectionAssociationKeyChange&gt;</returns>
        Task<List<TrackedChangesRalvoBexStaffSectionAssociationKeyChange>> KeyChangesStaffSectionAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexStaffSectionAssociationKeyChange&gt;)</returns>
        Task<ApiResponse<List<TrackedChangesRalvoBexStaffSectionAssociationKeyChange>>> KeyChangesStaffSectionAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <param name="staffSectionAssociation"></param>
        /// <returns>Task</returns>
        System.Threading.Tasks.Task PoststaffSectionAssociationAsync(RalvoBexStaffSectionAssociation staffSectionAssociation);

        /// <param name="staffSectionAssociation"></param>
        /// <returns>Task of ApiResponse</returns>
        Task<ApiResponse<object>> PoststaffSectionAssociationAsyncWithHttpInfo(RalvoBexStaffSectionAssociation staffSectionAssociation);
        /// <param name="id"></param>
        /// <param name="staffSectionAssociation"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task</returns>
        System.Threading.Tasks.Task PutstaffSectionAssociationAsync(string id, RalvoBexStaffSectionAssociation staffSectionAssociation, string ifMatch = null);

        /// <param name="id"></param>
        /// <param name="staffSectionAssociation"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        Task<ApiResponse<object>> PutstaffSectionAssociationAsyncWithHttpInfo(string id, RalvoBexStaffSectionAssociation staffSectionAssociation, string ifMatch = null);
    }
}
