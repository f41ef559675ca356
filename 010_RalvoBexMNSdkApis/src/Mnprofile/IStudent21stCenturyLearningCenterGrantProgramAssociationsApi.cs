using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Resources;

namespace RalvoBex.MN.Sdk.Apis.Mnprofile
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IStudent21stCenturyLearningCenterGrantProgramAssociationsApi : IApiAccessor
    {
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>List&lt;TrackedChangesMnStudent21stCenturyLearningCenterGrantProgramAssociationDelete&gt;</returns>
        List<TrackedChangesMnStudent21stCenturyLearningCenterGrantProgramAssociationDelete> DeletesStudent21stCenturyLearningCenterGrantProgramAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesMnStudent21stCenturyLearningCenterGrantProgramAssociationDelete&gt;</returns>
        ApiResponse<List<TrackedChangesMnStudent21stCenturyLearningCenterGrantProgramAssociationDelete>> DeletesStudent21stCenturyLearningCenterGrantProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <param name="id"></param>
        /// <param name="ifMatch"> (optional)</param>
        void Deletestudent21stCenturyLearningCenterGrantProgramAssociationById(string id, string ifMatch = null);

        /// <param name="id"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> Deletestudent21stCenturyLearningCenterGrantProgramAssociationByIdWithHttpInfo(string id, string ifMatch = null);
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
        /// <param name="attendanceDays"> (optional)</param>
        /// <param name="attendanceHours"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>List&lt;MnStudent21stCenturyLearningCenterGrantProgramAssociation&gt;</returns>
        List<MnStudent21stCenturyLearningCenterGrantProgramAssociation> GetStudent21stCenturyLearningCenterGrantProgramAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, int? attendanceDays = null, double? attendanceHours = null, string snapshotIdentifier = null);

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
        /// <param name="attendanceDays"> (optional)</param>
        /// <param name="attendanceHours"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>ApiResponse of List&lt;MnStudent21stCenturyLearningCenterGrantProgramAssociation&gt;</returns>
        ApiResponse<List<MnStudent21stCenturyLearningCenterGrantProgramAssociation>> GetStudent21stCenturyLearningCenterGrantProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, int? attendanceDays = null, double? attendanceHours = null, string snapshotIdentifier = null);
        /// <param name="id"></param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>MnStudent21stCenturyLearningCenterGrantProgramAssociation</returns>
        MnStudent21stCenturyLearningCenterGrantProgramAssociation GetStudent21stCenturyLearningCenterGrantProgramAssociationsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <param name="id"></param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>ApiResponse of MnStudent21stCenturyLearningCenterGrantProgramAssociation</returns>
        ApiResponse<MnStudent21stCenturyLearningCenterGrantProgramAssociation> GetStudent21stCenturyLearningCenterGrantProgramAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>List&lt;TrackedChangesMnStudent21stCenturyLearningCenterGrantProgramAssociationKeyChange&gt;</returns>
        List<TrackedChangesMnStudent21stCenturyLearningCenterGrantProgramAssociationKeyChange> KeyChangesStudent21stCenturyLearningCenterGrantProgramAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesMnStudent21stCenturyLearningCenterGrantProgramAssociationKeyChange&gt;</returns>
        ApiResponse<List<TrackedChangesMnStudent21stCenturyLearningCenterGrantProgramAssociationKeyChange>> KeyChangesStudent21stCenturyLearningCenterGrantProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <param name="student21stCenturyLearningCenterGrantProgramAssociation"></param>
        void Poststudent21stCenturyLearningCenterGrantProgramAssociation(MnStudent21stCenturyLearningCenterGrantProgramAssociation student21stCenturyLearningCenterGrantProgramAssociation);

        /// <param name="student21stCenturyLearningCenterGrantProgramAssociation"></param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> Poststudent21stCenturyLearningCenterGrantProgramAssociationWithHttpInfo(MnStudent21stCenturyLearningCenterGrantProgramAssociation student21stCenturyLearningCenterGrantProgramAssociation);
        /// <param name="id"></param>
        /// <param name="student21stCenturyLearningCenterGrantProgramAssociation"></param>
        /// <param name="ifMatch"> (optional)</param>
        void Putstudent21stCenturyLearningCenterGrantProgramAssociation(string id, MnStudent21stCenturyLearningCenterGrantProgramAssociation student21stCenturyLearningCenterGrantProgramAssociation, string ifMatch = null);

        /// <param name="id"></param>
        /// <param name="student21stCenturyLearningCenterGrantProgramAssociation"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> Putstudent21stCenturyLearningCenterGrantProgramAssociationWithHttpInfo(string id, MnStudent21stCenturyLearningCenterGrantProgramAssociation student21stCenturyLearningCenterGrantProgramAssociation, string ifMatch = null);
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesMnStudent21stCenturyLearningCenterGrantProgramAssociationDelete&gt;</returns>
        Task<List<TrackedChangesMnStudent21stCenturyLearningCenterGrantProgramAssociationDelete>> DeletesStudent21stCenturyLearningCenterGrantProgramAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesMnStudent21stCenturyLearningCenterGrantProgramAssociationDelete&gt;)</returns>
        Task<ApiResponse<List<TrackedChangesMnStudent21stCenturyLearningCenterGrantProgramAssociationDelete>>> DeletesStudent21stCenturyLearningCenterGrantProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <param name="id"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task</returns>
        System.Threading.Tasks.Task Deletestudent21stCenturyLearningCenterGrantProgramAssociationByIdAsync(string id, string ifMatch = null);

        /// <param name="id"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        Task<ApiResponse<object>> Deletestudent21stCenturyLearningCenterGrantProgramAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null);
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
        /// <param name="attendanceDays"> (optional)</param>
        /// <param name="attendanceHours"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of List&lt;MnStudent21stCenturyLearningCenterGrantProgramAssociation&gt;</returns>
        Task<List<MnStudent21stCenturyLearningCenterGrantProgramAssociation>> GetStudent21stCenturyLearningCenterGrantProgramAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, int? attendanceDays = null, double? attendanceHours = null, string snapshotIdentifier = null);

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
        /// <param name="attendanceDays"> (optional)</param>
        /// <param name="attendanceHours"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;MnStudent21stCenturyLearningCenterGrantProgramAssociation&gt;)</returns>
        Task<ApiResponse<List<MnStudent21stCenturyLearningCenterGrantProgramAssociation>>> GetStudent21stCenturyLearningCenterGrantProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, int? attendanceDays = null, double? attendanceHours = null, string snapshotIdentifier = null);
        /// <param name="id"></param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of MnStudent21stCenturyLearningCenterGrantProgramAssociation</returns>
        Task<MnStudent21stCenturyLearningCenterGrantProgramAssociation> GetStudent21stCenturyLearningCenterGrantProgramAssociationsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <param name="id"></param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of ApiResponse (MnStudent21stCenturyLearningCenterGrantProgramAssociation)</returns>
        Task<ApiResponse<MnStudent21stCenturyLearningCenterGrantProgramAssociation>> GetStudent21stCenturyLearningCenterGrantProgramAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesMnStudent21stCenturyLearningCenterGrantProgramAssociationKeyChange&gt;</returns>
        Task<List<TrackedChangesMnStudent21stCenturyLearningCenterGrantProgramAssociationKeyChange>> KeyChangesStudent21stCenturyLearningCenterGrantProgramAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesMnStudent21stCenturyLearningCenterGrantProgramAssociationKeyChange&gt;)</returns>
        Task<ApiResponse<List<TrackedChangesMnStudent21stCenturyLearningCenterGrantProgramAssociationKeyChange>>> KeyChangesStudent21stCenturyLearningCenterGrantProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <param name="student21stCenturyLearningCenterGrantProgramAssociation"></param>
        /// <returns>Task</returns>
        System.Threading.Tasks.Task Poststudent21stCenturyLearningCenterGrantProgramAssociationAsync(MnStudent21stCenturyLearningCenterGrantProgramAssociation student21stCenturyLearningCenterGrantProgramAssociation);

        /// <param name="student21stCenturyLearningCenterGrantProgramAssociation"></param>
        /// <returns>Task of ApiResponse</returns>
        Task<ApiResponse<object>> Poststudent21stCenturyLearningCenterGrantProgramAssociationAsyncWithHttpInfo(MnStudent21stCenturyLearningCenterGrantProgramAssociation student21stCenturyLearningCenterGrantProgramAssociation);
        /// <param name="id"></param>
        /// <param name="student21stCenturyLearningCenterGrantProgramAssociation"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task</returns>
        System.Threading.Tasks.Task Putstudent21stCenturyLearningCenterGrantProgramAssociationAsync(string id, MnStudent21stCenturyLearningCenterGrantProgramAssociation student21stCenturyLearningCenterGrantProgramAssociation, string ifMatch = null);

        /// <param name="id"></param>
        /// <param name="student21stCenturyLearningCenterGrantProgramAssociation"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        Task<ApiResponse<object>> Putstudent21stCenturyLearningCenterGrantProgramAssociationAsyncWithHttpInfo(string id, MnStudent21stCenturyLearningCenterGrantProgramAssociation student21stCenturyLearningCenterGrantProgramAssociation, string ifMatch = null);
    }
}
