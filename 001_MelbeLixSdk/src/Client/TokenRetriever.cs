/*
 * Fetches an OAuth bearer token with the client credentials grant. Configuration calls
 * ObtainNewBearerToken lazily from its AccessToken getter and ApiClient.authenticate calls it on
 * demand; each call makes a new request.
 */
using System;
using System.Text;
using Newtonsoft.Json.Linq;
using RestSharp;

namespace MelbeLix.Sdk.Client
{
    /// <summary>
    /// Fetches a bearer token from the OAuth token endpoint (client credentials grant).
    /// </summary>
    public class TokenRetriever
    {
        private readonly string _oauthUrl;
        private readonly string _clientKey;
        private readonly string _clientSecret;

        public TokenRetriever(string oauthUrl, string clientKey, string clientSecret)
        {
            _oauthUrl = oauthUrl;
            _clientKey = clientKey;
            _clientSecret = clientSecret;
        }

        public string ObtainNewBearerToken()
        {
            var client = new RestClient(_oauthUrl);
            var request = new RestRequest(Method.POST);
            // Basic authentication: the key and secret joined by a colon, UTF-8 encoded, then
            // Base64.
            request.AddHeader("Authorization", "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(_clientKey + ":" + _clientSecret)));
            request.AddParameter("grant_type", "client_credentials");
            IRestResponse response = client.Execute(request);
            // Only 200 counts as success; the message uses ErrorMessage when set, else the body.
            if ((int) response.StatusCode != 200)
                throw new ApiException((int) response.StatusCode, "Error obtaining a bearer token: " + (response.ErrorMessage ?? response.Content), response.Content);
            // A body without access_token yields null.
            return (string) JObject.Parse(response.Content)["access_token"];
        }
    }
}
