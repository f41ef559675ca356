/*
 * Reads and writes contacts over HTTP. GetContactsWithHttpInfo sends a GET with optional paging,
 * change-version and lookup filters and returns a list of RalvoBexContact. PostContactWithHttpInfo
 * sends one serialized RalvoBexContact and returns no data. Both methods build a fresh header set
 * from Configuration.DefaultHeader and add Accept and an optional Bearer token. They call
 * Configuration.ApiClient.CallApi and then let ExceptionFactory decide whether the response
 * becomes a thrown exception. The Configuration and the factory delegate are the state the two
 * methods share, and callers can replace either between calls.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using RestSharp;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.Models.Resources;

namespace DormeRel.Sdk.Api.Resources
{
    /// <summary>
    /// Both request methods depend on this object's Configuration and ExceptionFactory being set,
    /// which each constructor does.
    /// </summary>
    public class ContactsApi : IContactsApi, IApiAccessor
    {
        private DormeRel.Sdk.Client.ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Gives this instance a Configuration of its own with only BasePath given here.
        /// </summary>
        public ContactsApi(String basePath)
        {
            this.Configuration = new DormeRel.Sdk.Client.Configuration { BasePath = basePath };
            ExceptionFactory = DormeRel.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// A supplied configuration is used directly, not copied, so changing its AccessToken after
        /// construction changes the Bearer header of later GET and POST calls.
        /// </summary>
        public ContactsApi(DormeRel.Sdk.Client.Configuration configuration = null)
        {
            if (configuration == null) // use the default one in Configuration
                this.Configuration = DormeRel.Sdk.Client.Configuration.Default;
            else
                this.Configuration = configuration;
            ExceptionFactory = DormeRel.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        public String GetBasePath()
        {
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }

        public DormeRel.Sdk.Client.Configuration Configuration {get; set;}

        /// <summary>
        /// The getter throws InvalidOperationException for a multicast delegate. Both request
        /// methods read it after CallApi returns, so the HTTP call has already happened when that
        /// error is raised.
        /// </summary>
        public DormeRel.Sdk.Client.ExceptionFactory ExceptionFactory
        {
            get
            {
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                return _exceptionFactory;
            }
            set { _exceptionFactory = value; }
        }

        /// <summary>
        /// Lists contacts. Offset, limit, pageToken, pageSize, minChangeVersion, maxChangeVersion,
        /// totalCount, contactUniqueId and loginId become query entries when non-null, and no other
        /// argument is sent.
        /// </summary>
        public ApiResponse<List<RalvoBexContact>> GetContactsWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string contactUniqueId = null, object unused8 = null, object unused9 = null, object unused10 = null, object unused11 = null, object unused12 = null, object unused13 = null, object unused14 = null, object unused15 = null, object unused16 = null, string loginId = null, object unused18 = null, object unused19 = null, object unused20 = null, object unused21 = null, object unused22 = null, object unused23 = null)
        {

            var path = "/ralvobex/contacts";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // A per-call copy, so headers added for this request do not accumulate in
            // Configuration.DefaultHeader across calls.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            // If SelectHeaderAccept returns null, the request carries no Accept header from this
            // step. Add throws if the copied defaults already contain Accept.
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Filters are appended in the order written. For example, limit 50 and totalCount true
            // with the rest null add entries for limit and then totalCount only.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (pageToken != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "pageToken", pageToken)); // query parameter
            if (pageSize != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "pageSize", pageSize)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // contactUniqueId is sent as an ordinary query entry, so it can be combined with the
            // paging filters above.
            if (contactUniqueId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "contactUniqueId", contactUniqueId)); // query parameter
            // loginId is added after every other filter, so when present its entries come last in
            // queryParams.
            if (loginId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "loginId", loginId)); // query parameter

            // authentication (OAuthClientSecret) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // An empty or null AccessToken skips this, and the request goes out with whatever
                // Authorization value the defaults held, if any.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path,
                    Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                    pathParams, httpContentType);

            // The status code is captured before the factory check and is used only in the
            // returned ApiResponse.
            int statusCode = (int)response.StatusCode;
            if (ExceptionFactory != null)
            {
                var exception = ExceptionFactory("GetContacts", response);
                if (exception != null) throw exception;
            }

            // The body is deserialized to List<RalvoBexContact>. A null result becomes null data,
            // and any other type makes the cast throw InvalidCastException.
            return new ApiResponse<List<RalvoBexContact>>(statusCode,
                        response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                        (List<RalvoBexContact>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexContact>)));
        }

        /// <summary>
        /// Creates a contact. A null contact raises ApiException with code 400 before anything is
        /// built or sent, and a successful call returns the status and headers with null data.
        /// </summary>
        public ApiResponse<Object> PostContactWithHttpInfo (RalvoBexContact contact)
        {
            // verify the required parameter 'contact' is set
            if (contact == null)
                throw new DormeRel.Sdk.Client.ApiException(400, "Missing required parameter 'contact' when calling ContactsApi->PostContact");

            var path = "/ralvobex/contacts";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Copied again here; nothing from a previous GetContactsWithHttpInfo call carries
            // over, because each method builds its own dictionary.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // The serialized form returned by ApiClient.Serialize, not the model itself, is what
            // CallApi receives as the body.
            if (contact != null && contact.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(contact); // http body (model) parameter
            }
            else
            {
                postBody = contact; // byte array
            }

            // authentication (OAuthClientSecret) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Uses the indexer, so this Bearer value wins over any Authorization entry in
                // DefaultHeader.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path,
                    Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                    pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;
            if (ExceptionFactory != null)
            {
                // The factory receives the name PostContact and the response, and any exception it
                // returns is thrown in place of the result.
                var exception = ExceptionFactory("PostContact", response);
                if (exception != null) throw exception;
            }

            // ToDictionary throws if two response headers share a name; otherwise every header is
            // kept with its value as text.
            return new ApiResponse<Object>(statusCode,
                        response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }
    }
}
