using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Polly;
using RestSharp;

namespace DormeRel.Sdk.Client
{
    /// <summary>
    /// API client is mainly responsible for making the HTTP call to the API backend.
    /// </summary>
    public partial class ApiClient
    {
        private JsonSerializerSettings serializerSettings = new JsonSerializerSettings
        {
            ConstructorHandling = ConstructorHandling.AllowNonPublicDefaultConstructor
        };

        /// <summary>
        /// Initializes a new instance of the <see cref="ApiClient" /> class
        /// for the given configuration and its base path.
        /// </summary>
        /// <param name="config">An instance of Configuration.</param>
        public ApiClient(Configuration config = null)
        {
            Configuration = config ?? Configuration.Default;
            RestClient = new RestClient(Configuration.BasePath);
        }

        /// <summary>
        /// Gets or sets the Configuration.
        /// </summary>
        public Configuration Configuration { get; set; }

        /// <summary>
        /// Gets or sets the RestClient.
        /// </summary>
        public RestClient RestClient { get; set; }

        // Creates and sets up a RestRequest prior to a call.
        private RestRequest PrepareRequest(
            String path, RestSharp.Method method, List<KeyValuePair<String, String>> queryParams, Object postBody,
            Dictionary<String, String> headerParams, Dictionary<String, String> formParams,
            Dictionary<String, FileParameter> fileParams, Dictionary<String, String> pathParams,
            String contentType)
        {
            var request = new RestRequest(path, method);

            // add path parameter, if any
            foreach(var param in pathParams)
                request.AddParameter(param.Key, param.Value, ParameterType.UrlSegment);

            // add header parameter, if any
            foreach(var param in headerParams)
                request.AddHeader(param.Key, param.Value);

            // add query parameter, if any
            foreach(var param in queryParams)
                request.AddQueryParameter(param.Key, param.Value);

            // add form parameter, if any
            foreach(var param in formParams)
                request.AddParameter(param.Key, param.Value);

            // add file parameter, if any
            foreach(var param in fileParams)
                request.AddFile(param.Value.Name, param.Value.Writer, param.Value.FileName, param.Value.ContentLength, param.Value.ContentType);

            if (postBody != null) // http body (model or byte[]) parameter
                request.AddParameter(contentType, postBody, ParameterType.RequestBody);

            return request;
        }

        /// <summary>
        /// Makes the HTTP request (Sync).
        /// </summary>
        /// <returns>Object</returns>
        public Object CallApi(
            String path, RestSharp.Method method, List<KeyValuePair<String, String>> queryParams, Object postBody,
            Dictionary<String, String> headerParams, Dictionary<String, String> formParams,
            Dictionary<String, FileParameter> fileParams, Dictionary<String, String> pathParams,
            String contentType)
        {
            var request = PrepareRequest(
                path, method, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, contentType);
            var statusCodes = new List<int>();
            int retries = 0;
            var watch = Stopwatch.StartNew();
            var response = Policy.HandleResult<IRestResponse>(IsTransient)
                .WaitAndRetry(RetryCount, RetryDelay, (result, delay, attempt, context) => retries = attempt)
                .Execute(() =>
                {
                    var r = RestClient.Execute(request);
                    statusCodes.Add((int)r.StatusCode);
                    return r;
                });
            AddCallHeaders(response, watch, retries, statusCodes);
            return (Object)response;
        }

        /// <summary>
        /// Makes the asynchronous HTTP request.
        /// </summary>
        /// <returns>The Task instance.</returns>
        public async Task<Object> CallApiAsync(
            String path, RestSharp.Method method, List<KeyValuePair<String, String>> queryParams, Object postBody,
            Dictionary<String, String> headerParams, Dictionary<String, String> formParams,
            Dictionary<String, FileParameter> fileParams, Dictionary<String, String> pathParams,
            String contentType)
        {
            var request = PrepareRequest(
                path, method, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, contentType);
            var statusCodes = new List<int>();
            int retries = 0;
            var watch = Stopwatch.StartNew();
            var response = await Policy.HandleResult<IRestResponse>(IsTransient)
                .WaitAndRetryAsync(RetryCount, RetryDelay, (result, delay, attempt, context) => retries = attempt)
                .ExecuteAsync(async () =>
                {
                    var r = await RestClient.ExecuteAsync(request);
                    statusCodes.Add((int)r.StatusCode);
                    return r;
                });
            AddCallHeaders(response, watch, retries, statusCodes);
            return (Object)response;
        }

        /// <summary>
        /// Times a call is repeated after a transient failure (no response, 408, 429, 5xx gateway/server errors).
        /// </summary>
        private const int RetryCount = 3;

        private static readonly int[] TransientStatusCodes = { 0, 408, 429, 500, 502, 503, 504 };

        private static bool IsTransient(IRestResponse response)
        {
            return TransientStatusCodes.Contains((int)response.StatusCode);
        }

        private static TimeSpan RetryDelay(int attempt)
        {
            return TimeSpan.FromMilliseconds(500 * Math.Pow(2, attempt - 1));
        }

