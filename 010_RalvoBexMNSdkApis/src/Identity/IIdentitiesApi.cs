using System;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Identity;

namespace RalvoBex.MN.Sdk.Apis.Identity
{
    /// <summary>
    /// The identity service: asks for a state student identity, plain and WithHttpInfo, sync and async.
    /// </summary>
    public interface IIdentitiesApi : IApiAccessor
    {
        string IdentitiesCreate (IdentityCreateRequest body);
        ApiResponse<string> IdentitiesCreateWithHttpInfo (IdentityCreateRequest body);
        System.Threading.Tasks.Task<string> IdentitiesCreateAsync (IdentityCreateRequest body);
        System.Threading.Tasks.Task<ApiResponse<string>> IdentitiesCreateAsyncWithHttpInfo (IdentityCreateRequest body);
    }
}
