/*
 * Wraps a Java UserError, the value IInboxView.FailedLoadingInboxList receives; it has no members
 * here, and with only an internal constructor its instances come from Java handles, not from
 * managed code.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Solnetra.Inbox.UI.Presentation.Data {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.solnetra.inbox.ui.presentation.data']/class[@name='UserError']"
	[global::Android.Runtime.Register ("com/solnetra/inbox/ui/presentation/data/UserError", DoNotGenerateAcw=true)]
	public sealed class UserError : global::Java.Lang.Object {
		/// <summary>
		/// Peer data for the Java class; class_ref and ThresholdClass both read the same class
		/// handle from it.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/solnetra/inbox/ui/presentation/data/UserError", typeof (UserError));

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

		internal UserError (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
