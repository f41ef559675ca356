using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Polly;
using RestSharp;

namespace RalvoBex.MN.Sdk.Client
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
        /// Initializes a new instance of the <see cref="ApiClient" /> class on the base path of the
        /// given configuration (the default configuration when none is given).
        /// </summary>
        public ApiClient(Configuration config = null)
        {
            Configuration = config ?? RalvoBex.MN.Sdk.Client.Configuration.Default;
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

        /// <summary>
        /// Obtains the access token now, so that bad credentials or an unreachable token
        /// endpoint show here rather than on the first call.
        /// </summary>
        public void authenticate()
        {
            var retriever = Configuration.TokenRetriever;
            if (retriever == null)
                throw new ApiException(401, "No credentials set on the configuration.");
            Configuration.AccessToken = retriever.ObtainNewBearerToken();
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
                request.AddFile(param.Value.Name, param.Value.Writer, param.Value.FileName, param.Value.ContentLength, param.Value.ContentType);

            if (postBody != null) // http body (model or byte[]) parameter
                request.AddParameter(contentType, postBody, ParameterType.RequestBody);

            return request;
        }

        /// <summary>
        /// Makes the HTTP request (Sync).
        /// </summary>
        /// <returns>The IRestResponse, as Object.</returns>
        public Object CallApi(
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
        /// Escape string (url-encoded).
        /// </summary>
        public string EscapeString(string str)
        {
            return Uri.EscapeDataString(str);
        }

        /// <summary>
        /// If parameter is DateTime, output in Configuration.DateTimeFormat; if a list, join
        /// the items with commas; otherwise the object's ToString().
        /// </summary>
        public string ParameterToString(object obj)
        {
            if (obj is DateTime)
                return ((DateTime)obj).ToString(Configuration.DateTimeFormat, CultureInfo.InvariantCulture);
            else if (obj is DateTimeOffset)
                return ((DateTimeOffset)obj).ToString(Configuration.DateTimeFormat, CultureInfo.InvariantCulture);
            else if (obj is bool)
                return (bool)obj ? "true" : "false";
            else if (obj is IFormattable)
                return ((IFormattable)obj).ToString(null, CultureInfo.InvariantCulture);
            else if (obj is IList)
            {
                var flattenedString = new System.Text.StringBuilder();
                foreach (var param in (IList)obj)
                {
                    if (flattenedString.Length > 0)
                        flattenedString.Append(",");
                    flattenedString.Append(ParameterToString(param));
                }
                return flattenedString.ToString();
            }
            else
                return Convert.ToString(obj);
        }

        /// <summary>
        /// Convert params to key/value pairs; collections are split per collectionFormat
        /// (multi: one pair per item; csv, ssv, tsv, pipes: one joined value).
        /// </summary>
        public IEnumerable<KeyValuePair<string, string>> ParameterToKeyValuePairs(string collectionFormat, string name, object value)
        {
            var parameters = new List<KeyValuePair<string, string>>();

            if (IsCollection(value) && collectionFormat == "multi")
            {
                var valueCollection = value as IEnumerable;
                parameters.AddRange(from object item in valueCollection select new KeyValuePair<string, string>(name, ParameterToString(item)));
            }
            else if (IsCollection(value))
            {
                string separator;
                switch (collectionFormat)
                {
                    case "ssv": separator = " "; break;
                    case "tsv": separator = "\t"; break;
                    case "pipes": separator = "|"; break;
                    default: separator = ","; break;
                }
                var items = from object item in (IEnumerable)value select ParameterToString(item);
                parameters.Add(new KeyValuePair<string, string>(name, String.Join(separator, items)));
            }
            else
            {
                parameters.Add(new KeyValuePair<string, string>(name, ParameterToString(value)));
            }

            return parameters;
        }

        private static bool IsCollection(object value)
        {
            return value is IList || value is ICollection;
        }

        /// <summary>
        /// Deserialize the JSON string into a proper object.
        /// </summary>
        public object Deserialize(IRestResponse response, Type type)
        {
            if (type == typeof(byte[])) // return byte array
                return response.RawBytes;

            if (type == typeof(Stream))
                return new MemoryStream(response.RawBytes ?? new byte[0]);

            if (type == typeof(String)) // return the body as it came
                return response.Content;

            if (type.IsPrimitive || Nullable.GetUnderlyingType(type) != null) // return primitive type
                return String.IsNullOrEmpty(response.Content) ? null : ConvertType(response.Content, type);

            // at this point, it must be a model (json)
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
        /// Serialize an input (model) into JSON string.
        /// </summary>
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
        /// Select the Content-Type header's value from the given content-type array: JSON if
        /// given, else the first. The configured profile swap is applied to it.
        /// </summary>
        public String SelectHeaderContentType(String[] contentTypes)
        {
            if (contentTypes.Length == 0)
                return "application/json";

            foreach (var contentType in contentTypes)
            {
                if (IsJsonMime(contentType.ToLower()))
                    return SwapProfile(contentType);
            }

            return SwapProfile(contentTypes[0]);
        }

        /// <summary>
        /// Select the Accept header's value from the given accepts array: JSON if given, else
        /// all joined with commas; null if none. The configured profile swap is applied to it.
        /// </summary>
        public String SelectHeaderAccept(String[] accepts)
        {
            if (accepts.Length == 0)
                return null;

            if (accepts.Contains("application/json", StringComparer.OrdinalIgnoreCase))
                return "application/json";

            return SwapProfile(String.Join(",", accepts));
        }

        /// <summary>
        /// Puts Configuration.ralvobexProfileSwap in place of Configuration.ralvobexProfileLookup
        /// in a media type, when both are set.
        /// </summary>
        private string SwapProfile(string mediaType)
        {
            var lookup = Configuration == null ? null : Configuration.ralvobexProfileLookup;
            var swap = Configuration == null ? null : Configuration.ralvobexProfileSwap;
            if (String.IsNullOrEmpty(lookup) || String.IsNullOrEmpty(swap) || mediaType == null)
                return mediaType;
            return mediaType.Replace(lookup, swap);
        }

        /// <summary>
        /// Check if the given MIME is a JSON MIME:
        /// application/json, application/json; charset=UTF8, APPLICATION/JSON,
        /// application/vnd.company+json.
        /// </summary>
        public bool IsJsonMime(String mime)
        {
            var jsonRegex = new Regex("(?i)^(application/json|[^;/ \t]+/[^;/ \t]+[+]json)[ \t]*(;.*)?$");
            return mime != null && (jsonRegex.IsMatch(mime) || mime.Equals("application/json-patch+json"));
        }

        /// <summary>
        /// Dynamically cast the object into target type.
        /// </summary>
        public static dynamic ConvertType(dynamic source, Type dest)
        {
            if (dest == typeof(String))
                return source;
            return Convert.ChangeType(source, Nullable.GetUnderlyingType(dest) ?? dest);
        }
    }
}
