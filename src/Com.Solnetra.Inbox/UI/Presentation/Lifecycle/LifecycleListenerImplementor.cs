using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Solnetra.Inbox.UI.Presentation.Lifecycle {
	/// <summary>
	///     Event implementation for <see cref="T:Com.Solnetra.Inbox.UI.Presentation.Lifecycle.ILifecycleListener" />.
	/// </summary>
	public class CreateEventArgs : global::System.EventArgs {
		/// <summary>
		///     Creates event arguments for <c>onCreate</c>.
		/// </summary>
		/// <param name="p0">
		///     The value of <c>p0</c> to be provided in the <see cref="T:Com.Solnetra.Inbox.UI.Presentation.Lifecycle.CreateEventArgs" />
		///     which can be retrieved from <see cref="P:Com.Solnetra.Inbox.UI.Presentation.Lifecycle.CreateEventArgs.P0" />.
		/// </param>
		public CreateEventArgs (global::Android.OS.Bundle? p0)
		{
			// The bundle is stored by reference; handlers see the same Java object that Java
			// passed in.
			this.p0 = p0;
		}

		Android.OS.Bundle? p0;
		/// <summary>
		///     Retrieve the <c>p0</c> for this event.
		/// </summary>
		/// <returns>The value of the <c>p0</c> parameter provided to the constructor.</returns>
		public global::Android.OS.Bundle? P0 {
			get { return p0; }
		}
	}

	/// <summary>
	///     Event implementation for <see cref="T:Com.Solnetra.Inbox.UI.Presentation.Lifecycle.ILifecycleListener" />.
	/// </summary>
	public class DestroyEventArgs : global::System.EventArgs {
		/// <summary>
		///     Creates event arguments for <c>onDestroy</c>.
		/// </summary>
		/// <param name="p0">
		///     The value of <c>p0</c> to be provided in the <see cref="T:Com.Solnetra.Inbox.UI.Presentation.Lifecycle.DestroyEventArgs" />
		///     which can be retrieved from <see cref="P:Com.Solnetra.Inbox.UI.Presentation.Lifecycle.DestroyEventArgs.P0" />.
		/// </param>
		public DestroyEventArgs (bool p0)
		{
			// The destroy flag is passed through unchanged from the Java onDestroy call.
			this.p0 = p0;
		}

		bool p0;
		/// <summary>
		///     Retrieve the <c>p0</c> for this event.
		/// </summary>
		/// <returns>The value of the <c>p0</c> parameter provided to the constructor.</returns>
		public bool P0 {
			get { return p0; }
		}
	}

	/// <summary>
	/// Unlike the invokers, this type generates a Java wrapper class, so Java code can hold it as a
	/// LifecycleListener and call back into managed handlers.
	/// </summary>
	[global::Android.Runtime.Register ("mono/com/solnetra/inbox/ui/presentation/lifecycle/LifecycleListenerImplementor")]
	internal sealed class ILifecycleListenerImplementor : global::Java.Lang.Object, global::Com.Solnetra.Inbox.UI.Presentation.Lifecycle.ILifecycleListener {
		/// <summary>
		/// Passed as the sender of every raised event, so subscribers see the owning object rather
		/// than this implementor.
		/// </summary>
		object sender;

		/// <summary>
		/// The Java object is created first so the base constructor can adopt its local reference;
		/// FinishCreateInstance then runs the Java constructor once the peer is registered.
		/// </summary>
		public ILifecycleListenerImplementor (object sender) : base (
			global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/solnetra/inbox/ui/presentation/lifecycle/LifecycleListenerImplementor", "()V"),
			JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			this.sender = sender;
		}

		public global::System.EventHandler<global::Com.Solnetra.Inbox.UI.Presentation.Lifecycle.CreateEventArgs>? OnCreateHandler;
		public void OnCreate (global::Android.OS.Bundle? p0)
		{
			// Copying the delegate to a local before the null check avoids a race with a
			// concurrent unsubscribe between the check and the call.
			global::System.EventHandler<global::Com.Solnetra.Inbox.UI.Presentation.Lifecycle.CreateEventArgs>? __h = OnCreateHandler;
			if (__h != null)
				__h (this.sender, new global::Com.Solnetra.Inbox.UI.Presentation.Lifecycle.CreateEventArgs (p0));
		}

		public global::System.EventHandler<global::Com.Solnetra.Inbox.UI.Presentation.Lifecycle.DestroyEventArgs>? OnDestroyHandler;
		public void OnDestroy (bool p0)
		{
			global::System.EventHandler<global::Com.Solnetra.Inbox.UI.Presentation.Lifecycle.DestroyEventArgs>? __h = OnDestroyHandler;
			if (__h != null)
				__h (this.sender, new global::Com.Solnetra.Inbox.UI.Presentation.Lifecycle.DestroyEventArgs (p0));
		}

		public global::System.EventHandler<global::Com.Solnetra.Inbox.UI.Presentation.Lifecycle.SaveInstanceStateEventArgs>? OnSaveInstanceStateHandler;
		public void OnSaveInstanceState (global::Android.OS.Bundle? p0)
		{
			global::System.EventHandler<global::Com.Solnetra.Inbox.UI.Presentation.Lifecycle.SaveInstanceStateEventArgs>? __h = OnSaveInstanceStateHandler;
			if (__h != null)
				__h (this.sender, new global::Com.Solnetra.Inbox.UI.Presentation.Lifecycle.SaveInstanceStateEventArgs (p0));
		}

		public global::System.EventHandler? OnStartHandler;
		public void OnStart ()
		{
			global::System.EventHandler? __h = OnStartHandler;
			if (__h != null)
				__h (this.sender, new global::System.EventArgs ());
		}

		public global::System.EventHandler? OnStopHandler;
		public void OnStop ()
		{
			global::System.EventHandler? __h = OnStopHandler;
			if (__h != null)
				__h (this.sender, new global::System.EventArgs ());
		}

		public global::System.EventHandler? OnViewCreatedHandler;
		public void OnViewCreated ()
		{
			global::System.EventHandler? __h = OnViewCreatedHandler;
			if (__h != null)
				__h (this.sender, new global::System.EventArgs ());
		}

		public global::System.EventHandler? OnViewDestroyHandler;
		public void OnViewDestroy ()
		{
			global::System.EventHandler? __h = OnViewDestroyHandler;
			if (__h != null)
				__h (this.sender, new global::System.EventArgs ());
		}

		/// <summary>
		/// Returns true when every handler is unset; each of the seven callbacks must be listed
		/// here, or a listener with only that handler would count as empty.
		/// </summary>
		internal static bool __IsEmpty (ILifecycleListenerImplementor value)
		{
			return value.OnCreateHandler == null && value.OnDestroyHandler == null && value.OnSaveInstanceStateHandler == null && value.OnStartHandler == null && value.OnStopHandler == null && value.OnViewCreatedHandler == null && value.OnViewDestroyHandler == null;
		}
	}
}
