/*
 * Maps the Java Lifecycle interface, on which listeners are added and removed; IInboxView extends
 * it, so every inbox view also takes ILifecycleListener instances.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Solnetra.Inbox.UI.Presentation.Lifecycle {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.solnetra.inbox.ui.presentation.lifecycle']/interface[@name='Lifecycle']"
	[Register ("com/solnetra/inbox/ui/presentation/lifecycle/Lifecycle", "", "Com.Solnetra.Inbox.UI.Presentation.Lifecycle.ILifecycleInvoker")]
	public partial interface ILifecycle : IJavaObject, IJavaPeerable {
		/// <summary>
		/// The JNI signature takes one LifecycleListener and returns void; the last string names
		/// the handler getter on ILifecycleInvoker through which Java calls arrive.
		/// </summary>
		[Register ("addLifecycleListener", "(Lcom/solnetra/inbox/ui/presentation/lifecycle/LifecycleListener;)V", "GetAddLifecycleListener_Lcom_solnetra_inbox_ui_presentation_lifecycle_LifecycleListener_Handler:Com.Solnetra.Inbox.UI.Presentation.Lifecycle.ILifecycleInvoker, Com.Solnetra.Inbox")]
		void AddLifecycleListener (global::Com.Solnetra.Inbox.UI.Presentation.Lifecycle.ILifecycleListener p0);

		/// <summary>
		/// Has the same signature as AddLifecycleListener, so the same listener object can be
		/// passed to both.
		/// </summary>
		[Register ("removeLifecycleListener", "(Lcom/solnetra/inbox/ui/presentation/lifecycle/LifecycleListener;)V", "GetRemoveLifecycleListener_Lcom_solnetra_inbox_ui_presentation_lifecycle_LifecycleListener_Handler:Com.Solnetra.Inbox.UI.Presentation.Lifecycle.ILifecycleInvoker, Com.Solnetra.Inbox")]
		void RemoveLifecycleListener (global::Com.Solnetra.Inbox.UI.Presentation.Lifecycle.ILifecycleListener p0);
	}
}
