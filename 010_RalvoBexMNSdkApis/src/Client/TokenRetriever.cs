using System;
using System.Net;
using Newtonsoft.Json.Linq;
using RestSharp;

namespace RalvoBex.MN.Sdk.Client
{
    /// <summary>
    /// Obtains an OAuth2 bearer token by the client credentials grant from the token endpoint.
    /// </summary>
    public class TokenRetriever
    {
        private readonly string _oauthUrl;
        private readonly string _clientKey;
        private readonly string _clientSecret;
        private DateTime _expiresAt = DateTime.MinValue;

        /// <param name="oauthUrl">Full URL of the token endpoint.</param>
        /// <param name="clientKey">OAuth client key.</param>
        /// <param name="clientSecret">OAuth client secret.</param>
        public TokenRetriever(string oauthUrl, string clientKey, string clientSecret)
        {
            _oauthUrl = oauthUrl;
            _clientKey = clientKey;
            _clientSecret = clientSecret;
        }

        /// <summary>
        /// True when the last token obtained has run out (or none was obtained).
        /// </summary>
        public bool Expired
        {
            get { return DateTime.UtcNow >= _expiresAt; }
        }

        /// <summary>
        /// Requests a new bearer token; throws ApiException when the endpoint refuses.
        /// </summary>
        public string ObtainNewBearerToken()
        {
            var client = new RestClient(_oauthUrl);
            var request = new RestRequest(Method.POST);
            client.Authenticator = new RestSharp.Authenticators.HttpBasicAuthenticator(_clientKey, _clientSecret);
            request.AddParameter("grant_type", "client_credentials");
            IRestResponse response = client.Execute(request);
            if (response.StatusCode != HttpStatusCode.OK)
                throw new ApiException((int)response.StatusCode, "Error obtaining access token: " + (response.ErrorMessage ?? response.Content), response.Content);

            var json = JObject.Parse(response.Content);
            var token = (string)json["access_token"];
            var expiresIn = (int?)json["expires_in"];
            // Renew a minute early; without expires_in the token is kept until replaced.
            _expiresAt = expiresIn.HasValue ? DateTime.UtcNow.AddSeconds(expiresIn.Value > 120 ? expiresIn.Value - 60 : expiresIn.Value) : DateTime.MaxValue;
            return token;
        }
    }
}
