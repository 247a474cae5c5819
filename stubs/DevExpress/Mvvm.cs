// Stand-in for the DevExpress.Mvvm parts that DXKioskApp calls; DevExpress is not served.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DevExpress.Mvvm
{
    /// <summary>
    /// Delivers each message to every action registered for an equal token and the same message
    /// type, in the order they were registered.
    /// </summary>
    public class Messenger
    {
        public static Messenger Default { get; } = new Messenger();

        private readonly List<(object Token, Delegate Action)> registrations = new List<(object, Delegate)>();

        public void Register<TMessage>(object recipient, object token, Action<TMessage> action)
        {
            lock (registrations)
            {
                registrations.Add((token, action));
            }
        }

        public void Send<TMessage>(TMessage message, object token)
        {
            List<Action<TMessage>> actions = new List<Action<TMessage>>();
            lock (registrations)
            {
                foreach (var registration in registrations)
                {
                    if (Equals(registration.Token, token) && registration.Action is Action<TMessage> action)
                    {
                        actions.Add(action);
                    }
                }
            }
            foreach (var action in actions)
            {
                action(message);
            }
        }
    }

    public class DXSplashScreenViewModel
    {
        public string Title { get; set; }
        public string Subtitle { get; set; }
        public string Status { get; set; }
        public string Copyright { get; set; }
        public object Logo { get; set; }
        public bool IsIndeterminate { get; set; }
        public object Tag { get; set; }
    }
}

namespace DevExpress.Mvvm.Native
{
    public struct UnitT
    {
    }

    public static class TaskLinq
    {
        /// <summary>
        /// A task that has already completed with the given value.
        /// </summary>
        public static Task<T> Future<T>(T value)
        {
            return Task.FromResult(value);
        }
    }
}
