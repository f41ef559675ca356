/*
 * Records push messages and queues them per device in MySQL, and sends single notifications
 * through the Firebase Cloud Messaging HTTP v1 API. A send reads the project id and an OAuth2
 * access token from a service-account JSON file, both cached in static fields behind one lock so
 * repeated sends skip disk reads. The message JSON carries a notification block, a string data
 * map, and either the Android block or the APNs block, never both. A 401 response forces the
 * credential to reload and the request to go once more, and any other failure status throws.
 */
using MySql.Data.MySqlClient;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Google.Apis.Auth.OAuth2;

namespace TalsaVan
{
    /// <summary>
    /// Push notifications for ZENRETIX. FCM v1 only (OAuth2, no server key).
    /// </summary>
    public class TalsaVan
    {
        /// <summary>
        /// One HttpClient serves all sends. Nothing sets default headers on it, so authorization
        /// goes on each request.
        /// </summary>
        private static readonly HttpClient _httpClient = new HttpClient();
        /// <summary>
        /// Guards both caches below; the credential pair and the project-id pair are each replaced
        /// together.
        /// </summary>
        private static readonly object _lock = new object();

        // Cached so the project_id/credential aren't re-read from disk on every outbound push inside the hot send loop.
        private static GoogleCredential _credential;
        private static string _credentialJsonPath;
        private static string _cachedProjectId;
        private static string _cachedJsonPath;

        /// <summary>
        /// Returns all token rows stored for one family, with MobileOS alongside each token, using
        /// the caller's connection.
        /// </summary>
        public static DataTable LoadFamilyDeviceTokens(long famRefNum, MySqlConnection myConnection)
        {
            string tableSelect = "mobile_parent_deviceids";

            return SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(
                "SELECT FamRefNum, DeviceToken, MobileOS FROM " + tableSelect + " WHERE FamRefNum=" + famRefNum + ";", myConnection);
        }

        /// <summary>
        /// Text values pass through StringCleaner before being quoted into the INSERT. The return
        /// value is the identity of the new row as reported by the data layer.
        /// </summary>
        public static int InsertPushMessage(string title, string body, int EventType, string ZENRETIXUserName, string SendLocation, MySqlConnection myConnection)
        {
            string tableSelect = "mobile_Push_Notifications";
            string sqlString = "INSERT INTO " + tableSelect + " (title, message, EventType, ZENRETIXUser, SendLocation, UpdateDate) VALUES(" +
                               "'" + GalmeNia.Common_thread_safe.StringCleaner(title) + "', " +
                               "'" + GalmeNia.Common_thread_safe.StringCleaner(body) + "', " +
                               "'" + EventType + "', " +
                               "'" + GalmeNia.Common_thread_safe.StringCleaner(ZENRETIXUserName) + "', " +
                               "'" + GalmeNia.Common_thread_safe.StringCleaner(SendLocation) + "', NOW());";

            return SolviVex.DataAccess_thread_safe.RunInsertTranReturnIdentity(sqlString, myConnection);
        }

        /// <summary>
        /// Adds one queue row for the token, plus a second row in the family push log for AppID 3
        /// only. returnStatus never changes, so the result is true whenever no exception escapes.
        /// </summary>
        public static bool InsertPushMessageToQueue(long famRefNum, int messageId, string deviceToken, int MobileOS, int AppID, MySqlConnection myConnection)
        {
            bool returnStatus = true;
            string tableSelect = "push_notification_queue";
            // A null token is stored as an empty string, and both INSERTs reuse the escaped value.
            string safeDeviceToken = MySqlHelper.EscapeString(deviceToken ?? "");

            SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("INSERT INTO " + tableSelect + " (MessageID, DeviceToken, MobileOS, AppID, SendDateTime) VALUES('" +
                messageId.ToString() + "', '" + safeDeviceToken + "', '" + (int)MobileOS + "', '" + AppID.ToString() + "', NOW());", myConnection);

            if (AppID == 3)
            {
                tableSelect = "mobile_Family_Push_log";
                SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("INSERT INTO " + tableSelect + " (MessageId, DeviceToken, FamRefNum, UpdateDate) VALUES(" +
                    messageId.ToString() + ", '" + safeDeviceToken + "', '" + famRefNum.ToString() + "', NOW());", myConnection);
            }

            return returnStatus;
        }

