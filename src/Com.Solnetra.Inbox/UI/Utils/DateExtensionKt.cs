/*
 * Calls a Java static function that turns a java.util.Date into text and returns the result as a
 * C# string.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Solnetra.Inbox.UI.Utils
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.solnetra.inbox.ui.utils']/class[@name='DateExtensionKt']"
	[global::Android.Runtime.Register ("com/solnetra/inbox/ui/utils/DateExtensionKt", DoNotGenerateAcw=true)]
	public sealed class DateExtensionKt : global::Java.Lang.Object {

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
		/// The constructor is internal, so outside code reaches this class only through its static
		/// method.
		/// </summary>
		internal DateExtensionKt (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/solnetra/inbox/ui/utils/DateExtensionKt", typeof (DateExtensionKt));


		// Metadata.xml XPath method reference: path="/api/package[@name='com.solnetra.inbox.ui.utils']/class[@name='DateExtensionKt']/method[@name='parseToString' and count(parameter)=1 and parameter[1][@type='java.util.Date']]"
		[Register ("parseToString", "(Ljava/util/Date;)Ljava/lang/String;", "")]
		public static unsafe string? ParseToString (global::Java.Util.Date? _receiver_)
		{
			const string __id = "parseToString.(Ljava/util/Date;)Ljava/lang/String;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null _receiver_ crosses to Java as a null reference.
			__args [0] = new JniArgumentValue ((_receiver_ == null) ? IntPtr.Zero : ((global::Java.Lang.Object) _receiver_).Handle);
			// GetString copies the returned Java string into a managed string and, because of
			// TransferLocalRef, releases the local reference. A Java null comes back as null,
			// which is why the return type is nullable.
			var __rm = JNIEnv.GetString (_members.StaticMethods.InvokeObjectMethod (__id, __args).Handle, JniHandleOwnership.TransferLocalRef);
			global::System.GC.KeepAlive (_receiver_);
			return __rm;
		}

	}
}
