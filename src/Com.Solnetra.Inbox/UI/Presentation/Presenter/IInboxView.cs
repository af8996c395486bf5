/*
 * Maps the Java InboxView, a screen that can show progress, a list of messages, an empty state or
 * a load error; as an ILifecycle it also takes lifecycle listeners. Every method returns void, so
 * the view reports nothing back through these calls.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Solnetra.Inbox.UI.Presentation.Presenter {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.solnetra.inbox.ui.presentation.presenter']/interface[@name='InboxView']"
	[Register ("com/solnetra/inbox/ui/presentation/presenter/InboxView", "", "Com.Solnetra.Inbox.UI.Presentation.Presenter.IInboxViewInvoker")]
	public partial interface IInboxView : global::Com.Solnetra.Inbox.UI.Presentation.Lifecycle.ILifecycle {
		/// <summary>
		/// Receives the UserError wrapper, which exposes no members on the managed side.
		/// </summary>
		[Register ("failedLoadingInboxList", "(Lcom/solnetra/inbox/ui/presentation/data/UserError;)V", "GetFailedLoadingInboxList_Lcom_solnetra_inbox_ui_presentation_data_UserError_Handler:Com.Solnetra.Inbox.UI.Presentation.Presenter.IInboxViewInvoker, Com.Solnetra.Inbox")]
		void FailedLoadingInboxList (global::Com.Solnetra.Inbox.UI.Presentation.Data.UserError p0);

		[Register ("hideProgress", "()V", "GetHideProgressHandler:Com.Solnetra.Inbox.UI.Presentation.Presenter.IInboxViewInvoker, Com.Solnetra.Inbox")]
		void HideProgress ();

		[Register ("showEmptyView", "()V", "GetShowEmptyViewHandler:Com.Solnetra.Inbox.UI.Presentation.Presenter.IInboxViewInvoker, Com.Solnetra.Inbox")]
		void ShowEmptyView ();

		/// <summary>
		/// Java declares a raw java.util.Collection, so the IInboxMessage element type exists only
		/// on the managed side and nothing in the Java signature restricts the elements.
		/// </summary>
		[Register ("showList", "(Ljava/util/Collection;)V", "GetShowList_Ljava_util_Collection_Handler:Com.Solnetra.Inbox.UI.Presentation.Presenter.IInboxViewInvoker, Com.Solnetra.Inbox")]
		void ShowList (global::System.Collections.Generic.ICollection<global::Com.Solnetra.Inbox.Data.IInboxMessage> p0);

		/// <summary>
		/// Two progress styles exist, swipe refresh and total, while HideProgress takes no argument
		/// saying which one to hide.
		/// </summary>
		[Register ("showSwipeRefreshProgress", "()V", "GetShowSwipeRefreshProgressHandler:Com.Solnetra.Inbox.UI.Presentation.Presenter.IInboxViewInvoker, Com.Solnetra.Inbox")]
		void ShowSwipeRefreshProgress ();

		[Register ("showTotalProgress", "()V", "GetShowTotalProgressHandler:Com.Solnetra.Inbox.UI.Presentation.Presenter.IInboxViewInvoker, Com.Solnetra.Inbox")]
		void ShowTotalProgress ();
	}
}
