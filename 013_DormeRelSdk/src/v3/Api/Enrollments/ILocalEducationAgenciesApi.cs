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
    public interface ILocalEducationAgenciesApi : IApiAccessor
    {
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="fields"> (optional)</param>
        /// <param name="q"> (optional)</param>
        /// <param name="localEducationAgencyId"> (optional)</param>
        /// <returns>List&lt;LocalEducationAgency&gt;</returns>
        List<LocalEducationAgency> GetLocalEducationAgencies(int? offset = null, int? limit = null, string fields = null, string q = null, int? localEducationAgencyId = null, string snapshotIdentifier = null);

        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="fields"> (optional)</param>
        /// <param name="q"> (optional)</param>
        /// <param name="localEducationAgencyId"> (optional)</param>
        /// <returns>ApiResponse of List&lt;LocalEducationAgency&gt;</returns>
        ApiResponse<List<LocalEducationAgency>> GetLocalEducationAgenciesWithHttpInfo(int? offset = null, int? limit = null, string fields = null, string q = null, int? localEducationAgencyId = null, string snapshotIdentifier = null);
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="fields"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>LocalEducationAgency</returns>
        LocalEducationAgency GetLocalEducationAgenciesById(string id, string ifNoneMatch = null, string fields = null, string snapshotIdentifier = null);

        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="fields"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>ApiResponse of LocalEducationAgency</returns>
        ApiResponse<LocalEducationAgency> GetLocalEducationAgenciesByIdWithHttpInfo(string id, string ifNoneMatch = null, string fields = null, string snapshotIdentifier = null);
        #region Asynchronous Operations
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="fields"> (optional)</param>
        /// <param name="q"> (optional)</param>
        /// <param name="localEducationAgencyId"> (optional)</param>
        /// <returns>Task of List&lt;LocalEducationAgency&gt;</returns>
        System.Threading.Tasks.Task<List<LocalEducationAgency>> GetLocalEducationAgenciesAsync(int? offset = null, int? limit = null, string fields = null, string q = null, int? localEducationAgencyId = null, string snapshotIdentifier = null);

        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="fields"> (optional)</param>
        /// <param name="q"> (optional)</param>
        /// <param name="localEducationAgencyId"> (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;LocalEducationAgency&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<LocalEducationAgency>>> GetLocalEducationAgenciesAsyncWithHttpInfo(int? offset = null, int? limit = null, string fields = null, string q = null, int? localEducationAgencyId = null, string snapshotIdentifier = null);
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="fields"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of LocalEducationAgency</returns>
        System.Threading.Tasks.Task<LocalEducationAgency> GetLocalEducationAgenciesByIdAsync(string id, string ifNoneMatch = null, string fields = null, string snapshotIdentifier = null);

        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="fields"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of ApiResponse (LocalEducationAgency)</returns>
        System.Threading.Tasks.Task<ApiResponse<LocalEducationAgency>> GetLocalEducationAgenciesByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string fields = null, string snapshotIdentifier = null);
        #endregion Asynchronous Operations
    }
}
