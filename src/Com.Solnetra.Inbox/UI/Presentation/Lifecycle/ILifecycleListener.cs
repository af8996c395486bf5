/*
 * Maps the Java LifecycleListener interface: a managed class implementing it can be handed to
 * ILifecycle.AddLifecycleListener and then receives these seven callbacks when Java calls them.
 * Each Register entry pairs the Java name and JNI signature with a handler getter on
 * ILifecycleListenerInvoker, so renaming a method or changing a parameter type must keep those
 * strings in step.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Solnetra.Inbox.UI.Presentation.Lifecycle {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.solnetra.inbox.ui.presentation.lifecycle']/interface[@name='LifecycleListener']"
	[Register ("com/solnetra/inbox/ui/presentation/lifecycle/LifecycleListener", "", "Com.Solnetra.Inbox.UI.Presentation.Lifecycle.ILifecycleListenerInvoker")]
	public partial interface ILifecycleListener : IJavaObject, IJavaPeerable {
		/// <summary>
		/// Signature (Landroid/os/Bundle;)V: the Java Bundle arrives as Android.OS.Bundle.
		/// </summary>
		[Register ("onCreate", "(Landroid/os/Bundle;)V", "GetOnCreate_Landroid_os_Bundle_Handler:Com.Solnetra.Inbox.UI.Presentation.Lifecycle.ILifecycleListenerInvoker, Com.Solnetra.Inbox")]
		void OnCreate (global::Android.OS.Bundle p0);

		/// <summary>
		/// (Z)V: the only callback taking a Java boolean, mapped to bool.
		/// </summary>
		[Register ("onDestroy", "(Z)V", "GetOnDestroy_ZHandler:Com.Solnetra.Inbox.UI.Presentation.Lifecycle.ILifecycleListenerInvoker, Com.Solnetra.Inbox")]
		void OnDestroy (bool p0);

		/// <summary>
		/// Takes the same Bundle type as OnCreate.
		/// </summary>
		[Register ("onSaveInstanceState", "(Landroid/os/Bundle;)V", "GetOnSaveInstanceState_Landroid_os_Bundle_Handler:Com.Solnetra.Inbox.UI.Presentation.Lifecycle.ILifecycleListenerInvoker, Com.Solnetra.Inbox")]
		void OnSaveInstanceState (global::Android.OS.Bundle p0);

		/// <summary>
		/// This and the remaining callbacks take no arguments, signature ()V.
		/// </summary>
		[Register ("onStart", "()V", "GetOnStartHandler:Com.Solnetra.Inbox.UI.Presentation.Lifecycle.ILifecycleListenerInvoker, Com.Solnetra.Inbox")]
		void OnStart ();

		[Register ("onStop", "()V", "GetOnStopHandler:Com.Solnetra.Inbox.UI.Presentation.Lifecycle.ILifecycleListenerInvoker, Com.Solnetra.Inbox")]
		void OnStop ();

		[Register ("onViewCreated", "()V", "GetOnViewCreatedHandler:Com.Solnetra.Inbox.UI.Presentation.Lifecycle.ILifecycleListenerInvoker, Com.Solnetra.Inbox")]
		void OnViewCreated ();

		[Register ("onViewDestroy", "()V", "GetOnViewDestroyHandler:Com.Solnetra.Inbox.UI.Presentation.Lifecycle.ILifecycleListenerInvoker, Com.Solnetra.Inbox")]
		void OnViewDestroy ();
	}
}