        // ---------------------------
        // FCM v1 only (OAuth2, no legacy server key)
        // ---------------------------

        public static bool Update(string oldToken, string newToken) { return true; }
        public static bool Delete(string oldToken) { return true; }

        /// <summary>
        /// Fire-and-forget: the caller gets no Task, and any failure, including a missing JSON file
        /// or an FCM error status, is caught and only written to the console.
        /// </summary>
        public static async void SendAppleNotification(string FCM_PUSH_KEY, string deviceId, string title, string message, int eventType)
        {
            try
            {
                // FCM v1 expects a *service account JSON path* (not a server key) on the server.
                await SendFcmV1Async(FCM_PUSH_KEY, deviceId, title, message, eventType, MobilePlatform.iOS, CancellationToken.None)
                    .ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }
        }

        /// <summary>
        /// Android counterpart of the method above, with the same catch-and-print handling.
        /// </summary>
        public static async void SendAndroidNotification(string FCM_PUSH_KEY, string deviceId, string title, string message, int eventType)
        {
            try
            {
                await SendFcmV1Async(FCM_PUSH_KEY, deviceId, title, message, eventType, MobilePlatform.Android, CancellationToken.None)
                    .ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }
        }

        /// <summary>
        /// Awaitable form: exceptions reach the caller, and ct can cancel the token fetch and the
        /// HTTP send.
        /// </summary>
        public static Task SendAppleNotificationAsync(string serviceAccountJsonPath, string deviceId, string title, string message, int eventType, CancellationToken ct)
        {
            return SendFcmV1Async(serviceAccountJsonPath, deviceId, title, message, eventType, MobilePlatform.iOS, ct);
        }

        /// <summary>
        /// Android form of the method above, with the same error and cancellation behaviour.
        /// </summary>
        public static Task SendAndroidNotificationAsync(string serviceAccountJsonPath, string deviceId, string title, string message, int eventType, CancellationToken ct)
        {
            return SendFcmV1Async(serviceAccountJsonPath, deviceId, title, message, eventType, MobilePlatform.Android, ct);
        }

        /// <summary>
        /// Checks the file first, so a wrong path fails before any cache or network work. A
        /// non-success status after at most one retry throws an Exception whose message holds the
        /// status code, reason and FCM's response body.
        /// </summary>
        private static async Task SendFcmV1Async(string serviceAccountJsonPath, string registrationToken, string title, string body, int eventType, MobilePlatform platform, CancellationToken ct)
        {
            if (!File.Exists(serviceAccountJsonPath))
                throw new FileNotFoundException("Service-account JSON not found.", serviceAccountJsonPath);

            string projectId = GetProjectIdFromJsonCached(serviceAccountJsonPath);
            string accessToken = await GetAccessTokenAsync(serviceAccountJsonPath, ct, false).ConfigureAwait(false);
            string url = $"https://fcm.googleapis.com/v1/projects/{projectId}/messages:send";

            // FCM data values must be strings, so a null title or body becomes an empty string
            // here, while the notification block below passes them unchanged.
            var dataMap = new Dictionary<string, string>
            {
                { "NotificationType", eventType.ToString() },
                { "title", title ?? string.Empty },
                { "body", body ?? string.Empty }
            };

            // Platform-specific blocks
            JObject android = null, apns = null;
            // Android gets HIGH priority and a notification channel with the default sound; any
            // other platform value goes to the APNs branch.
            if (platform == MobilePlatform.Android)
            {
                // FCM v1 NotificationPriority enum uses "HIGH"/"NORMAL" (NOT legacy "high"/"normal").
                android = new JObject
                {
                    ["priority"] = "HIGH",
                    ["notification"] = new JObject
                    {
                        ["channel_id"] = "zenretix_push_channel",
                        ["sound"] = "default"
                    }
                };
            }
            else // iOS via FCM v1
            {
                // APNs requires "sound" as an explicit key inside payload.aps to play audibly.
                apns = new JObject
                {
                    ["payload"] = new JObject
                    {
                        ["aps"] = new JObject
                        {
                            ["sound"] = "default"
                        }
                    }
                };
            }

            // Top-level message (cross-platform base)
            var message = new JObject
            {
                ["token"] = registrationToken,
                ["notification"] = new JObject
                {
                    ["title"] = title,
                    ["body"] = body
                },
                ["data"] = JObject.FromObject(dataMap)
            };

            // Add only the relevant platform block
            if (android != null) message["android"] = android;
            if (apns != null) message["apns"] = apns;

            var root = new JObject { ["message"] = message };

            // Builds a new HttpRequestMessage on each call because one request message can't be
            // sent twice; the JSON body is serialized again each time.
            Func<string, Task<HttpResponseMessage>> sendAsync = async token =>
            {
                var req = new HttpRequestMessage(HttpMethod.Post, url)
                {
                    Headers = { Authorization = new AuthenticationHeaderValue("Bearer", token) },
                    Content = new StringContent(root.ToString(Newtonsoft.Json.Formatting.None), Encoding.UTF8, "application/json")
                };

                return await _httpClient.SendAsync(req, ct).ConfigureAwait(false);
            };

            var resp = await sendAsync(accessToken).ConfigureAwait(false);
            // Only a 401 triggers the retry, and the second response is kept whatever its status,
            // so there is at most one retry.
            if (resp.StatusCode == HttpStatusCode.Unauthorized)
            {
                // Token rejected: reload the credential and retry once
                accessToken = await GetAccessTokenAsync(serviceAccountJsonPath, ct, true).ConfigureAwait(false);
                resp = await sendAsync(accessToken).ConfigureAwait(false);
            }

            // Read before the status check so that a failure's exception includes FCM's error
            // body.
            var text = await resp.Content.ReadAsStringAsync().ConfigureAwait(false);
            if (!resp.IsSuccessStatusCode)
            {
                throw new Exception($"FCM v1 send failed: {(int)resp.StatusCode} {resp.ReasonPhrase} :: {text}");
            }
        }

