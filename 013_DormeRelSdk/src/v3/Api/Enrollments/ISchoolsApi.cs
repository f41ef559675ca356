using System.Collections.Generic;
using RestSharp;
using Polly;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v3.Models.Enrollments;

namespace DormeRel.Sdk.v3.Api.Enrollments
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface ISchoolsApi : IApiAccessor
    {
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="fields"> (optional)</param>
        /// <param name="q"> (optional)</param>
        /// <param name="schoolId"> (optional)</param>
        /// <returns>List&lt;School&gt;</returns>
        List<School> GetSchools(int? offset = null, int? limit = null, string fields = null, string q = null, int? schoolId = null, string snapshotIdentifier = null);

        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="fields"> (optional)</param>
        /// <param name="q"> (optional)</param>
        /// <param name="schoolId"> (optional)</param>
        /// <returns>ApiResponse of List&lt;School&gt;</returns>
        ApiResponse<List<School>> GetSchoolsWithHttpInfo(int? offset = null, int? limit = null, string fields = null, string q = null, int? schoolId = null, string snapshotIdentifier = null);
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="fields"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>School</returns>
        School GetSchoolsById(string id, string ifNoneMatch = null, string fields = null, string snapshotIdentifier = null);

        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="fields"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>ApiResponse of School</returns>
        ApiResponse<School> GetSchoolsByIdWithHttpInfo(string id, string ifNoneMatch = null, string fields = null, string snapshotIdentifier = null);
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="fields"> (optional)</param>
        /// <param name="q"> (optional)</param>
        /// <param name="schoolId"> (optional)</param>
        /// <returns>List&lt;School&gt;</returns>
        List<School> GetSchoolsByLocalEducationAgency(string localEducationAgencyId, int? offset = null, int? limit = null, string fields = null, string q = null, int? schoolId = null, string snapshotIdentifier = null);

        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="fields"> (optional)</param>
        /// <param name="q"> (optional)</param>
        /// <param name="schoolId"> (optional)</param>
        /// <returns>ApiResponse of List&lt;School&gt;</returns>
        ApiResponse<List<School>> GetSchoolsByLocalEducationAgencyWithHttpInfo(string localEducationAgencyId, int? offset = null, int? limit = null, string fields = null, string q = null, int? schoolId = null, string snapshotIdentifier = null);
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="fields"> (optional)</param>
        /// <param name="q"> (optional)</param>
        /// <param name="schoolId"> (optional)</param>
        /// <returns>List&lt;School&gt;</returns>
        List<School> GetSchoolsBySection(string sectionId, int? offset = null, int? limit = null, string fields = null, string q = null, int? schoolId = null, string snapshotIdentifier = null);

        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="fields"> (optional)</param>
        /// <param name="q"> (optional)</param>
        /// <param name="schoolId"> (optional)</param>
        /// <returns>ApiResponse of List&lt;School&gt;</returns>
        ApiResponse<List<School>> GetSchoolsBySectionWithHttpInfo(string sectionId, int? offset = null, int? limit = null, string fields = null, string q = null, int? schoolId = null, string snapshotIdentifier = null);
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="fields"> (optional)</param>
        /// <param name="q"> (optional)</param>
        /// <param name="schoolId"> (optional)</param>
        /// <returns>List&lt;School&gt;</returns>
        List<School> GetSchoolsByStaff(string staffId, int? offset = null, int? limit = null, string fields = null, string q = null, int? schoolId = null, string snapshotIdentifier = null);

        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="fields"> (optional)</param>
        /// <param name="q"> (optional)</param>
        /// <param name="schoolId"> (optional)</param>
        /// <returns>ApiResponse of List&lt;School&gt;</returns>
        ApiResponse<List<School>> GetSchoolsByStaffWithHttpInfo(string staffId, int? offset = null, int? limit = null, string fields = null, string q = null, int? schoolId = null, string snapshotIdentifier = null);
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="fields"> (optional)</param>
        /// <param name="q"> (optional)</param>
        /// <param name="schoolId"> (optional)</param>
        /// <returns>List&lt;School&gt;</returns>
        List<School> GetSchoolsByStudent(string studentId, int? offset = null, int? limit = null, string fields = null, string q = null, int? schoolId = null, string snapshotIdentifier = null);

        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="fields"> (optional)</param>
        /// <param name="q"> (optional)</param>
        /// <param name="schoolId"> (optional)</param>
        /// <returns>ApiResponse of List&lt;School&gt;</returns>
        ApiResponse<List<School>> GetSchoolsByStudentWithHttpInfo(string studentId, int? offset = null, int? limit = null, string fields = null, string q = null, int? schoolId = null, string snapshotIdentifier = null);
        #region Asynchronous Operations
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="fields"> (optional)</param>
        /// <param name="q"> (optional)</param>
        /// <param name="schoolId"> (optional)</param>
        /// <returns>Task of List&lt;School&gt;</returns>
        System.Threading.Tasks.Task<List<School>> GetSchoolsAsync(int? offset = null, int? limit = null, string fields = null, string q = null, int? schoolId = null, string snapshotIdentifier = null);

        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="fields"> (optional)</param>
        /// <param name="q"> (optional)</param>
        /// <param name="schoolId"> (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;School&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<School>>> GetSchoolsAsyncWithHttpInfo(int? offset = null, int? limit = null, string fields = null, string q = null, int? schoolId = null, string snapshotIdentifier = null);
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="fields"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of School</returns>
        System.Threading.Tasks.Task<School> GetSchoolsByIdAsync(string id, string ifNoneMatch = null, string fields = null, string snapshotIdentifier = null);

        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="fields"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of ApiResponse (School)</returns>
        System.Threading.Tasks.Task<ApiResponse<School>> GetSchoolsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string fields = null, string snapshotIdentifier = null);
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="fields"> (optional)</param>
        /// <param name="q"> (optional)</param>
        /// <param name="schoolId"> (optional)</param>
        /// <returns>Task of List&lt;School&gt;</returns>
        System.Threading.Tasks.Task<List<School>> GetSchoolsByLocalEducationAgencyAsync(string localEducationAgencyId, int? offset = null, int? limit = null, string fields = null, string q = null, int? schoolId = null, string snapshotIdentifier = null);

        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="fields"> (optional)</param>
        /// <param name="q"> (optional)</param>
        /// <param name="schoolId"> (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;School&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<School>>> GetSchoolsByLocalEducationAgencyAsyncWithHttpInfo(string localEducationAgencyId, int? offset = null, int? limit = null, string fields = null, string q = null, int? schoolId = null, string snapshotIdentifier = null);
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="fields"> (optional)</param>
        /// <param name="q"> (optional)</param>
        /// <param name="schoolId"> (optional)</param>
        /// <returns>Task of List&lt;School&gt;</returns>
        System.Threading.Tasks.Task<List<School>> GetSchoolsBySectionAsync(string sectionId, int? offset = null, int? limit = null, string fields = null, string q = null, int? schoolId = null, string snapshotIdentifier = null);

        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="fields"> (optional)</param>
        /// <param name="q"> (optional)</param>
        /// <param name="schoolId"> (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;School&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<School>>> GetSchoolsBySectionAsyncWithHttpInfo(string sectionId, int? offset = null, int? limit = null, string fields = null, string q = null, int? schoolId = null, string snapshotIdentifier = null);
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="fields"> (optional)</param>
        /// <param name="q"> (optional)</param>
        /// <param name="schoolId"> (optional)</param>
        /// <returns>Task of List&lt;School&gt;</returns>
        System.Threading.Tasks.Task<List<School>> GetSchoolsByStaffAsync(string staffId, int? offset = null, int? limit = null, string fields = null, string q = null, int? schoolId = null, string snapshotIdentifier = null);

        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="fields"> (optional)</param>
        /// <param name="q"> (optional)</param>
        /// <param name="schoolId"> (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;School&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<School>>> GetSchoolsByStaffAsyncWithHttpInfo(string staffId, int? offset = null, int? limit = null, string fields = null, string q = null, int? schoolId = null, string snapshotIdentifier = null);
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="fields"> (optional)</param>
        /// <param name="q"> (optional)</param>
        /// <param name="schoolId"> (optional)</param>
        /// <returns>Task of List&lt;School&gt;</returns>
        System.Threading.Tasks.Task<List<School>> GetSchoolsByStudentAsync(string studentId, int? offset = null, int? limit = null, string fields = null, string q = null, int? schoolId = null, string snapshotIdentifier = null);

        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="fields"> (optional)</param>
        /// <param name="q"> (optional)</param>
        /// <param name="schoolId"> (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;School&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<School>>> GetSchoolsByStudentAsyncWithHttpInfo(string studentId, int? offset = null, int? limit = null, string fields = null, string q = null, int? schoolId = null, string snapshotIdentifier = null);
        #endregion Asynchronous Operations
    }
}
