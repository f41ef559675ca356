/*
 * Declares the client contract for person resources: six operations, each available as a
 * payload-only call and an ApiResponse call, both synchronously and as Tasks, for 24 members. Only
 * ids and body models are required; everything else is an optional nullable parameter.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Polly;
using Polly.Retry;
using Polly.Timeout;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Resources;

namespace MelbeLix.Sdk.v3.Api.Resources
{
    /// <summary>
    /// Implementers also take on IApiAccessor, which this interface extends.
    /// </summary>
    public interface IPeopleApi : IApiAccessor
    {
        /// <summary>
        /// Void result, with an optional ifMatch; the WithHttpInfo form exposes the response.
        /// </summary>
        void DeletePersonById(string id, string ifMatch = null);
        ApiResponse<Object> DeletePersonByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Its only inputs are paging and change-version bounds, and it yields a list of
        /// RalvoBexPerson.
        /// </summary>
        List<RalvoBexPerson> DeletesPeople(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        ApiResponse<List<RalvoBexPerson>> DeletesPeopleWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Has eight optional parameters: paging, change-version bounds and totalCount, followed by
        /// three string filters. For example, GetPeople(personId: p) leaves the other seven null.
        /// </summary>
        List<RalvoBexPerson> GetPeople(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string sourceSystemDescriptor = null, string personId = null, string id = null);
        ApiResponse<List<RalvoBexPerson>> GetPeopleWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string sourceSystemDescriptor = null, string personId = null, string id = null);
        /// <summary>
        /// id is required and ifNoneMatch optional; note the name is GetPeopleById, not a singular
        /// Person form.
        /// </summary>
        RalvoBexPerson GetPeopleById(string id, string ifNoneMatch = null);
        ApiResponse<RalvoBexPerson> GetPeopleByIdWithHttpInfo(string id, string ifNoneMatch = null);
        /// <summary>
        /// Takes the body only, in contrast with PutPerson, which also takes id.
        /// </summary>
        void PostPerson(RalvoBexPerson person);
        ApiResponse<Object> PostPersonWithHttpInfo(RalvoBexPerson person);
        void PutPerson(string id, RalvoBexPerson person, string ifMatch = null);
        ApiResponse<Object> PutPersonWithHttpInfo(string id, RalvoBexPerson person, string ifMatch = null);
        /// <summary>
        /// The twelve async members mirror the synchronous ones with identical parameter lists and
        /// defaults.
        /// </summary>
        System.Threading.Tasks.Task DeletePersonByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeletePersonByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<RalvoBexPerson>> DeletesPeopleAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexPerson>>> DeletesPeopleAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Same eight parameters as GetPeople.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexPerson>> GetPeopleAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string sourceSystemDescriptor = null, string personId = null, string id = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexPerson>>> GetPeopleAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string sourceSystemDescriptor = null, string personId = null, string id = null);
        System.Threading.Tasks.Task<RalvoBexPerson> GetPeopleByIdAsync(string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexPerson>> GetPeopleByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task PostPersonAsync(RalvoBexPerson person);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostPersonAsyncWithHttpInfo(RalvoBexPerson person);
        /// <summary>
        /// Completes with no value; use the WithHttpInfo twin for the response.
        /// </summary>
        System.Threading.Tasks.Task PutPersonAsync(string id, RalvoBexPerson person, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutPersonAsyncWithHttpInfo(string id, RalvoBexPerson person, string ifMatch = null);
    }
}
