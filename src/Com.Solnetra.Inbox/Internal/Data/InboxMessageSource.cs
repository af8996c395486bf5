/*
 * Wraps a Java enum of message sources with two constants, PUSH and SERVICE, plus an int code
 * accessor, a comparison, and lookups by code, by name and over all values. Every member calls
 * into Java through the shared static _members, whose lookups are keyed by name and JNI
 * descriptor. Each returned local reference is converted into a managed wrapper that takes
 * ownership of it. The constant getters call into Java on every access instead of caching a value.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Solnetra.Inbox.Internal.Data {
	[global::Android.Runtime.Register ("com/solnetra/inbox/internal/data/InboxMessageSource", DoNotGenerateAcw=true)]
	public sealed partial class InboxMessageSource : global::Java.Lang.Enum {
		internal static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/solnetra/inbox/internal/data/InboxMessageSource", typeof (InboxMessageSource));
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
		/// Internal, so only this assembly, in practice the runtime wrapping existing Java enum
		/// objects, creates instances; no new constants can be made from managed code.
		/// </summary>
		internal InboxMessageSource (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register ("PUSH")]
		public static global::Com.Solnetra.Inbox.Internal.Data.InboxMessageSource Push {
			get {
				// Reads the Java static field on every access, and TransferLocalRef lets the
				// wrapper release the local reference it receives.
				return global::Java.Lang.Object.GetObject<global::Com.Solnetra.Inbox.Internal.Data.InboxMessageSource> (_members.StaticFields.GetObjectValue ("PUSH.Lcom/solnetra/inbox/internal/data/InboxMessageSource;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("SERVICE")]
		public static global::Com.Solnetra.Inbox.Internal.Data.InboxMessageSource Service {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Solnetra.Inbox.Internal.Data.InboxMessageSource> (_members.StaticFields.GetObjectValue ("SERVICE.Lcom/solnetra/inbox/internal/data/InboxMessageSource;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe int Code {
			[global::Android.Runtime.Register ("getCode", "()I", "GetGetCodeHandler")]
			get {
				// The value is whatever the Java getCode returns for this constant; nothing in
				// this class maps codes to constants itself.
				return _members.InstanceMethods.InvokeAbstractInt32Method ("getCode.()I", this, null);
			}
		}

		[global::Android.Runtime.Register ("compare", "(Lcom/solnetra/inbox/internal/data/InboxMessageSource;)I", "")]
		public unsafe int Compare (global::Com.Solnetra.Inbox.Internal.Data.InboxMessageSource p0)
		{
			const string __id = "compare.(Lcom/solnetra/inbox/internal/data/InboxMessageSource;)I";
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			// A null argument is sent as a null Java reference (IntPtr.Zero), so any null handling
			// rests with the Java compare.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			int __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, __args);
			// KeepAlive stops p0's wrapper from being collected, and its handle released, before
			// the Java call has finished.
			GC.KeepAlive (p0);
			return __rm;
		}

		[global::Android.Runtime.Register ("getByCode", "(I)Lcom/solnetra/inbox/internal/data/InboxMessageSource;", "")]
		public static unsafe global::Com.Solnetra.Inbox.Internal.Data.InboxMessageSource GetByCode (int p0)
		{
			const string __id = "getByCode.(I)Lcom/solnetra/inbox/internal/data/InboxMessageSource;";
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			// Resolving a code to a constant happens in Java. Whatever comes back, including a
			// null reference that GetObject turns into null, is the result.
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			return global::Java.Lang.Object.GetObject<global::Com.Solnetra.Inbox.Internal.Data.InboxMessageSource> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/solnetra/inbox/internal/data/InboxMessageSource;", "")]
		public static unsafe global::Com.Solnetra.Inbox.Internal.Data.InboxMessageSource ValueOf (string p0)
		{
			const string __id = "valueOf.(Ljava/lang/String;)Lcom/solnetra/inbox/internal/data/InboxMessageSource;";
			// The Java string is a local reference owned here, so the finally block deletes it
			// even when valueOf throws, as a Java enum valueOf does for an unknown name.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Solnetra.Inbox.Internal.Data.InboxMessageSource> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		[global::Android.Runtime.Register ("values", "()[Lcom/solnetra/inbox/internal/data/InboxMessageSource;", "")]
		public static unsafe global::Com.Solnetra.Inbox.Internal.Data.InboxMessageSource[] Values ()
		{
			const string __id = "values.()[Lcom/solnetra/inbox/internal/data/InboxMessageSource;";
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			// GetArray converts the returned Java array into a managed array of wrappers and takes
			// over its local reference.
			return (global::Com.Solnetra.Inbox.Internal.Data.InboxMessageSource[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Solnetra.Inbox.Internal.Data.InboxMessageSource));
		}
	}
}
