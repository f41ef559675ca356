// Stand-in for the state reporting API server: an in-memory OAuth token endpoint and resource store.
// In-process use: new StateApiHost("127.0.0.1", 0 /* 0 = a free port */, key, secret).Start(); BaseUrl; Stop().
//   POST {any}/oauth/token   client_credentials (Basic auth or client_id/client_secret form or JSON fields)
//                            -> 200 {"access_token","token_type":"bearer","expires_in"}; other credentials -> 401
//   every other path needs "Authorization: Bearer <token>" (else 401) and is a resource collection:
//   POST /a/b -> 201, Location {BaseUrl}/a/b/{id}; GET /a/b/{id}; GET /a/b?prop=value&offset=&limit=;
//   PUT /a/b/{id} -> 204; DELETE /a/b/{id} -> 204; an unknown id -> 404. Ids are GUIDs ("N" form).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace StateApiServer
{
    public class StateApiHost : IDisposable
    {
        private static readonly HashSet<string> pagingParameters = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        { "offset", "limit", "totalCount", "pageToken", "pageSize", "minChangeVersion", "maxChangeVersion", "useSnapshot" };

        private readonly string clientKey;
        private readonly string clientSecret;
        private readonly HashSet<string> tokens = new HashSet<string>();
        // collection path (lower case, no trailing slash) -> id -> stored resource
        private readonly Dictionary<string, Dictionary<string, JObject>> collections = new Dictionary<string, Dictionary<string, JObject>>();
        private readonly object sync = new object();
        private HttpListener listener;
        private Thread worker;

        public string Address { get; private set; }
        public int Port { get; private set; }
        public string BaseUrl { get { return "http://" + Address + ":" + Port; } }

        public StateApiHost(string address, int port, string clientKey, string clientSecret)
        {
            Address = address;
            Port = port;
            this.clientKey = clientKey;
            this.clientSecret = clientSecret;
        }

        public void Start()
        {
            if (Port == 0)
            {
                var probe = new TcpListener(IPAddress.Parse(Address), 0);
                probe.Start();
                Port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
            }
            listener = new HttpListener();
            listener.Prefixes.Add(BaseUrl + "/");
            listener.Start();
            worker = new Thread(Listen) { IsBackground = true, Name = "StateApiHost" };
            worker.Start();
        }

        public void Stop()
        {
            if (listener == null) return;
            listener.Close();
            listener = null;
        }

        public void Dispose() { Stop(); }

        private void Listen()
        {
            var current = listener;
            while (current != null && current.IsListening)
            {
                HttpListenerContext context;
                try { context = current.GetContext(); }
                catch (Exception) { return; }
                ThreadPool.QueueUserWorkItem(_ => Handle(context));
            }
        }

        private void Handle(HttpListenerContext context)
        {
            try
            {
                string path = context.Request.Url.AbsolutePath.TrimEnd('/');
                if (path.EndsWith("/oauth/token", StringComparison.OrdinalIgnoreCase))
                    IssueToken(context);
                else if (!HasValidToken(context.Request))
                    Reply(context, 401, new JObject { ["message"] = "Authorization denied." });
                else
                    HandleResource(context, path);
            }
            catch (Exception ex)
            {
                try { Reply(context, 500, new JObject { ["message"] = ex.Message }); } catch (Exception) { }
            }
        }

        private void IssueToken(HttpListenerContext context)
        {
            var request = context.Request;
            string body = ReadBody(request);
            string key = null, secret = null;

            string authorization = request.Headers["Authorization"];
            if (authorization != null && authorization.StartsWith("Basic ", StringComparison.OrdinalIgnoreCase))
            {
                string pair = Encoding.UTF8.GetString(Convert.FromBase64String(authorization.Substring(6).Trim()));
                int colon = pair.IndexOf(':');
                if (colon >= 0) { key = Uri.UnescapeDataString(pair.Substring(0, colon)); secret = Uri.UnescapeDataString(pair.Substring(colon + 1)); }
            }
            if (body.TrimStart().StartsWith("{"))
            {
                var json = JObject.Parse(body);
                key = (string)json["client_id"] ?? key;
                secret = (string)json["client_secret"] ?? secret;
            }
            else
            {
                var form = ParseQuery(body);
                if (form.ContainsKey("client_id")) key = form["client_id"];
                if (form.ContainsKey("client_secret")) secret = form["client_secret"];
            }

            if (key != clientKey || secret != clientSecret)
            {
                Reply(context, 401, new JObject { ["error"] = "invalid_client" });
                return;
            }
            string token = Guid.NewGuid().ToString("N");
            lock (sync) tokens.Add(token);
            Reply(context, 200, new JObject { ["access_token"] = token, ["token_type"] = "bearer", ["expires_in"] = 1800 });
        }

        private bool HasValidToken(HttpListenerRequest request)
        {
            string authorization = request.Headers["Authorization"];
            if (authorization == null || !authorization.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase)) return false;
            lock (sync) return tokens.Contains(authorization.Substring(7).Trim());
        }

        private void HandleResource(HttpListenerContext context, string path)
        {
            string method = context.Request.HttpMethod.ToUpperInvariant();
            string key = path.ToLowerInvariant();
            lock (sync)
            {
                if (method == "POST")
                {
                    var resource = ParseResource(context);
                    if (resource == null) return;
                    string id = Guid.NewGuid().ToString("N");
                    Store(resource, id);
                    Collection(key)[id] = resource;
                    context.Response.AddHeader("Location", BaseUrl + path + "/" + id);
                    context.Response.AddHeader("ETag", "\"" + (string)resource["_etag"] + "\"");
                    Reply(context, 201, null);
                    return;
                }

                // The last segment is an id (a GUID, as POST assigns) for GET, and always for PUT and DELETE.
                int slash = key.LastIndexOf('/');
                string parent = slash > 0 ? key.Substring(0, slash) : "";
                string last = key.Substring(slash + 1);
                Dictionary<string, JObject> items;
                collections.TryGetValue(parent, out items);
                Guid parsed;
                bool byId = Guid.TryParse(last, out parsed) || method == "PUT" || method == "DELETE";

                if (!byId && method == "GET")
                {
                    ReplyQuery(context, key);
                    return;
                }
                if (items == null || !items.ContainsKey(last))
                {
                    Reply(context, 404, new JObject { ["message"] = "Resource not found." });
                    return;
                }
                switch (method)
                {
                    case "GET":
                        Reply(context, 200, items[last]);
                        break;
                    case "PUT":
                        var resource = ParseResource(context);
                        if (resource == null) return;
                        Store(resource, last);
                        items[last] = resource;
                        Reply(context, 204, null);
                        break;
                    case "DELETE":
                        items.Remove(last);
                        Reply(context, 204, null);
                        break;
                    default:
                        Reply(context, 405, null);
                        break;
                }
            }
        }

        private void ReplyQuery(HttpListenerContext context, string key)
        {
            var query = context.Request.QueryString;
            IEnumerable<JObject> found = Collection(key).Values;
            foreach (string name in query.AllKeys.Where(n => n != null && !pagingParameters.Contains(n)))
            {
                string wanted = query[name];
                found = found.Where(r => Matches(r, name, wanted));
            }
            var list = found.ToList();
            int offset = 0, limit = 25;
            if (query["offset"] != null) offset = int.Parse(query["offset"]);
            if (query["limit"] != null) limit = int.Parse(query["limit"]);
            if (string.Equals(query["totalCount"], "true", StringComparison.OrdinalIgnoreCase))
                context.Response.AddHeader("Total-Count", list.Count.ToString());
            Reply(context, 200, new JArray(list.Skip(offset).Take(limit)));
        }

        // A query parameter matches a top-level property, or a property of a top-level reference object.
        private static bool Matches(JObject resource, string name, string wanted)
        {
            var candidates = new List<JToken>();
            foreach (var property in resource.Properties())
            {
                if (string.Equals(property.Name, name, StringComparison.OrdinalIgnoreCase)) candidates.Add(property.Value);
                else if (property.Value is JObject inner)
                    candidates.AddRange(inner.Properties().Where(p => string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase)).Select(p => p.Value));
            }
            foreach (var value in candidates)
            {
                string text = value.Type == JTokenType.Null ? "" : value.ToString();
                if (string.Equals(text, wanted, StringComparison.OrdinalIgnoreCase)) return true;
                DateTime a, b;
                if (DateTime.TryParse(text, out a) && DateTime.TryParse(wanted, out b) && a == b) return true;
            }
            return false;
        }

        private Dictionary<string, JObject> Collection(string key)
        {
            Dictionary<string, JObject> items;
            if (!collections.TryGetValue(key, out items))
                collections[key] = items = new Dictionary<string, JObject>();
            return items;
        }

        private static void Store(JObject resource, string id)
        {
            resource["id"] = id;
            resource["_etag"] = DateTime.UtcNow.Ticks.ToString();
            resource["_lastModifiedDate"] = DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:ss.fffZ");
        }

        private JObject ParseResource(HttpListenerContext context)
        {
            try
            {
                using (var reader = new JsonTextReader(new StringReader(ReadBody(context.Request))) { DateParseHandling = DateParseHandling.None })
                    return JObject.Load(reader);
            }
            catch (JsonException ex)
            {
                Reply(context, 400, new JObject { ["message"] = "The request body is not a JSON object: " + ex.Message });
                return null;
            }
        }

        private static string ReadBody(HttpListenerRequest request)
        {
            using (var reader = new StreamReader(request.InputStream, request.ContentEncoding ?? Encoding.UTF8))
                return reader.ReadToEnd();
        }

        private static Dictionary<string, string> ParseQuery(string text)
        {
            var values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (string part in text.Split('&'))
            {
                if (part.Length == 0) continue;
                int eq = part.IndexOf('=');
                string name = eq < 0 ? part : part.Substring(0, eq);
                string value = eq < 0 ? "" : part.Substring(eq + 1);
                values[Uri.UnescapeDataString(name.Replace('+', ' '))] = Uri.UnescapeDataString(value.Replace('+', ' '));
            }
            return values;
        }

        private static void Reply(HttpListenerContext context, int status, JToken body)
        {
            var response = context.Response;
            response.StatusCode = status;
            if (body != null)
            {
                byte[] bytes = Encoding.UTF8.GetBytes(body.ToString(Formatting.None));
                response.ContentType = "application/json; charset=utf-8";
                response.ContentLength64 = bytes.Length;
                response.OutputStream.Write(bytes, 0, bytes.Length);
            }
            response.OutputStream.Close();
        }
    }
}