        /// <summary>
        /// Reports the call to the caller through the response headers: ElapsedMilliseconds
        /// (all attempts), RetriesInvoked and HttpStatusCodes (one per attempt, comma separated).
        /// </summary>
        private static void AddCallHeaders(IRestResponse response, Stopwatch watch, int retries, List<int> statusCodes)
        {
            response.Headers.Add(new Parameter("ElapsedMilliseconds", watch.ElapsedMilliseconds.ToString(CultureInfo.InvariantCulture), ParameterType.HttpHeader));
            response.Headers.Add(new Parameter("RetriesInvoked", retries.ToString(CultureInfo.InvariantCulture), ParameterType.HttpHeader));
            response.Headers.Add(new Parameter("HttpStatusCodes", String.Join(",", statusCodes), ParameterType.HttpHeader));
        }

        /// <summary>
        /// Fetches a new access token through the configuration's TokenRetriever and stores it as
        /// Configuration.AccessToken.
        /// </summary>
        public void authenticate()
        {
            if (Configuration.TokenRetriever == null)
                throw new ApiException(401, "No credentials set: call Configuration.SetCredentials first.");
            Configuration.AccessToken = Configuration.TokenRetriever.ObtainNewBearerToken();
        }

        /// <summary>
        /// If parameter is DateTime, output in a formatted string (ISO 8601); booleans in lower
        /// case; if a list, a comma-separated string; otherwise Convert.ToString.
        /// </summary>
        /// <param name="obj">The parameter (header, path, query, form).</param>
        /// <returns>Formatted string.</returns>
        public string ParameterToString(object obj)
        {
            if (obj is DateTime)
                return ((DateTime)obj).ToString("o");
            else if (obj is DateTimeOffset)
                return ((DateTimeOffset)obj).ToString("o");
            else if (obj is bool)
                return (bool)obj ? "true" : "false";
            else if (obj is IList)
            {
                var flattenedString = new System.Text.StringBuilder();
                foreach (var param in (IList)obj)
                {
                    if (flattenedString.Length > 0)
                        flattenedString.Append(",");
                    flattenedString.Append(param);
                }
                return flattenedString.ToString();
            }
            else
                return Convert.ToString (obj);
        }

        /// <summary>
        /// Deserialize the JSON string into a proper object.
        /// </summary>
        /// <param name="response">The HTTP response.</param>
        /// <param name="type">Object type.</param>
        /// <returns>Object representation of the JSON string.</returns>
        public object Deserialize(IRestResponse response, Type type)
        {
            if (type == typeof(byte[])) // return byte array
                return response.RawBytes;

            if (type == typeof(String)) // return the body as is
                return response.Content;

            try
            {
                return JsonConvert.DeserializeObject(response.Content, type, serializerSettings);
            }
            catch (Exception e)
            {
                throw new ApiException(500, e.Message);
            }
        }

        /// <summary>
        /// Serialize an input (model) into JSON string
        /// </summary>
        /// <param name="obj">Object.</param>
        /// <returns>JSON string.</returns>
        public String Serialize(object obj)
        {
            try
            {
                return obj != null ? JsonConvert.SerializeObject(obj) : null;
            }
            catch (Exception e)
            {
                throw new ApiException(500, e.Message);
            }
        }

        /// <summary>
        /// Select the Content-Type header's value from the given content-type array:
        /// if JSON type exists in the given array, use it;
        /// otherwise use the first one defined in 'consumes'
        /// </summary>
        /// <param name="contentTypes">The Content-Type array to select from.</param>
        /// <returns>The Content-Type header to use.</returns>
        public String SelectHeaderContentType(String[] contentTypes)
        {
            if (contentTypes.Length == 0)
                return "application/json";

            foreach (var contentType in contentTypes)
            {
                if (contentType.ToLower().StartsWith("application/json"))
                    return contentType;
            }

            return contentTypes[0]; // use the first content type specified in 'consumes'
        }

        /// <summary>
        /// Select the Accept header's value from the given accepts array:
        /// if JSON exists in the given array, use it;
        /// otherwise use all of them (joining into a string)
        /// </summary>
        /// <param name="accepts">The accepts array to select from.</param>
        /// <returns>The Accept header to use.</returns>
        public String SelectHeaderAccept(String[] accepts)
        {
            if (accepts.Length == 0)
                return null;

            if (accepts.Contains("application/json", StringComparer.OrdinalIgnoreCase))
                return "application/json";

            return String.Join(",", accepts);
        }

        /// <summary>
        /// Convert params to key/value pairs.
        /// Use collectionFormat to properly format lists and collections.
        /// </summary>
        /// <param name="collectionFormat">Collection format ("multi" sends one pair per item).</param>
        /// <param name="name">Key name.</param>
        /// <param name="value">Value object.</param>
        /// <returns>A list of KeyValuePairs</returns>
        public IEnumerable<KeyValuePair<string, string>> ParameterToKeyValuePairs(string collectionFormat, string name, object value)
        {
            var parameters = new List<KeyValuePair<string, string>>();

            if (collectionFormat == "multi" && value is IEnumerable && !(value is string))
            {
                foreach (object item in (IEnumerable)value)
                    parameters.Add(new KeyValuePair<string, string>(name, ParameterToString(item)));
            }
            else
            {
                parameters.Add(new KeyValuePair<string, string>(name, ParameterToString(value)));
            }

            return parameters;
        }
    }
}
