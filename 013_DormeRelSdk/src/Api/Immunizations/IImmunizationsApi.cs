/*
 * Declares a single student-keyed immunization lookup in four forms: blocking or Task-returning,
 * each either plain or wrapped in ApiResponse.
 */
using System.Dynamic;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
using RestSharp;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.Models;
using DormeRel.Sdk.Models.Immunizations;

namespace DormeRel.Sdk.Api.Immunizations
{
    public interface IImmunizationsApi : IApiAccessor
    {
        /// <summary>
        /// uniqueId is required. includeRefusals is typed object rather than bool, so any value
        /// compiles as an argument, and it defaults to null.
        /// </summary>
        ImmunizationsStudentResponse ImmunizationsStudentsUniqueIdGet (string uniqueId, object includeRefusals = null);

        ApiResponse<ImmunizationsStudentResponse> ImmunizationsStudentsUniqueIdGetWithHttpInfo (string uniqueId, object includeRefusals = null);

        System.Threading.Tasks.Task<ImmunizationsStudentResponse> ImmunizationsStudentsUniqueIdGetAsync (string uniqueId, object includeRefusals = null);

        System.Threading.Tasks.Task<ApiResponse<ImmunizationsStudentResponse>> ImmunizationsStudentsUniqueIdGetAsyncWithHttpInfo (string uniqueId, object includeRefusals = null);
    }
}
