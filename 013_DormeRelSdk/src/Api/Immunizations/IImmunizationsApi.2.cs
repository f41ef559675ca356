using DormeRel.Sdk.Client;
using DormeRel.Sdk.Models.Immunizations;

namespace DormeRel.Sdk.Api.Immunizations
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IImmunizationsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Gets immunizations for a student
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="uniqueId"></param>
        /// <param name="includeRefusals">Whether or not refusals should be included (optional)</param>
        /// <returns>ImmunizationsStudentResponse</returns>
        ImmunizationsStudentResponse ImmunizationsStudentsUniqueIdGet(string uniqueId, object includeRefusals = null);

        /// <summary>
        /// Gets immunizations for a student
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="uniqueId"></param>
        /// <param name="includeRefusals">Whether or not refusals should be included (optional)</param>
        /// <returns>ApiResponse of ImmunizationsStudentResponse</returns>
        ApiResponse<ImmunizationsStudentResponse> ImmunizationsStudentsUniqueIdGetWithHttpInfo(string uniqueId, object includeRefusals = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// Gets immunizations for a student
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="uniqueId"></param>
        /// <param name="includeRefusals">Whether or not refusals should be included (optional)</param>
        /// <returns>Task of ImmunizationsStudentResponse</returns>
        System.Threading.Tasks.Task<ImmunizationsStudentResponse> ImmunizationsStudentsUniqueIdGetAsync(string uniqueId, object includeRefusals = null);

        /// <summary>
        /// Gets immunizations for a student
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="uniqueId"></param>
        /// <param name="includeRefusals">Whether or not refusals should be included (optional)</param>
        /// <returns>Task of ApiResponse (ImmunizationsStudentResponse)</returns>
        System.Threading.Tasks.Task<ApiResponse<ImmunizationsStudentResponse>> ImmunizationsStudentsUniqueIdGetAsyncWithHttpInfo(string uniqueId, object includeRefusals = null);
        #endregion Asynchronous Operations
    }
}
