// Stand-in for the Pushwoosh push SDK: the app registers with the push service (the phone is
// told), and the phone delivers a push and a tap on it, which raise the SDK's events.
using System;
using Android.Runtime;

namespace Pushwoosh
{
    public class PushEventArgs : EventArgs
    {
    }

    public class PushManager
    {
        /// <summary>The extra of the launch intent when a tapped push starts the app.</summary>
        public const string PushMessageExtra = "pushwoosh.push_message";

        public static PushManager Instance { get; } = new PushManager();

        public event EventHandler<PushEventArgs> PushReceived;

        public event EventHandler<PushEventArgs> PushAccepted;

        public void Register() => DeviceHost.Tell("push: registered with the push service");

        /// <summary>The push service delivers a push to the running app.</summary>
        public void Receive() => PushReceived?.Invoke(this, new PushEventArgs());

        /// <summary>The user taps a push while the app runs.</summary>
        public void Accept() => PushAccepted?.Invoke(this, new PushEventArgs());
    }
}
