/*
 * Serves a GET heartbeat at api/v1/health that reports database health, update state and site
 * identity as JSON. GetHealth gathers the request's method, path, host and three signature headers
 * and passes them to Process. Process checks them in a fixed order: the method, then the signature
 * through SiteMonitor.Verify, then a per-minute cap, and only after that does it touch the
 * database. A static queue under a lock, shared by all requests in the process, holds the times of
 * recently admitted requests for that cap. Every response, errors included, is JSON marked
 * no-store and no-cache.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Reflection;
using System.Text;
using System.Web.Http;
using TelmeLio;
using ZENRETIXSiteMonitor;
using Newtonsoft.Json;

/// <summary>
/// Anonymous heartbeat endpoint. Every request is verified before any work
/// is done; only verified requests get the site's identity and live state
/// in JSON.
/// </summary>
namespace ZENRETIX
{
    public class HealthController : ApiController
    {
        [HttpGet]
        [Route("~/api/v1/health")]
        public HttpResponseMessage GetHealth()
        {
            int statusCode;
            string json;
            try
            {
                statusCode = Process(
                    Request.Method.Method,
                    Request.RequestUri.AbsolutePath,
                    Request.RequestUri.Host,
                    Header("X-ZENRETIX-Timestamp"),
                    Header("X-ZENRETIX-Nonce"),
                    Header("X-ZENRETIX-Signature"),
                    DataAccess.ConnectionString(),
                    typeof(HealthController).Assembly,
                    Global_Updating.DbUpdateRequired || Global_Updating.UpdatingDB,
                    out json);
            }
            catch (Exception)
            {
                // Any exception from Process becomes a 500 with a fixed body, so exception details
                // never reach the response.
                statusCode = 500;
                json = "{\"status\":\"error\"}";
            }

            HttpResponseMessage response = new HttpResponseMessage((HttpStatusCode)statusCode);
            response.Content = new StringContent(json, Encoding.UTF8, "application/json");
            response.Headers.CacheControl = new CacheControlHeaderValue();
            response.Headers.CacheControl.NoStore = true;
            response.Headers.CacheControl.NoCache = true;
            response.Headers.Add("X-Content-Type-Options", "nosniff");
            return response;
        }

        /// <summary>
        /// Returns the first value of the named header, or null when the header is absent; any
        /// further values are ignored.
        /// </summary>
        private string Header(string name)
        {
            IEnumerable<string> values;
            if (Request.Headers.TryGetValues(name, out values))
            {
                foreach (string value in values)
                {
                    return value;
                }
            }
            return null;
        }

        /// <summary>
        /// The lock guards the queue, which holds the UTC admission time of each verified request
        /// from the last minute, oldest first.
        /// </summary>
        private static readonly object limitLock = new object();
        private static readonly Queue<DateTime> recentVerifiedRequests = new Queue<DateTime>();
        private const int DatabaseCheckTimeoutSeconds = 3;
        private const int MaxVerifiedRequestsPerMinute = 300;

        /// <summary>
        /// The whole endpoint behavior, with every input explicit so it can be
        /// exercised without a live HTTP request or header collection. Verify
        /// every request first; only verified requests get status or identity.
        /// </summary>
        /// <param name="updating">
        /// True while a database update is pending or running (the global
        /// Global_Updating flags), which reports status "updating" with 200.
        /// </param>
        internal static int Process(
            string method, string path, string host,
            string timestamp, string nonce, string signature,
            string connectionString, Assembly officeAssembly,
            bool updating, out string responseJson)
        {
            if (method == null || method.ToUpperInvariant() != "GET")
            {
                responseJson = "{\"status\":\"method_not_allowed\"}";
                return 405;
            }

            // Verification comes before the rate check, so an unverified request is refused with
            // 403 without using a slot in the per-minute cap.
            if (SiteMonitor.Verify("probe", method, path, host, timestamp, nonce, signature, null, 120) != SiteMonitor.VerifyResult.Ok)
            {
                responseJson = "{\"status\":\"unauthorized\"}";
                return 403;
            }

            if (!AllowVerifiedRequest())
            {
                responseJson = "{\"status\":\"slow_down\"}";
                return 429;
            }

            // When the check fails, the facts come from GetCachedSiteFacts, which needs only the
            // connection string, instead of GetSiteFacts.
            bool dbHealthy = SiteMonitor.CheckDatabase(connectionString, DatabaseCheckTimeoutSeconds);
            SiteMonitor.SiteFacts facts = dbHealthy
                ? SiteMonitor.GetSiteFacts(connectionString, officeAssembly)
                : SiteMonitor.GetCachedSiteFacts(connectionString);

            // db_down outranks updating: with the database down, the status is db_down and the
            // code 503 even while an update is flagged.
            string status;
            if (!dbHealthy) status = "db_down";
            else if (updating) status = "updating";
            else status = "ok";

            responseJson = JsonConvert.SerializeObject(new
            {
                host = (host ?? "").ToLowerInvariant(),
                client_id = facts.ClientId,
                client_ids = facts.ClientIds,
                status = status,
                db_ok = dbHealthy,
                updating = updating,
                server_utc = DateTime.UtcNow.ToString("yyyy-MM-dd'T'HH:mm:ss'Z'", CultureInfo.InvariantCulture),
                release_id = facts.ReleaseId,
                schema_version = facts.SchemaVersion,
                build_label = facts.BuildLabel
            });
            return dbHealthy ? 200 : 503;
        }

        /// <summary>
        /// Caps verified requests, and with them the database checks, at a
        /// fixed number per minute.
        /// </summary>
        private static bool AllowVerifiedRequest()
        {
            // A sliding one-minute window: entries older than 60 seconds are dropped, then the
            // request is admitted only if fewer than 300 remain. For example, after 300 admissions
            // in the last 40 seconds the next call returns false, and a slot opens once the oldest
            // entry is more than 60 seconds old. Refused calls are not recorded, so they do not
            // lengthen the wait.
            DateTime now = DateTime.UtcNow;
            lock (limitLock)
            {
                while (recentVerifiedRequests.Count > 0 && (now - recentVerifiedRequests.Peek()).TotalSeconds > 60)
                {
                    recentVerifiedRequests.Dequeue();
                }
                if (recentVerifiedRequests.Count >= MaxVerifiedRequestsPerMinute)
                {
                    return false;
                }
                recentVerifiedRequests.Enqueue(now);
                return true;
            }
        }
    }
}
