using System;
using Newtonsoft.Json.Linq;
using RestSharp;

namespace DormeRel.Sdk.Client
{
    /// <summary>
    /// Obtains a bearer token from the API's OAuth token endpoint with the client credentials grant.
    /// </summary>
    public class TokenRetriever
    {
        private readonly string _oauthUrl;
        private readonly string _clientKey;
        private readonly string _clientSecret;

        /// <summary>
        /// Initializes a new instance of the <see cref="TokenRetriever" /> class.
        /// </summary>
        /// <param name="oauthUrl">Address of the token endpoint.</param>
        /// <param name="clientKey">Client key.</param>
        /// <param name="clientSecret">Client secret.</param>
        public TokenRetriever(string oauthUrl, string clientKey, string clientSecret)
        {
            _oauthUrl = oauthUrl;
            _clientKey = clientKey;
            _clientSecret = clientSecret;
        }

        /// <summary>
        /// Requests a new access token; throws an ApiException when the endpoint refuses.
        /// </summary>
        /// <returns>The access token.</returns>
        public string ObtainNewBearerToken()
        {
            var client = new RestClient(_oauthUrl);
            var request = new RestRequest(Method.POST);
            request.AddHeader("Authorization", "Basic " + Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(_clientKey + ":" + _clientSecret)));
            request.AddParameter("grant_type", "client_credentials");
            IRestResponse response = client.Execute(request);
            if ((int)response.StatusCode < 200 || (int)response.StatusCode >= 300)
                throw new ApiException((int)response.StatusCode, "Error obtaining access token: " + (response.Content ?? response.ErrorMessage), response.Content);
            var token = (string)JObject.Parse(response.Content)["access_token"];
            if (String.IsNullOrEmpty(token))
                throw new ApiException((int)response.StatusCode, "Token endpoint returned no access_token.", response.Content);
            return token;
        }
    }
}
