// Stand-in for PushSharp.Google: FCM/GCM configuration, notification, broker and errors.
using System;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using PushSharp.Core;

namespace PushSharp.Google
{
    public class GcmConfiguration
    {
        /// <summary>
        /// The sender auth token is ignored in this stub; PushSharp's GcmConfiguration keeps it in
        /// its SenderAuthToken property.
        /// </summary>
        public GcmConfiguration(string senderAuthToken)
        {
        }
        public string GcmUrl { get; set; } = "https://fcm.googleapis.com/fcm/send";
    }

    public class GcmNotification : INotification
    {
        public string MessageId { get; internal set; } = Guid.NewGuid().ToString();
        public List<string> RegistrationIds { get; set; } = new List<string>();
        public JObject Notification { get; set; }
        public JObject Data { get; set; }
    }

    public class GcmServiceBroker : ServiceBroker<GcmNotification>
    {
        public GcmServiceBroker(GcmConfiguration configuration) : base("FCM (" + configuration.GcmUrl + ")")
        {
        }
    }

    public class GcmNotificationException : NotificationException
    {
        public GcmNotificationException(GcmNotification notification, string msg, string description) : base(msg, notification)
        {
            Notification = notification;
            Description = description;
        }

        public new GcmNotification Notification { get; private set; }
        public string Description { get; private set; }
    }

    public class GcmMulticastResultException : Exception
    {
        public GcmMulticastResultException() : base("One or more Registration Id's failed in the multicast notification")
        {
        }

        public List<GcmNotification> Succeeded { get; set; } = new List<GcmNotification>();
        public Dictionary<GcmNotification, Exception> Failed { get; set; } = new Dictionary<GcmNotification, Exception>();
    }
}
