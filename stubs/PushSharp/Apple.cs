// Stand-in for PushSharp.Apple: APNs configuration, notification, broker, errors and the
// feedback service, which has no service to ask and so reports no tokens.
using System;
using System.Security.Cryptography.X509Certificates;
using Newtonsoft.Json.Linq;
using PushSharp.Core;

namespace PushSharp.Apple
{
    public class ApnsConfiguration
    {
        public enum ApnsServerEnvironment
        {
            Sandbox,
            Production
        }

        /// <summary>
        /// Only a null certificate is rejected; the certificate is then dropped and
        /// validateIsApnsCertificate is ignored, whereas PushSharp keeps the certificate for its
        /// APNs connections and, when the flag is true, checks that it is an APNs push certificate.
        /// </summary>
        public ApnsConfiguration(ApnsServerEnvironment serverEnvironment, X509Certificate2 certificate, bool validateIsApnsCertificate)
        {
            if (certificate == null)
            {
                throw new ArgumentNullException(nameof(certificate));
            }
            ServerEnvironment = serverEnvironment;
        }

        public ApnsServerEnvironment ServerEnvironment { get; private set; }
        public int InternalBatchSize { get; set; } = 1000;
    }

    public class ApnsNotification : INotification
    {
        private static int nextIdentifier;

        public ApnsNotification()
        {
            Identifier = System.Threading.Interlocked.Increment(ref nextIdentifier);
        }

        public int Identifier { get; private set; }
        public string DeviceToken { get; set; }
        public JObject Payload { get; set; }
    }

    public enum ApnsNotificationErrorStatusCode
    {
        NoErrors = 0,
        ProcessingError = 1,
        MissingDeviceToken = 2,
        MissingTopic = 3,
        MissingPayload = 4,
        InvalidTokenSize = 5,
        InvalidTopicSize = 6,
        InvalidPayloadSize = 7,
        InvalidToken = 8,
        Shutdown = 10,
        ConnectionError = 254,
        Unknown = 255
    }

    public class ApnsNotificationException : NotificationException
    {
        public ApnsNotificationException(ApnsNotificationErrorStatusCode errorStatusCode, ApnsNotification notification)
            : base("Apns notification error: '" + errorStatusCode + "'", notification)
        {
            Notification = notification;
            ErrorStatusCode = errorStatusCode;
        }

        public new ApnsNotification Notification { get; private set; }
        public ApnsNotificationErrorStatusCode ErrorStatusCode { get; private set; }
    }

    public class ApnsServiceBroker : ServiceBroker<ApnsNotification>
    {
        public ApnsServiceBroker(ApnsConfiguration configuration) : base("APNs (" + configuration.ServerEnvironment + ")")
        {
        }
    }

    public class FeedbackService
    {
        public delegate void FeedbackReceivedDelegate(string deviceToken, DateTime timestamp);

        public FeedbackService(ApnsConfiguration configuration)
        {
        }

        public event FeedbackReceivedDelegate FeedbackReceived;

        /// <summary>Asks for expired tokens and raises FeedbackReceived for each; with no
        /// feedback service to ask, none is reported.</summary>
        public void Check()
        {
        }
    }
}
