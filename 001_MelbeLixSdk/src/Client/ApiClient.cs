/*
 * Sends the HTTP requests of the API classes through one RestSharp client and converts bodies with
 * Json.NET. An API method hands its parameters to CallApi or CallApiAsync. PrepareRequest builds
 * the RestRequest, a Polly policy sends it up to four times while the status is transient, and
 * AddCallHeaders appends timing, retry and status headers to the final response. Base path,
 * timeout, date format and token source come from the shared Configuration, and authenticate also
 * stores a fresh bearer token there.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Polly;
using RestSharp;

namespace MelbeLix.Sdk.Client
{
    /// <summary>
    /// Makes the HTTP calls of the API classes (RestSharp) and converts their bodies (Json.NET).
    /// </summary>
    public partial class ApiClient
    {
        /// <summary>
        /// Used by Deserialize only, so response models may have a non-public parameterless
        /// constructor; Serialize uses Json.NET's default settings instead.
        /// </summary>
        private readonly JsonSerializerSettings serializerSettings = new JsonSerializerSettings
        {
            ConstructorHandling = ConstructorHandling.AllowNonPublicDefaultConstructor
        };

        public ApiClient(Configuration config = null)
        {
            Configuration = config ?? MelbeLix.Sdk.Client.Configuration.Default;
            // A later Configuration.BasePath change reaches this RestClient only when this
            // instance is the one that Configuration.ApiClient created and keeps.
            RestClient = new RestClient(Configuration.BasePath);
        }

        public Configuration Configuration { get; set; }

        public RestClient RestClient { get; set; }

        /// <summary>
        /// Fetches a bearer token with the credentials the configuration holds.
        /// </summary>
        public void authenticate()
        {
            // Fails with 401 before any request is made when Configuration.SetCredentials was
            // never called.
            if (Configuration.TokenRetriever == null)
                throw new ApiException(401, "No credentials set: call Configuration.SetCredentials first.");
            // Replaces any cached token, whereas the AccessToken getter fetches a token only when
            // none is cached.
            Configuration.AccessToken = Configuration.TokenRetriever.ObtainNewBearerToken();
        }

        private RestRequest PrepareRequest(
            String path, RestSharp.Method method, List<KeyValuePair<String, String>> queryParams, Object postBody,
            Dictionary<String, String> headerParams, Dictionary<String, String> formParams,
            Dictionary<String, FileParameter> fileParams, Dictionary<String, String> pathParams,
            String contentType)
        {
            var request = new RestRequest(path, method);

            foreach (var param in pathParams)
                request.AddParameter(param.Key, param.Value, ParameterType.UrlSegment);
            foreach (var param in headerParams)
                request.AddHeader(param.Key, param.Value);
            foreach (var param in queryParams)
                request.AddQueryParameter(param.Key, param.Value);
            foreach (var param in formParams)
                request.AddParameter(param.Key, param.Value);
            foreach (var param in fileParams)
                request.Files.Add(param.Value);

            if (postBody != null)
            {
                // A string body is sent as application/json whatever contentType says, and
                // contentType applies only to a byte array. StudentsApi serializes its model to a
                // string before calling.
                if (postBody.GetType() == typeof(String))
                    request.AddParameter("application/json", postBody, ParameterType.RequestBody);
                else if (postBody.GetType() == typeof(byte[]))
                    request.AddParameter(contentType, postBody, ParameterType.RequestBody);
            }

            return request;
        }

        public IRestResponse CallApi(
            String path, RestSharp.Method method, List<KeyValuePair<String, String>> queryParams, Object postBody,
            Dictionary<String, String> headerParams, Dictionary<String, String> formParams,
            Dictionary<String, FileParameter> fileParams, Dictionary<String, String> pathParams,
            String contentType)
        {
            var request = PrepareRequest(path, method, queryParams, postBody, headerParams, formParams, fileParams, pathParams, contentType);
            // The timeout sits on the shared RestClient, so it is reapplied on each call and
            // bounds each attempt separately.
            RestClient.Timeout = Configuration.Timeout;
            var statusCodes = new List<int>();
            int retries = 0;
            var watch = Stopwatch.StartNew();
            // Only results are handled, not exceptions. A transient status is retried after
            // RetryDelay, up to RetryCount times, and when retries run out the last response is
            // returned rather than thrown. Example: 503, 503, 200 records three status codes and
            // RetriesInvoked 2, and the same RestRequest is resent each time.
            var response = Policy.HandleResult<IRestResponse>(IsTransient)
                .WaitAndRetry(RetryCount, RetryDelay, (result, delay, attempt, context) => retries = attempt)
                .Execute(() =>
                {
                    var r = RestClient.Execute(request);
                    statusCodes.Add((int)r.StatusCode);
                    return r;
                });
            // The headers go onto the response itself, so StudentsApi's copy of response.Headers
            // shows them beside the server's own headers.
            AddCallHeaders(response, watch, retries, statusCodes);
            return response;
        }

        public async Task<IRestResponse> CallApiAsync(
            String path, RestSharp.Method method, List<KeyValuePair<String, String>> queryParams, Object postBody,
            Dictionary<String, String> headerParams, Dictionary<String, String> formParams,
            Dictionary<String, FileParameter> fileParams, Dictionary<String, String> pathParams,
            String contentType)
        {
            var request = PrepareRequest(path, method, queryParams, postBody, headerParams, formParams, fileParams, pathParams, contentType);
            RestClient.Timeout = Configuration.Timeout;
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
            return response;
        }

        /// <summary>
        /// Times a call is repeated after a transient failure (no response, 408, 429, 5xx gateway/server errors).
        /// </summary>
        private const int RetryCount = 3;

        /// <summary>
        /// 0 is the status RestSharp reports when no response arrived, so those attempts are
        /// retried too.
        /// </summary>
        private static readonly int[] TransientStatusCodes = { 0, 408, 429, 500, 502, 503, 504 };

        private static bool IsTransient(IRestResponse response)
        {
            return TransientStatusCodes.Contains((int)response.StatusCode);
        }

        private static TimeSpan RetryDelay(int attempt)
        {
            // Attempts 1, 2 and 3 wait 500, 1000 and 2000 ms, so a call that keeps failing waits
            // 3.5 seconds in all.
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
        /// A parameter as text for a path, query or header: dates in Configuration.DateTimeFormat,
        /// booleans in lower case, lists comma separated.
        /// </summary>
        public string ParameterToString(object obj)
        {
            if (obj is DateTime)
                return ((DateTime) obj).ToString(Configuration.DateTimeFormat);
            if (obj is DateTimeOffset)
                return ((DateTimeOffset) obj).ToString(Configuration.DateTimeFormat);
            // Convert.ToString would give "True" and "False" here.
            if (obj is bool)
                return (bool) obj ? "true" : "false";
            // Items convert recursively, so a list of 1, 2 and 3 becomes "1,2,3".
            if (obj is IList)
                return String.Join(",", ((IList) obj).Cast<object>().Select(ParameterToString));
            // Numbers go through Convert.ToString and so follow the current culture; null becomes
            // an empty string.
            return Convert.ToString(obj);
        }

        public IEnumerable<KeyValuePair<string, string>> ParameterToKeyValuePairs(string collectionFormat, string name, object value)
        {
            // With "multi" each item becomes its own pair, so name id with items 1 and 2 gives
            // id=1 and id=2. A string is excluded because it is itself enumerable.
            if (collectionFormat == "multi" && value is IEnumerable && !(value is string))
                return ((IEnumerable) value).Cast<object>().Select(item => new KeyValuePair<string, string>(name, ParameterToString(item))).ToList();
            return new List<KeyValuePair<string, string>> { new KeyValuePair<string, string>(name, ParameterToString(value)) };
        }

        public object Deserialize(IRestResponse response, Type type)
        {
            // byte[], Stream and String skip JSON; the Stream wraps an empty array when the
            // response has no raw bytes.
            if (type == typeof(byte[]))
                return response.RawBytes;
            if (type == typeof(Stream))
                return new MemoryStream(response.RawBytes ?? new byte[0]);
            if (type == typeof(String))
                return response.Content;
            try
            {
                return JsonConvert.DeserializeObject(response.Content, type, serializerSettings);
            }
            catch (Exception e)
            {
                // Any parse failure becomes ApiException 500 carrying only the original message,
                // not the response's own status.
                throw new ApiException(500, e.Message);
            }
        }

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
        /// JSON if offered, else the first content type (null when none).
        /// </summary>
        public String SelectHeaderContentType(String[] contentTypes)
        {
            // Empty input gives application/json.
            if (contentTypes.Length == 0)
                return "application/json";
            // Entries are tested lower-cased but returned as given, and the first JSON-like one
            // wins: for text/plain and application/vnd.x+json the second is chosen.
            foreach (var contentType in contentTypes)
                if (IsJsonMime(contentType.ToLower()))
                    return contentType;
            return contentTypes[0];
        }

        /// <summary>
        /// JSON if accepted, else all of them joined (null when none).
        /// </summary>
        public String SelectHeaderAccept(String[] accepts)
        {
            if (accepts.Length == 0)
                return null;
            if (accepts.Contains("application/json", StringComparer.OrdinalIgnoreCase))
                return "application/json";
            // Without JSON, all types are joined with commas and no spaces, such as
            // "text/plain,text/csv".
            return String.Join(",", accepts);
        }

        public bool IsJsonMime(String mime)
        {
            // Matching is case-insensitive. It accepts application/json or any subtype ending in
            // +json, optionally followed by parameters, so "application/json; charset=utf-8"
            // counts.
            var jsonRegex = new Regex("(?i)^(application/json|[^;/ \t]+/[^;/ \t]+[+]json)[ \t]*(;.*)?$");
            return mime != null && (jsonRegex.IsMatch(mime) || mime.Equals("application/json-patch+json"));
        }
    }
}
