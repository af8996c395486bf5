/*
 * Lets managed code hold a Java InboxMessage, which declares no members here, so a wrapper is only
 * a typed handle that can be passed back to Java, for instance inside IInboxView.ShowList.
 * IInboxMessageInvoker builds that wrapper from a raw handle. Validate checks the Java type before
 * the base constructor takes the handle, and the constructor then keeps a global reference to the
 * object's runtime class for ThresholdClass, which Dispose releases.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Solnetra.Inbox.Data {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.solnetra.inbox.data']/interface[@name='InboxMessage']"
	[Register ("com/solnetra/inbox/data/InboxMessage", "", "Com.Solnetra.Inbox.Data.IInboxMessageInvoker")]
	public partial interface IInboxMessage : IJavaObject, IJavaPeerable {
	}

	[global::Android.Runtime.Register ("com/solnetra/inbox/data/InboxMessage", DoNotGenerateAcw=true)]
	internal partial class IInboxMessageInvoker : global::Java.Lang.Object, IInboxMessage {
		/// <summary>
		/// Peer data for the Java interface itself; java_class_ref reads its class handle for the
		/// instance-of check in Validate.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/solnetra/inbox/data/InboxMessage", typeof (IInboxMessageInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Returns the object's runtime class from class_ref rather than the interface class; after
		/// Dispose this is IntPtr.Zero.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		IntPtr class_ref;

		/// <summary>
		/// Hides Java.Lang.Object.GetObject so callers get the interface type; transfer says
		/// whether the wrapper takes ownership of handle.
		/// </summary>
		public static new IInboxMessage GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IInboxMessage> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// A handle of another Java type throws InvalidCastException naming its Java class,
			// before any wrapper exists.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.solnetra.inbox.data.InboxMessage"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Zeroing after the delete keeps a second Dispose from freeing the same global
			// reference twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Validate runs as the base argument, so a wrongly typed handle never reaches the base
		/// constructor.
		/// </summary>
		public IInboxMessageInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The local class reference is promoted to a global one that outlives this JNI call,
			// and the local one is freed at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}
	}
}
