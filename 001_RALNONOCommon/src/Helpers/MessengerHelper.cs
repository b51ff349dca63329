/*
 * Extension method that registers a messenger handler, using the delegate's own Target object as
 * the registered recipient.
 */
using GalaSoft.MvvmLight.Messaging;

using System;

namespace RALNONO.Common.Helpers
{
    public static class MessengerHelper
    {
        public static void Register<TMessage>(this IMessenger messenger, Action<TMessage> action)
        {
            messenger.Register<TMessage>(action.Target, action);
        }
    }
}
