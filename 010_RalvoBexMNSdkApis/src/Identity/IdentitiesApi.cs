/*
 * Sends one POST to /identities with a serialized IdentityCreateRequest and returns the service's
 * reply as a string, either alone or wrapped with its status code and headers. The sync and async
 * paths share three private helpers that run in a fixed sequence: Body checks and serializes the
 * request, Headers builds the header set, and Finish runs the ExceptionFactory check and then
 * deserializes. All state comes from Configuration, which supplies the ApiClient, the default
 * headers and the access token on every call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Identity;
using RestSharp;

namespace RalvoBex.MN.Sdk.Apis.Identity
{
    /// <summary>
    /// Client for the identity service (its base path is the configuration's identity URL). The
    /// create call returns the service's answer as text.
    /// </summary>
    public class IdentitiesApi : IIdentitiesApi, IApiAccessor
    {
        /// <summary>
        /// Builds a new Configuration from the given base path instead of using
        /// Configuration.Default.
        /// </summary>
        public IdentitiesApi(String basePath)
        {
            this.Configuration = new Configuration { BasePath = basePath };
            ExceptionFactory = RalvoBex.MN.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// With no argument, falls back to Configuration.Default. Both constructors install
        /// Configuration.DefaultExceptionFactory.
        /// </summary>
        public IdentitiesApi(Configuration configuration = null)
        {
            this.Configuration = configuration ?? RalvoBex.MN.Sdk.Client.Configuration.Default;
            ExceptionFactory = RalvoBex.MN.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Reads the URL from the RestClient inside the ApiClient, not from Configuration.BasePath.
        /// </summary>
        public String GetBasePath()
        {
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }

        public Configuration Configuration { get; set; }

        private RalvoBex.MN.Sdk.Client.ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// The getter throws InvalidOperationException when several handlers are combined into one
        /// delegate. It runs on every read, including both reads in Finish. Assigning null turns
        /// the error check off.
        /// </summary>
        public RalvoBex.MN.Sdk.Client.ExceptionFactory ExceptionFactory
        {
            get
            {
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                return _exceptionFactory;
            }
            set { _exceptionFactory = value; }
        }

        public string IdentitiesCreate(IdentityCreateRequest body)
        {
            return IdentitiesCreateWithHttpInfo(body).Data;
        }

        public async System.Threading.Tasks.Task<string> IdentitiesCreateAsync(IdentityCreateRequest body)
        {
            return (await IdentitiesCreateAsyncWithHttpInfo(body)).Data;
        }

        public ApiResponse<string> IdentitiesCreateWithHttpInfo(IdentityCreateRequest body)
        {
            // Arguments go to CallApi by position: no query pairs, the body, the headers, then
            // empty form, file and path maps, and the JSON content type. Body is evaluated first,
            // so a null request throws before any headers are built or anything is sent.
            return Finish((IRestResponse)this.Configuration.ApiClient.CallApi("/identities", Method.POST, new List<KeyValuePair<String, String>>(), Body(body), Headers(), new Dictionary<String, String>(), new Dictionary<String, FileParameter>(), new Dictionary<String, String>(), "application/json"));
        }

        public async System.Threading.Tasks.Task<ApiResponse<string>> IdentitiesCreateAsyncWithHttpInfo(IdentityCreateRequest body)
        {
            return Finish((IRestResponse)await this.Configuration.ApiClient.CallApiAsync("/identities", Method.POST, new List<KeyValuePair<String, String>>(), Body(body), Headers(), new Dictionary<String, String>(), new Dictionary<String, FileParameter>(), new Dictionary<String, String>(), "application/json"));
        }

        /// <summary>
        /// Throws ApiException with code 400 on a null request, so nothing is sent. The message
        /// names IdentitiesCreate on both the sync and the async path.
        /// </summary>
        private Object Body(IdentityCreateRequest body)
        {
            if (body == null)
                throw new ApiException(400, "Missing required parameter 'body' when calling IdentitiesApi->IdentitiesCreate");
            return this.Configuration.ApiClient.Serialize(body);
        }

        /// <summary>
        /// Copies the defaults so per-call entries leave Configuration untouched. Add throws if the
        /// defaults already hold an Accept key. Authorization is set through the indexer, so a
        /// token replaces any default value.
        /// </summary>
        private Dictionary<String, String> Headers()
        {
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            headerParams.Add("Accept", this.Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/json" }));
            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            return headerParams;
        }

        /// <summary>
        /// The factory sees the raw response before anything is deserialized, so an exception it
        /// returns stops the call. Otherwise the body is read as a string and the status and
        /// headers are copied into the ApiResponse.
        /// </summary>
        private ApiResponse<string> Finish(IRestResponse response)
        {
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("IdentitiesCreate", response);
                if (exception != null) throw exception;
            }
            return new ApiResponse<string>((int)response.StatusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (string)this.Configuration.ApiClient.Deserialize(response, typeof(string)));
        }
    }
}
