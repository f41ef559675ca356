// Stand-in for PushSharp.Core: the service broker. No push service can be reached, so every
// queued notification is reported through OnNotificationFailed with a
// PushServiceNotAvailableException; Stop returns once each queued one has been reported.
using System;
using System.Collections.Generic;

namespace PushSharp.Core
{
    public interface INotification
    {
    }

    public delegate void NotificationSuccessDelegate<TNotification>(TNotification notification) where TNotification : INotification;

    public delegate void NotificationFailureDelegate<TNotification>(TNotification notification, AggregateException exception) where TNotification : INotification;

    public class NotificationException : Exception
    {
        public NotificationException(string message, INotification notification) : base(message)
        {
            Notification = notification;
        }

        public NotificationException(string message, INotification notification, Exception innerException) : base(message, innerException)
        {
            Notification = notification;
        }

        public INotification Notification { get; set; }
    }

    /// <summary>The push service could not be reached; the notification was not delivered.</summary>
    public class PushServiceNotAvailableException : Exception
    {
        public PushServiceNotAvailableException(string service)
            : base("The " + service + " push service is not available; the notification was not sent.")
        {
        }
    }

    public class DeviceSubscriptionExpiredException : NotificationException
    {
        public DeviceSubscriptionExpiredException(INotification notification)
            : base("Device Subscription has Expired", notification)
        {
        }

        public string OldSubscriptionId { get; set; }
        public string NewSubscriptionId { get; set; }
    }

    public class RetryAfterException : NotificationException
    {
        public RetryAfterException(INotification notification, string message, DateTime retryAfterUtc) : base(message, notification)
        {
            RetryAfterUtc = retryAfterUtc;
        }

        public DateTime RetryAfterUtc { get; set; }
    }

    public abstract class ServiceBroker<TNotification> where TNotification : INotification
    {
        private readonly object sync = new object();
        private readonly Queue<TNotification> queue = new Queue<TNotification>();
        private readonly string serviceName;
        private bool running;

        protected ServiceBroker(string serviceName)
        {
            this.serviceName = serviceName;
        }

        /// <summary>
        /// This stub never raises the event, because nothing is delivered; PushSharp raises it for
        /// each notification the push service accepts.
        /// </summary>
        public event NotificationSuccessDelegate<TNotification> OnNotificationSucceeded;
        public event NotificationFailureDelegate<TNotification> OnNotificationFailed;

        public void Start()
        {
            lock (sync)
            {
                running = true;
            }
        }

        public void QueueNotification(TNotification notification)
        {
            lock (sync)
            {
                if (!running)
                {
                    throw new InvalidOperationException("The broker is not started.");
                }
                queue.Enqueue(notification);
            }
        }

        /// <summary>Stops taking notifications and reports each queued one before returning.</summary>
        public void Stop()
        {
            List<TNotification> pending;
            lock (sync)
            {
                running = false;
                pending = new List<TNotification>(queue);
                queue.Clear();
            }
            // The failure handlers run here on the thread that called Stop, after the lock is
            // released, unlike PushSharp, where worker tasks raise them as each send fails.
            foreach (var notification in pending)
            {
                OnNotificationFailed?.Invoke(notification,
                    new AggregateException(new PushServiceNotAvailableException(serviceName)));
            }
        }
    }
}
