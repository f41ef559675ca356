using System.Collections.Generic;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.Models.Enrollments;

namespace DormeRel.Sdk.Api.Enrollments
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface ILocalEducationAgenciesApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Local Education Agency
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="fields"> (optional)</param>
        /// <param name="q"> (optional)</param>
        /// <param name="localEducationAgencyId"> (optional)</param>
        /// <param name="useSnapshot"> (optional, default to false)</param>
        /// <returns>List<LocalEducationAgency></returns>
        List<LocalEducationAgency> GetLocalEducationAgencies (int? offset = null, int? limit = null, string fields = null, string q = null, long? localEducationAgencyId = null, bool? useSnapshot = null);

        /// <summary>
        /// Local Education Agency
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="fields"> (optional)</param>
        /// <param name="q"> (optional)</param>
        /// <param name="localEducationAgencyId"> (optional)</param>
        /// <param name="useSnapshot"> (optional, default to false)</param>
        /// <returns>ApiResponse of List<LocalEducationAgency></returns>
        ApiResponse<List<LocalEducationAgency>> GetLocalEducationAgenciesWithHttpInfo(int? offset = null, int? limit = null, string fields = null, string q = null, long? localEducationAgencyId = null, bool? useSnapshot = null);
        /// <summary>
        /// Local Education Agency
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">id of the desired resource</param>
        /// <param name="ifNoneMatch">ETag used to do conditional HTTP GET</param>
        /// <param name="fields"> (optional)</param>
        /// <param name="useSnapshot"> (optional, default to false)</param>
        /// <returns>LocalEducationAgency</returns>
        LocalEducationAgency GetLocalEducationAgenciesById(string id, string ifNoneMatch = null, string fields = null, bool? useSnapshot = null);

        /// <summary>
        /// Local Education Agency
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">id of the desired resource</param>
        /// <param name="ifNoneMatch">ETag used to do conditional HTTP GET</param>
        /// <param name="fields"> (optional)</param>
        /// <param name="useSnapshot"> (optional, default to false)</param>
        /// <returns>ApiResponse of LocalEducationAgency</returns>
        ApiResponse<LocalEducationAgency> GetLocalEducationAgenciesByIdWithHttpInfo(string id, string ifNoneMatch = null, string fields = null, bool? useSnapshot = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// Local Education Agency
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="fields"> (optional)</param>
        /// <param name="q"> (optional)</param>
        /// <param name="localEducationAgencyId"> (optional)</param>
        /// <param name="useSnapshot"> (optional, default to false)</param>
        /// <returns>Task of List<LocalEducationAgency></returns>
        System.Threading.Tasks.Task<List<LocalEducationAgency>> GetLocalEducationAgenciesAsync (int? offset = null, int? limit = null, string fields = null, string q = null, long? localEducationAgencyId = null, bool? useSnapshot = null);

        /// <summary>
        /// Local Education Agency
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="fields"> (optional)</param>
        /// <param name="q"> (optional)</param>
        /// <param name="localEducationAgencyId"> (optional)</param>
        /// <param name="useSnapshot"> (optional, default to false)</param>
        /// <returns>Task of ApiResponse (List<LocalEducationAgency>)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<LocalEducationAgency>>> GetLocalEducationAgenciesAsyncWithHttpInfo(int? offset = null, int? limit = null, string fields = null, string q = null, long? localEducationAgencyId = null, bool? useSnapshot = null);
        /// <summary>
        /// Local Education Agency
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">id of the desired resource</param>
        /// <param name="ifNoneMatch">ETag used to do conditional HTTP GET</param>
        /// <param name="fields"> (optional)</param>
        /// <param name="useSnapshot"> (optional, default to false)</param>
        /// <returns>Task of LocalEducationAgency</returns>
        System.Threading.Tasks.Task<LocalEducationAgency> GetLocalEducationAgenciesByIdAsync(string id, string ifNoneMatch = null, string fields = null, bool? useSnapshot = null);

        /// <summary>
        /// Local Education Agency
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">id of the desired resource</param>
        /// <param name="ifNoneMatch">ETag used to do conditional HTTP GET</param>
        /// <param name="fields"> (optional)</param>
        /// <param name="useSnapshot"> (optional, default to false)</param>
        /// <returns>Task of ApiResponse (LocalEducationAgency)</returns>
        System.Threading.Tasks.Task<ApiResponse<LocalEducationAgency>> GetLocalEducationAgenciesByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string fields = null, bool? useSnapshot = null);
        #endregion Asynchronous Operations
    }
}
