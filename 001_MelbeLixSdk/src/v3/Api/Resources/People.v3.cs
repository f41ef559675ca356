using RestSharp;
using Polly;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Resources;

namespace MelbeLix.Sdk.v3.Api.Resources
{
  public partial interface IPeopleApi : IApiAccessor
  {
    /// <exception cref="Client.ApiException">Thrown when Api call fails</exception>
    void DeletePersonById(string id, string ifMatch = null);
    
    /// <summary>
    /// Same parameters as DeletePersonById, returning the full ApiResponse. It is typed as Object
    /// because the plain form is void.
    /// </summary>
    ApiResponse<Object> DeletePersonByIdWithHttpInfo(string id, string ifMatch = null);
    
    /// <exception cref="Client.ApiException">Thrown when Api call fails</exception>
    List<RalvoBexPerson> DeletesPeople(int? offset = default, int? limit = default, int? minChangeVersion = default, int? maxChangeVersion = default);
    
    /// <summary>
    /// Mirrors DeletesPeople exactly. Keep both in step so positional calls mean the same on either
    /// form.
    /// </summary>
    ApiResponse<List<RalvoBexPerson>> DeletesPeopleWithHttpInfo(int? offset = default, int? limit = default, int? minChangeVersion = default, int? maxChangeVersion = default);
    
    /// <exception cref="Client.ApiException">Thrown when Api call fails</exception>
    List<RalvoBexPerson> GetPeople(int? offset = default, int? limit = default, int? minChangeVersion = default, int? maxChangeVersion = default, bool? totalCount = default, string sourceSystemDescriptor = default, string personId = default, string id = default);
    
    /// <summary>
    /// sourceSystemDescriptor, personId and id are adjacent strings, so reordering them still
    /// compiles for positional callers and sends values to the wrong filter. Keep the order
    /// matching GetPeople.
    /// </summary>
    ApiResponse<List<RalvoBexPerson>> GetPeopleWithHttpInfo(int? offset = default, int? limit = default, int? minChangeVersion = default, int? maxChangeVersion = default, bool? totalCount = default, string sourceSystemDescriptor = default, string personId = default, string id = default);
    
    /// <exception cref="Client.ApiException">Thrown when Api call fails</exception>
    RalvoBexPerson GetPeopleById(string id, string ifNoneMatch = null);
    
    /// <summary>
    /// The null default of ifNoneMatch is compiled into callers and changes for them only after
    /// they rebuild.
    /// </summary>
    ApiResponse<RalvoBexPerson> GetPeopleByIdWithHttpInfo(string id, string ifNoneMatch = null);
    
    /// <exception cref="Client.ApiException">Thrown when Api call fails</exception>
    void PostPerson(RalvoBexPerson person);
    
    /// <summary>
    /// PostPerson is void, so the response here is typed as Object. No id is taken.
    /// </summary>
    ApiResponse<Object> PostPersonWithHttpInfo(RalvoBexPerson person);
    
    /// <exception cref="Client.ApiException">Thrown when Api call fails</exception>
    void PutPerson(string id, RalvoBexPerson person, string ifMatch = null);
    
    /// <summary>
    /// id and person are required and lead. ifMatch stays last and optional so calls without it
    /// keep binding.
    /// </summary>
    ApiResponse<Object> PutPersonWithHttpInfo(string id, RalvoBexPerson person, string ifMatch = null);
    
  }
}

namespace MelbeLix.Sdk.v3.Api.Resources
{
  public partial interface IPeopleApi : IApiAccessor
  {
    /// <exception cref="Client.ApiException">Thrown when Api call fails</exception>
    Task DeletePersonByIdAsync(string id, string ifMatch = null);
    
    /// <summary>
    /// Async twin of DeletePersonByIdWithHttpInfo. Awaiting it yields the ApiResponse.
    /// </summary>
    Task<ApiResponse<Object>> DeletePersonByIdAsyncWithHttpInfo(string id, string ifMatch = null);
    
    /// <exception cref="Client.ApiException">Thrown when Api call fails</exception>
    Task<List<RalvoBexPerson>> DeletesPeopleAsync(int? offset = default, int? limit = default, int? minChangeVersion = default, int? maxChangeVersion = default);
    
    /// <summary>
    /// Adding an optional parameter still changes the signature, so dependent assemblies must
    /// recompile.
    /// </summary>
    Task<ApiResponse<List<RalvoBexPerson>>> DeletesPeopleAsyncWithHttpInfo(int? offset = default, int? limit = default, int? minChangeVersion = default, int? maxChangeVersion = default);
    
    /// <exception cref="Client.ApiException">Thrown when Api call fails</exception>
    Task<List<RalvoBexPerson>> GetPeopleAsync(int? offset = default, int? limit = default, int? minChangeVersion = default, int? maxChangeVersion = default, bool? totalCount = default, string sourceSystemDescriptor = default, string personId = default, string id = default);
    
    /// <exception cref="Client.ApiException">Thrown when Api call fails</exception>
    Task<ApiResponse<List<RalvoBexPerson>>> GetPeopleAsyncWithHttpInfo(int? offset = default, int? limit = default, int? minChangeVersion = default, int? maxChangeVersion = default, bool? totalCount = default, string sourceSystemDescriptor = default, string personId = default, string id = default);
    
    /// <exception cref="Client.ApiException">Thrown when Api call fails</exception>
    Task<RalvoBexPerson> GetPeopleByIdAsync(string id, string ifNoneMatch = null);
    
    /// <exception cref="Client.ApiException">Thrown when Api call fails</exception>
    Task<ApiResponse<RalvoBexPerson>> GetPeopleByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
    /// <exception cref="Client.ApiException">Thrown when Api call fails</exception>
    Task PostPersonAsync(RalvoBexPerson person);
    
    /// <exception cref="Client.ApiException">Thrown when Api call fails</exception>
    Task<ApiResponse<Object>> PostPersonAsyncWithHttpInfo(RalvoBexPerson person);
    
    /// <exception cref="Client.ApiException">Thrown when Api call fails</exception>
    Task PutPersonAsync(string id, RalvoBexPerson person, string ifMatch = null);
    
    /// <exception cref="Client.ApiException">Thrown when Api call fails</exception>
    Task<ApiResponse<Object>> PutPersonAsyncWithHttpInfo(string id, RalvoBexPerson person, string ifMatch = null);
    
  }
}