        // --- Token + project helpers ---

        private static string GetProjectIdFromJsonCached(string serviceAccountJsonPath)
        {
            lock (_lock)
            {
                // The cache is reused only for the same path, compared case-insensitively, with a
                // non-blank id; otherwise the file is read and parsed again. A file without
                // project_id leaves the cache blank, so every call re-reads it.
                if (!string.Equals(_cachedJsonPath, serviceAccountJsonPath, StringComparison.OrdinalIgnoreCase) || string.IsNullOrWhiteSpace(_cachedProjectId))
                {
                    var json = File.ReadAllText(serviceAccountJsonPath);
                    var jo = JObject.Parse(json);
                    _cachedProjectId = (string)jo["project_id"]; // <-- new Firebase service account key includes "project_id"
                    _cachedJsonPath = serviceAccountJsonPath;
                }
                return _cachedProjectId;
            }
        }

        /// <summary>
        /// Replaces the cached credential when forced, when empty, or when it came from another
        /// path. Token retrieval runs after the lock is released, since await isn't allowed inside
        /// a lock block.
        /// </summary>
        private static async Task<string> GetAccessTokenAsync(string serviceAccountJsonPath, CancellationToken ct, bool forceRefresh = false)
        {
            lock (_lock)
            {
                // Refresh credential if forced, path changed or cache empty
                if (_credential == null || forceRefresh || !string.Equals(_credentialJsonPath, serviceAccountJsonPath, StringComparison.OrdinalIgnoreCase))
                {
                    // Scoped to firebase.messaging, the scope that FCM v1 send requests need.
                    var baseCred = GoogleCredential
                        .FromFile(serviceAccountJsonPath)
                        .CreateScoped("https://www.googleapis.com/auth/firebase.messaging");

                    _credential = baseCred; // store scoped credential
                    _credentialJsonPath = serviceAccountJsonPath;
                }
            }

            // Casts the underlying credential to ITokenAccess to get the bearer token; no audience
            // URI is passed.
            return await ((Google.Apis.Auth.OAuth2.ITokenAccess)_credential.UnderlyingCredential)
                .GetAccessTokenForRequestAsync(null, ct)   // <-- use null for uri param
                .ConfigureAwait(false);
        }

        /// <summary>
        /// Picks which platform block SendFcmV1Async adds to the message.
        /// </summary>
        private enum MobilePlatform
        {
            Android = 0,
            iOS = 1
        }
    }
}
