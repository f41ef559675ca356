/*
 * Declares a single lookup of a student's immunization data by a unique id string. It comes in
 * plain, WithHttpInfo and Task-returning forms.
 */
using System.Threading.Tasks;

namespace DormeRel.Sdk.v3.Api.Immunizations
{
    public interface IImmunizationsApi : DormeRel.Sdk.Client.IApiAccessor
    {
        /// <summary>
        /// uniqueId is required and there are no optional parameters.
        /// </summary>
        DormeRel.Sdk.v3.Models.Immunizations.ImmunizationsStudentResponse ImmunizationsStudentsUniqueIdGet(string uniqueId);

        DormeRel.Sdk.Client.ApiResponse<DormeRel.Sdk.v3.Models.Immunizations.ImmunizationsStudentResponse> ImmunizationsStudentsUniqueIdGetWithHttpInfo(string uniqueId);

        System.Threading.Tasks.Task<DormeRel.Sdk.v3.Models.Immunizations.ImmunizationsStudentResponse> ImmunizationsStudentsUniqueIdGetAsync(string uniqueId);

        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<DormeRel.Sdk.v3.Models.Immunizations.ImmunizationsStudentResponse>> ImmunizationsStudentsUniqueIdGetAsyncWithHttpInfo(string uniqueId);
    }
}
