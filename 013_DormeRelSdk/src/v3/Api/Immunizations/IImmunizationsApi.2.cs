/*
 * Declares a single lookup of a student's immunization data by unique id. It is offered
 * synchronous or Task-returning, and bare or wrapped in ApiResponse, for four members in all.
 */
namespace DormeRel.Sdk.v3.Api.Immunizations
{
    using global::System;
    using global::System.Collections.Generic;
    using global::RestSharp;
    using global::DormeRel.Sdk.Client;
    using global::DormeRel.Sdk.v3.Models.Immunizations;

    public interface IImmunizationsApi : IApiAccessor
    {
        /// <summary>
        /// uniqueId is the only parameter and has no default, so it is always required.
        /// </summary>
        ImmunizationsStudentResponse ImmunizationsStudentsUniqueIdGet(string uniqueId);

        ApiResponse<ImmunizationsStudentResponse> ImmunizationsStudentsUniqueIdGetWithHttpInfo(string uniqueId);

        System.Threading.Tasks.Task<ImmunizationsStudentResponse> ImmunizationsStudentsUniqueIdGetAsync(string uniqueId);

        System.Threading.Tasks.Task<ApiResponse<ImmunizationsStudentResponse>> ImmunizationsStudentsUniqueIdGetAsyncWithHttpInfo(string uniqueId);
    }
}
