using System;
using GalaSoft.MvvmLight.Messaging;

namespace Messaging
{
    /// <summary>
    /// The service's message bus: every part sends and receives its messages through MVVM Light's
    /// default messenger.
    /// </summary>
    public static class MessageBus
    {
        public static void Send<T>(T message)
        {
            Messenger.Default.Send(message);
        }

        /// <summary>
        /// The action is kept alive with its recipient, so a closure handler is not collected.
        /// </summary>
        public static void Receive<T>(object recipient, Action<T> action)
        {
            Messenger.Default.Register(recipient, action, true);
        }
    }
}
