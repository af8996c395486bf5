/*
 * Lets managed code create and drive the Java InboxPresenter. The public constructor builds the
 * Java object around a Java InboxView. The three instance methods forward an item click, a refresh
 * and an item removal to the Java implementation. Each call passes its arguments as JNI handles,
 * invokes the Java method non-virtually through _members, and keeps managed arguments reachable
 * until the call returns.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Solnetra.Inbox.UI.Presentation.Presenter {
	[global::Android.Runtime.Register ("com/solnetra/inbox/ui/presentation/presenter/InboxPresenter", DoNotGenerateAcw=true)]
	public sealed class InboxPresenter : BasePresenter {
		/// <summary>
		/// Hides the base class_ref so that it yields InboxPresenter's own Java class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java handle without running any Java constructor.
		/// </summary>
		internal InboxPresenter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "(Lcom/solnetra/inbox/ui/presentation/presenter/InboxView;)V", "")]
		public unsafe InboxPresenter (global::Com.Solnetra.Inbox.UI.Presentation.Presenter.IInboxView inboxView) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means the Java object exists, so creating a second one
			// is skipped.
			if (Handle != IntPtr.Zero)
				return;
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((inboxView == null) ? IntPtr.Zero : ((global::Java.Lang.Object) inboxView).Handle);
			// Creation takes three steps in this order: StartCreateInstance allocates the object
			// for this constructor signature, SetHandle takes over its local reference, and
			// FinishCreateInstance runs the Java constructor with the view handle.
			var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/solnetra/inbox/ui/presentation/presenter/InboxView;)V", GetType (), __args);
			SetHandle (__r.Handle,  JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Lcom/solnetra/inbox/ui/presentation/presenter/InboxView;)V", this, __args);
			// Only the view's handle went to Java, so this keeps the managed view from being
			// collected before the constructor call finishes.
			global::System.GC.KeepAlive (inboxView);
		}

		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/solnetra/inbox/ui/presentation/presenter/InboxPresenter", typeof (InboxPresenter));
		
		[global::Android.Runtime.Register ("onItemClick", "(Lcom/solnetra/inbox/data/InboxMessage;)V", "")]
		public unsafe void OnItemClick (global::Com.Solnetra.Inbox.Data.IInboxMessage inboxMessage)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((inboxMessage == null) ? IntPtr.Zero : ((global::Java.Lang.Object) inboxMessage).Handle);
			// The method is named by name plus JNI signature and called non-virtually; a null
			// message is sent as a zero handle.
			_members.InstanceMethods.InvokeNonvirtualVoidMethod ("onItemClick.(Lcom/solnetra/inbox/data/InboxMessage;)V", this, __args);
			global::System.GC.KeepAlive (inboxMessage);
		}

		[global::Android.Runtime.Register ("refreshItems", "()V", "")]
		public unsafe void RefreshItems ()
		{
			// The method takes no arguments, so null stands in for the argument array.
			const string __id = "refreshItems.()V";
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, null);
		}

		[global::Android.Runtime.Register ("removeItem", "(Lcom/solnetra/inbox/data/InboxMessage;)V", "")]
		public unsafe void RemoveItem (global::Com.Solnetra.Inbox.Data.IInboxMessage inboxMessage)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((inboxMessage == null) ? IntPtr.Zero : ((global::Java.Lang.Object) inboxMessage).Handle);
			// Same handle passing and non-virtual call as OnItemClick, targeting removeItem;
			// KeepAlive follows for the same reason.
			_members.InstanceMethods.InvokeNonvirtualVoidMethod ("removeItem.(Lcom/solnetra/inbox/data/InboxMessage;)V", this, __args);
			global::System.GC.KeepAlive (inboxMessage);
		}

		/// <summary>
		/// Peer for the Java InboxPresenter$Companion class. It has only an internal handle
		/// constructor and no bound methods.
		/// </summary>
		[global::Android.Runtime.Register ("com/solnetra/inbox/ui/presentation/presenter/InboxPresenter$Companion", DoNotGenerateAcw=true)]
		public sealed class Companion : global::Java.Lang.Object {
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			internal Companion (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/solnetra/inbox/ui/presentation/presenter/InboxPresenter$Companion", typeof (Companion));
		}
	}
}
