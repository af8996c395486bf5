/*
 * Wraps a Java enum of inbox message statuses: six constants, a per-constant int code, a relation
 * between statuses exposed as LowerStatus and IsLowerStatus, and static lookups by code, by name
 * and over all values. All members share the static _members, which resolves Java fields and
 * methods by name plus JNI descriptor, so those strings must stay in step with the Java class.
 * Results come back as local references, and the managed wrapper, list or collection that receives
 * each one takes ownership of it. The contents of ActualCodes and LowerStatus are decided entirely
 * on the Java side.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Solnetra.Inbox.Internal.Data {
	[global::Android.Runtime.Register ("com/solnetra/inbox/internal/data/InboxMessageStatus", DoNotGenerateAcw=true)]
	public sealed partial class InboxMessageStatus : global::Java.Lang.Enum {
		/// <summary>
		/// _members is the single lookup table for this class. A mistyped descriptor string below
		/// shows up only at run time, as a missing field or method.
		/// </summary>
		internal static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/solnetra/inbox/internal/data/InboxMessageStatus", typeof (InboxMessageStatus));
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
		/// Internal, so instances come only from wrapping existing Java enum objects, never from
		/// managed construction elsewhere.
		/// </summary>
		internal InboxMessageStatus (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register ("CREATED")]
		public static global::Com.Solnetra.Inbox.Internal.Data.InboxMessageStatus Created {
			get {
				// Each constant getter reads its Java static field on every access. The descriptor
				// after the dot must name this enum type, or the field lookup fails.
				return global::Java.Lang.Object.GetObject<global::Com.Solnetra.Inbox.Internal.Data.InboxMessageStatus> (_members.StaticFields.GetObjectValue ("CREATED.Lcom/solnetra/inbox/internal/data/InboxMessageStatus;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("DELETED_BY_USER")]
		public static global::Com.Solnetra.Inbox.Internal.Data.InboxMessageStatus DeletedByUser {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Solnetra.Inbox.Internal.Data.InboxMessageStatus> (_members.StaticFields.GetObjectValue ("DELETED_BY_USER.Lcom/solnetra/inbox/internal/data/InboxMessageStatus;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("DELETED_FROM_SERVICE")]
		public static global::Com.Solnetra.Inbox.Internal.Data.InboxMessageStatus DeletedFromService {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Solnetra.Inbox.Internal.Data.InboxMessageStatus> (_members.StaticFields.GetObjectValue ("DELETED_FROM_SERVICE.Lcom/solnetra/inbox/internal/data/InboxMessageStatus;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("DELIVERED")]
		public static global::Com.Solnetra.Inbox.Internal.Data.InboxMessageStatus Delivered {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Solnetra.Inbox.Internal.Data.InboxMessageStatus> (_members.StaticFields.GetObjectValue ("DELIVERED.Lcom/solnetra/inbox/internal/data/InboxMessageStatus;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("OPEN")]
		public static global::Com.Solnetra.Inbox.Internal.Data.InboxMessageStatus Open {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Solnetra.Inbox.Internal.Data.InboxMessageStatus> (_members.StaticFields.GetObjectValue ("OPEN.Lcom/solnetra/inbox/internal/data/InboxMessageStatus;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("READ")]
		public static global::Com.Solnetra.Inbox.Internal.Data.InboxMessageStatus Read {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Solnetra.Inbox.Internal.Data.InboxMessageStatus> (_members.StaticFields.GetObjectValue ("READ.Lcom/solnetra/inbox/internal/data/InboxMessageStatus;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Static, so it calls through StaticMethods with no instance. The JavaList wraps the
		/// returned Java list instead of copying it and owns its local reference.
		/// </summary>
		public static unsafe global::System.Collections.Generic.IList<global::Com.Solnetra.Inbox.Internal.Data.InboxMessageStatus> ActualCodes {
			[global::Android.Runtime.Register ("getActualCodes", "()Ljava/util/List;", "GetGetActualCodesHandler")]
			get {
				const string __id = "getActualCodes.()Ljava/util/List;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				return global::Android.Runtime.JavaList<global::Com.Solnetra.Inbox.Internal.Data.InboxMessageStatus>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe int Code {
			[global::Android.Runtime.Register ("getCode", "()I", "GetGetCodeHandler")]
			get {
				// The int is whatever Java getCode yields for this constant; GetByCode goes the
				// other way, from an int to a constant.
				return _members.InstanceMethods.InvokeAbstractInt32Method ("getCode.()I", this, null);
			}
		}

		/// <summary>
		/// Which statuses count as lower is defined in Java. The returned JavaCollection wraps that
		/// Java collection instead of building a managed one.
		/// </summary>
		public unsafe global::System.Collections.Generic.ICollection<global::Com.Solnetra.Inbox.Internal.Data.InboxMessageStatus> LowerStatus {
			[global::Android.Runtime.Register ("getLowerStatus", "()Ljava/util/Collection;", "GetGetLowerStatusHandler")]
			get {
				const string __id = "getLowerStatus.()Ljava/util/Collection;";
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				return global::Android.Runtime.JavaCollection<global::Com.Solnetra.Inbox.Internal.Data.InboxMessageStatus>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("getByCode", "(I)Lcom/solnetra/inbox/internal/data/InboxMessageStatus;", "")]
		public static unsafe global::Com.Solnetra.Inbox.Internal.Data.InboxMessageStatus GetByCode (int p0)
		{
			const string __id = "getByCode.(I)Lcom/solnetra/inbox/internal/data/InboxMessageStatus;";
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			// The mapping from code to constant lives in Java. Whatever it returns, including a
			// null reference that GetObject turns into null, becomes the result.
			return global::Java.Lang.Object.GetObject<global::Com.Solnetra.Inbox.Internal.Data.InboxMessageStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[global::Android.Runtime.Register ("isLowerStatus", "(Lcom/solnetra/inbox/internal/data/InboxMessageStatus;)Z", "")]
		public unsafe bool IsLowerStatus (global::Com.Solnetra.Inbox.Internal.Data.InboxMessageStatus p0)
		{
			const string __id = "isLowerStatus.(Lcom/solnetra/inbox/internal/data/InboxMessageStatus;)Z";
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			// Null is sent as a null Java reference, so null handling rests with the Java
			// isLowerStatus.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			bool __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, __args);
			// KeepAlive keeps p0's wrapper, and so its handle, alive until the Java call has
			// returned.
			GC.KeepAlive (p0);
			return __rm;
		}

		[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/solnetra/inbox/internal/data/InboxMessageStatus;", "")]
		public static unsafe global::Com.Solnetra.Inbox.Internal.Data.InboxMessageStatus ValueOf (string p0)
		{
			const string __id = "valueOf.(Ljava/lang/String;)Lcom/solnetra/inbox/internal/data/InboxMessageStatus;";
			// A Java string local reference is created here and owned by this method. The finally
			// block deletes it even when valueOf throws, as a Java enum valueOf does for an
			// unknown name.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Solnetra.Inbox.Internal.Data.InboxMessageStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		[global::Android.Runtime.Register ("values", "()[Lcom/solnetra/inbox/internal/data/InboxMessageStatus;", "")]
		public static unsafe global::Com.Solnetra.Inbox.Internal.Data.InboxMessageStatus[] Values ()
		{
			const string __id = "values.()[Lcom/solnetra/inbox/internal/data/InboxMessageStatus;";
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			// GetArray converts the Java array of constants into a managed array of wrappers and
			// takes over the returned local reference.
			return (global::Com.Solnetra.Inbox.Internal.Data.InboxMessageStatus[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Solnetra.Inbox.Internal.Data.InboxMessageStatus));
		}
	}
}
