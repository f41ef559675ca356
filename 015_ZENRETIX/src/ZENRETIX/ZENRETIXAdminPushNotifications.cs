/*
 * Sends one title and body push notification to every admin device stored in the
 * mobile_admin_deviceids table, over both Apple and Android push services. sendPushMessages runs
 * the Apple path first and then the Android path. Each sender reads its device rows, filters them
 * by MobileOS (0 for Apple, 1 for Android) and queues one notification per row on a PushSharp
 * broker. It then stops the broker so that the call waits until the queue has drained. Apple
 * tokens that are reported invalid, or that the feedback service returns, are deleted through
 * RemoveBadDeviceIds.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Hosting;
using TelmeLio;
using MySql.Data.MySqlClient;
using Newtonsoft.Json.Linq;
using PushSharp.Apple;
using PushSharp.Core;
using PushSharp.Google;

namespace ZENRETIX
{
    public class ZENRETIXAdminPushNotifications
    {
        /// <summary>
        /// Each platform is wrapped in its own try block. If one fails to load its configuration or
        /// to send, the error goes to the console and the other platform still runs.
        /// Per-notification failures never reach these catches, because the broker callbacks handle
        /// them.
        /// </summary>
        public static void sendPushMessages(string title, string body)
        {
            bool isAndroid= true;
            if (1 == 1)
            {
                try
                {
                    var iosConfig = LoadAppleSettings();
                    SendiOSMessage(iosConfig, title, body);

                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message.ToString());

                }
            }

            // isAndroid is set to true just above, so the Android send follows the Apple send on
            // every call.
            if (isAndroid == true)
            {
                try
                {
                    var androidConfig = LoadFireBaseSettings();
                    SendAndroidMessages(androidConfig, title, body);

                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message.ToString());

                }
            }
        }
        /// <summary>
        /// Only builds an in-memory FCM configuration from a fixed server key and the FCM HTTP send
        /// endpoint. No network or file access happens here.
        /// </summary>
        public static GcmConfiguration LoadFireBaseSettings()
        {

            var config = new GcmConfiguration("YOUR_FCM_SERVER_KEY")
            {
                GcmUrl = "https://fcm.googleapis.com/fcm/send"
            };
            return config;
        }

        /// <summary>
        /// The IsRelease application value must be numeric text. "1" selects Production and "0"
        /// selects Sandbox. A missing key or non-numeric text throws, and sendPushMessages catches
        /// that. Both branches load the same p12 file with the same flags and differ only in the
        /// server environment.
        /// </summary>
        public static ApnsConfiguration LoadAppleSettings()
        {
            var appleCert = null as ApnsConfiguration;
            if (Convert.ToBoolean(Convert.ToInt16(HttpContext.Current.Application["IsRelease"].ToString())))
            {
                // The key flags keep the private key in the machine key store, persisted and
                // exportable, instead of the calling user's profile.
                var cert = new System.Security.Cryptography.X509Certificates.X509Certificate2(File.ReadAllBytes(HostingEnvironment.MapPath("~/App_Data/Certs/iOSaps.p12")), "YOUR_CERT_PASSWORD", System.Security.Cryptography.X509Certificates.X509KeyStorageFlags.MachineKeySet | System.Security.Cryptography.X509Certificates.X509KeyStorageFlags.Exportable | System.Security.Cryptography.X509Certificates.X509KeyStorageFlags.PersistKeySet);
                appleCert = new ApnsConfiguration(ApnsConfiguration.ApnsServerEnvironment.Production, cert, true);
                // Setting the batch size to int.MaxValue removes any practical cap on how many
                // queued notifications the connection groups together.
                appleCert.InternalBatchSize = int.MaxValue;

            }
            else
            {
                var cert = File.ReadAllBytes(HostingEnvironment.MapPath("~/App_Data/Certs/iOSaps.p12"));

                var appleCert2 = new System.Security.Cryptography.X509Certificates.X509Certificate2(cert, "YOUR_CERT_PASSWORD", System.Security.Cryptography.X509Certificates.X509KeyStorageFlags.MachineKeySet | System.Security.Cryptography.X509Certificates.X509KeyStorageFlags.Exportable | System.Security.Cryptography.X509Certificates.X509KeyStorageFlags.PersistKeySet);

                appleCert = new ApnsConfiguration(ApnsConfiguration.ApnsServerEnvironment.Sandbox, appleCert2, true);
                appleCert.InternalBatchSize = int.MaxValue;

            }
            return appleCert;
        }

        public static void SendAndroidMessages(GcmConfiguration config, String title, string body)
        {



            var broker = new GcmServiceBroker(config);

            // Wire up events
            broker.OnNotificationFailed += (notification, aggregateEx) =>
            {
                // Every branch below returns true, so every inner exception is marked handled. No
                // AggregateException is rethrown from the broker.
                aggregateEx.Handle(ex =>
                {
                    if (ex is GcmNotificationException)
                    {
                        var notificationException = (GcmNotificationException)ex;

                        // Deal with the failed notification
                        var gcmNotification = notificationException.Notification;
                        var description = notificationException.Description;

                        System.Console.WriteLine(string.Format("GCM Notification Failed: ID={0}, Desc={1}", gcmNotification.MessageId, description));
                    }
                    else if (ex is GcmMulticastResultException)
                    {
                        var multicastException = (GcmMulticastResultException)ex;

                        // Message IDs from both the succeeded and failed sets of a multicast
                        // result are written out. Only the failed entries include an error
                        // message.
                        foreach (var succeededNotification in multicastException.Succeeded)
                        {
                            Console.WriteLine(string.Format("GCM Notification Failed: ID={0}", succeededNotification.MessageId));
                        }

                        foreach (var failedKvp in multicastException.Failed)
                        {
                            var n = failedKvp.Key;
                            var e = failedKvp.Value;

                            Console.WriteLine(string.Format("GCM Notification Failed: ID={0}, Desc={1}", n.MessageId, e.Message));
                        }
                    }
                    else if (ex is DeviceSubscriptionExpiredException)
                    {
                        var expiredException = (DeviceSubscriptionExpiredException)ex;

                        // The old and new registration IDs are only logged. The table keeps the
                        // old token.
                        var oldId = expiredException.OldSubscriptionId;
                        var newId = expiredException.NewSubscriptionId;

                        Console.WriteLine("Device RegistrationId Expired: " + oldId);



                        Console.WriteLine("Device oldId " + oldId + " UPDATED to newId " + newId);

                    }
                    else if (ex is RetryAfterException)
                    {
                        var retryException = (RetryAfterException)ex;


                        // The retry time is only logged. This code does not pause or requeue
                        // anything.
                        Console.WriteLine(string.Format("GCM Rate Limited, don't send more until after {0}", retryException.RetryAfterUtc));
                    }
                    else
                    {
                        Console.WriteLine("GCM Notification Failed for some unknown reason");
                    }

                    // Mark it as handled
                    return true;
                });
            };

            broker.OnNotificationSucceeded += (notification) =>
            {
                System.Console.WriteLine("Notification Sent!");
            };


            string table_name = "mobile_admin_deviceids";

            // With table_name filled in, the query becomes "SELECT * FROM mobile_admin_deviceids
            // WHERE `MobileOS` = 1;", which returns the Android rows.
            var dt = DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + table_name + " WHERE `MobileOS` = " + 1 + ";");

            // Handlers are attached before Start so that failures from the first queued items
            // reach them.
            broker.Start();

            foreach (DataRow dRow in dt.Rows)
            {
                // Each row gets its own notification with a single registration ID. The
                // Notification block is what the device displays. The Data block carries title,
                // body and a NotiClick flag for the app to read when the notification is opened.
                broker.QueueNotification(new GcmNotification
                {
                    RegistrationIds = new List<string>
                            {
                                dRow["DeviceToken"].ToString()
                            },
                    Notification = new JObject { { "title", title }, { "sound", "default" }, { "body", body } },

                    Data = new JObject { { "title", title }, { "NotiClick", "true" }, { "body", body } },
                });
            }

            // Stop and wait for the queues to drains
            broker.Stop();
        }
        public static void SendiOSMessage(ApnsConfiguration config, string title, string body)
        {
            var broker = new ApnsServiceBroker(config);

            broker.OnNotificationFailed += (notification, aggregateEx) =>
            {
                aggregateEx.Handle(ex =>
                {

                    // See what kind of exception it was to further diagnose
                    if (ex is ApnsNotificationException)
                    {
                        var notificationException = (ApnsNotificationException)ex;

                        // Deal with the failed notification
                        var apnsNotification = notificationException.Notification;
                        var statusCode = notificationException.ErrorStatusCode;

                        // The status enum is compared by its name. Only InvalidToken deletes the
                        // token. Other codes are just logged.
                        if (statusCode.ToString().Equals("InvalidToken"))
                        {
                            RemoveBadDeviceIds(notification.DeviceToken);
                        }

                        Console.WriteLine($"Apple Notification Failed: ID={apnsNotification.Identifier}, Code={statusCode}");
                    }
                    else
                    {
                        // Inner exception might hold more useful information like an ApnsConnectionException			
                        Console.WriteLine($"Apple Notification Failed for some unknown reason : {ex.InnerException}");
                    }

                    // Mark it as handled
                    return true;
                });
            };

            broker.OnNotificationSucceeded += (notification) =>
            {
                Console.WriteLine("Apple Notification Sent!");
            };

            // The feedback check runs before the broker starts and before the token query. Tokens
            // Apple reports as expired are therefore deleted from the table before the send list
            // is read, so they are not sent to.
            var feedback = new FeedbackService(config);


            feedback.FeedbackReceived += (string deviceToken1, DateTime timestamp) =>
            {
                // Remove the deviceToken from your database
                // timestamp is the time the token was reported as expired
                RemoveBadDeviceIds(deviceToken1);

                Console.WriteLine("Feedback received!");
            };

            feedback.Check();

            broker.Start();


            string table_name = "mobile_admin_deviceids";


            // Selects rows with MobileOS 0, the Apple devices.
            var dt = DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + table_name + " WHERE `MobileOS` = " + 0 + ";");


            // One payload is built once and shared by every notification. For title "Hi" and body
            // "Sale", the alert text becomes "Hi\nSale" and the badge is always 1.
            JObject aps = new JObject();
            JObject avan = new JObject();
            JObject wrapper = new JObject();
            aps.Add("alert", title + "\n" + body);
            aps.Add("badge", 1);
            aps.Add("Sound", "default");
            wrapper.Add("aps", aps);
            

            // A custom top-level key next to aps carries the title and a fixed text for the app to
            // read.
            avan.Add("Title", title);
            avan.Add("CalledFromNotify", "This is a test message.");
            wrapper.Add("CustomNotify", avan);

            foreach (DataRow dRow in dt.Rows)
            {


                // Every queued notification references the same wrapper object, so all devices
                // receive an identical payload.
                broker.QueueNotification(new ApnsNotification
                {
                    DeviceToken = dRow["DeviceToken"].ToString(),
                    Payload = wrapper
                });
            }

            // Stop and wait for the queues to drain
            broker.Stop();
        }

        /// <summary>
        /// Called from the APNs failure and feedback callbacks. A null token becomes an empty
        /// string. The token is escaped with MySqlHelper.EscapeString before it is placed inside
        /// quotes, and every row with that token is deleted whatever its MobileOS value.
        /// </summary>
        public static void RemoveBadDeviceIds(string oldDeviceID)
        {
            string table_name = "mobile_admin_deviceids";

            DataAccess.RunNonQueryTransaction("DELETE FROM " + table_name + " WHERE (DeviceToken='" + MySqlHelper.EscapeString(oldDeviceID ?? "") + "');");

            return;
        }
    }
}
