/*
 * Maps the Java ItemTouchHelperAdapter, through which swipe gestures reach an adapter: a swipe
 * start, one int for the swiped item, and a swipe end.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Solnetra.Inbox.UI.Presentation.View.Adapter {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.solnetra.inbox.ui.presentation.view.adapter']/interface[@name='ItemTouchHelperAdapter']"
	[Register ("com/solnetra/inbox/ui/presentation/view/adapter/ItemTouchHelperAdapter", "", "Com.Solnetra.Inbox.UI.Presentation.View.Adapter.IItemTouchHelperAdapterInvoker")]
	public partial interface IItemTouchHelperAdapter : IJavaObject, IJavaPeerable {
		/// <summary>
		/// (I)V: one Java int, left unnamed as p0.
		/// </summary>
		[Register ("onItemSwiped", "(I)V", "GetOnItemSwiped_IHandler:Com.Solnetra.Inbox.UI.Presentation.View.Adapter.IItemTouchHelperAdapterInvoker, Com.Solnetra.Inbox")]
		void OnItemSwiped (int p0);

		/// <summary>
		/// StartSwipe and StopSwipe take no arguments; nothing here makes them come in pairs.
		/// </summary>
		[Register ("startSwipe", "()V", "GetStartSwipeHandler:Com.Solnetra.Inbox.UI.Presentation.View.Adapter.IItemTouchHelperAdapterInvoker, Com.Solnetra.Inbox")]
		void StartSwipe ();

		[Register ("stopSwipe", "()V", "GetStopSwipeHandler:Com.Solnetra.Inbox.UI.Presentation.View.Adapter.IItemTouchHelperAdapterInvoker, Com.Solnetra.Inbox")]
		void StopSwipe ();
	}
}
