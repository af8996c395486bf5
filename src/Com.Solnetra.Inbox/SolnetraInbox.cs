/*
 * Exposes a Java class's static inbox operations to C# as static methods, each of which forwards
 * one call across JNI. Every method packs its arguments into a stack array of JniArgumentValue and
 * calls the Java static method named by its name-and-signature key through the shared _members
 * table. It then releases any Java local references it created and keeps managed argument objects
 * alive until the call has returned. Strings and string collections are first copied into new Java
 * objects, while callback and message arguments go across as their existing handles. Loading,
 * counting and observer registration take a callback argument and return nothing; only one
 * LoadCachedMessages overload returns a value directly.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Solnetra.Inbox
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.solnetra.inbox']/class[@name='SolnetraInbox']"
	[global::Android.Runtime.Register ("com/solnetra/inbox/SolnetraInbox", DoNotGenerateAcw=true)]
	public class SolnetraInbox : global::Java.Lang.Object {

		/// <summary>
		/// Raw JNI handle of the Java class, read from the shared member table. It is marked new
		/// because it hides the base class's own class_ref.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the base Java.Lang.Object this class's member table, so handle creation and
		/// instance calls target this Java class rather than the base one.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType name the Java class and managed type that this binding
		/// stands for. The base class checks them when dispatching calls for instances of
		/// subclasses.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object. The transfer argument decides whether this peer takes
		/// over the given reference or leaves it with the caller.
		/// </summary>
		protected SolnetraInbox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Shared by every method in the class. It binds the JNI class name to this managed type
		/// and caches method IDs by the name-and-signature keys. Each __id string must therefore
		/// match the Java method exactly, or the lookup fails at call time.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/solnetra/inbox/SolnetraInbox", typeof (SolnetraInbox));

            [global::Android.Runtime.Register ("deleteMessage", "(Ljava/lang/String;)V", "")]
            public unsafe static void DeleteMessage (string p0)
            {
                // Copies p0 into a new Java string, which is a local reference owned by this
                // method. It has to be released in the finally block even when the Java call
                // throws.
                IntPtr native_p0 = JNIEnv.NewString (p0);
                // The key has the form method name, a dot, then the JNI signature. Here the method
                // takes a String and returns void.
                const string __id = "deleteMessage.(Ljava/lang/String;)V";
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (native_p0);
                    // A Java exception raised by the call surfaces here as a managed exception,
                    // which is why the release is placed in finally rather than after the call.
                    _members.StaticMethods.InvokeVoidMethod (__id, __args);
                } finally {
                    JNIEnv.DeleteLocalRef (native_p0);
                }
            }

            [global::Android.Runtime.Register ("deleteMessages", "(Ljava/util/Collection;)V", "")]
            public unsafe static void DeleteMessages (global::System.Collections.Generic.ICollection<string> p0)
            {
                // Builds a Java collection from the strings in p0. It comes back as a local
                // reference that this method owns and must delete.
                IntPtr native_p0 = global::Android.Runtime.JavaCollection<string>.ToLocalJniHandle (p0);
                const string __id = "deleteMessages.(Ljava/util/Collection;)V";
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (native_p0);
                    _members.StaticMethods.InvokeVoidMethod (__id, __args);
                } finally {
                    JNIEnv.DeleteLocalRef (native_p0);
                    // Placed in finally so that p0 stays reachable until the call has ended,
                    // whether it returned or threw.
                    global::System.GC.KeepAlive (p0);
                }
            }

            [global::Android.Runtime.Register ("loadCachedMessages", "(Lcom/solnetra/function/Callback;Lcom/solnetra/inbox/data/InboxMessage;I)V", "")]
            public unsafe static void LoadCachedMessages (global::Solnetra.Function.ICallback p0, global::Com.Solnetra.Inbox.Data.IInboxMessage p1, int p2)
            {
                // Shares the Java name loadCachedMessages with the overload below; only the
                // signature part of the key tells the two apart.
                const string __id = "loadCachedMessages.(Lcom/solnetra/function/Callback;Lcom/solnetra/inbox/data/InboxMessage;I)V";
                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                // Arguments go across as their existing JNI handles, with null sent as a zero
                // handle. Because of the cast, a p0 or p1 implementation that is not a
                // Java.Lang.Object throws InvalidCastException before any Java call is made.
                __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                __args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
                __args [2] = new JniArgumentValue (p2);
                _members.StaticMethods.InvokeVoidMethod (__id, __args);
                // The handles passed above are only raw pointers. KeepAlive stops the garbage
                // collector from finalizing p0 and p1, which would release their Java objects,
                // until the Java call has returned.
                global::System.GC.KeepAlive (p0);
                global::System.GC.KeepAlive (p1);
            }

            [global::Android.Runtime.Register ("loadCachedMessages", "(Lcom/solnetra/inbox/data/InboxMessage;I)Ljava/util/Collection;", "")]
            public unsafe static global::System.Collections.Generic.ICollection<global::Com.Solnetra.Inbox.Data.IInboxMessage> LoadCachedMessages (global::Com.Solnetra.Inbox.Data.IInboxMessage p0, int p1)
            {
                // This signature returns a java.util.Collection instead of taking a callback.
                const string __id = "loadCachedMessages.(Lcom/solnetra/inbox/data/InboxMessage;I)Ljava/util/Collection;";
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                __args [1] = new JniArgumentValue (p1);
                // TransferLocalRef hands the returned local reference to the collection wrapper,
                // so this method does not delete it.
                var __rm = global::Android.Runtime.JavaCollection<global::Com.Solnetra.Inbox.Data.IInboxMessage>.FromJniHandle (_members.StaticMethods.InvokeObjectMethod (__id, __args).Handle, JniHandleOwnership.TransferLocalRef);
                global::System.GC.KeepAlive (p0);
                return __rm;
            }

            [global::Android.Runtime.Register ("loadMessages", "(Lcom/solnetra/function/Callback;)V", "")]
            public unsafe static void LoadMessages (global::Solnetra.Function.ICallback p0)
            {
                // Passes only the callback. The three-argument LoadMessages overload also sends a
                // message and an int.
                const string __id = "loadMessages.(Lcom/solnetra/function/Callback;)V";
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                _members.StaticMethods.InvokeVoidMethod (__id, __args);
                global::System.GC.KeepAlive (p0);
            }

            [global::Android.Runtime.Register ("loadMessages", "(Lcom/solnetra/function/Callback;Lcom/solnetra/inbox/data/InboxMessage;I)V", "")]
            public unsafe static void LoadMessages (global::Solnetra.Function.ICallback p0, global::Com.Solnetra.Inbox.Data.IInboxMessage p1, int p2)
            {
                // Same argument packing as the three-argument LoadCachedMessages: callback handle,
                // message handle, then p2 as a Java int.
                const string __id = "loadMessages.(Lcom/solnetra/function/Callback;Lcom/solnetra/inbox/data/InboxMessage;I)V";
                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                __args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
                __args [2] = new JniArgumentValue (p2);
                _members.StaticMethods.InvokeVoidMethod (__id, __args);
                global::System.GC.KeepAlive (p0);
                global::System.GC.KeepAlive (p1);
            }

            [global::Android.Runtime.Register ("messagesCount", "(Lcom/solnetra/function/Callback;)V", "")]
            public unsafe static void MessagesCount (global::Solnetra.Function.ICallback p0)
            {
                // MessagesCount returns void, so any count it produces can reach the caller only
                // through p0.
                const string __id = "messagesCount.(Lcom/solnetra/function/Callback;)V";
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                _members.StaticMethods.InvokeVoidMethod (__id, __args);
                global::System.GC.KeepAlive (p0);
            }

            [global::Android.Runtime.Register ("messagesWithNoActionPerformedCount", "(Lcom/solnetra/function/Callback;)V", "")]
            public unsafe static void MessagesWithNoActionPerformedCount (global::Solnetra.Function.ICallback p0)
            {
                // As with MessagesCount, the result has no return path here other than p0.
                const string __id = "messagesWithNoActionPerformedCount.(Lcom/solnetra/function/Callback;)V";
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                _members.StaticMethods.InvokeVoidMethod (__id, __args);
                global::System.GC.KeepAlive (p0);
            }

            [global::Android.Runtime.Register ("performAction", "(Ljava/lang/String;)V", "")]
            public unsafe static void PerformAction (string p0)
            {
                // Same string handling as DeleteMessage: a new local Java string that is released
                // in finally whatever happens during the call.
                IntPtr native_p0 = JNIEnv.NewString (p0);
                const string __id = "performAction.(Ljava/lang/String;)V";
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (native_p0);
                    _members.StaticMethods.InvokeVoidMethod (__id, __args);
                } finally {
                    JNIEnv.DeleteLocalRef (native_p0);
                }
            }

            [global::Android.Runtime.Register ("readMessage", "(Ljava/lang/String;)V", "")]
            public unsafe static void ReadMessage (string p0)
            {
                // The string is copied fresh on every call; nothing is cached between calls.
                IntPtr native_p0 = JNIEnv.NewString (p0);
                const string __id = "readMessage.(Ljava/lang/String;)V";
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (native_p0);
                    _members.StaticMethods.InvokeVoidMethod (__id, __args);
                } finally {
                    JNIEnv.DeleteLocalRef (native_p0);
                }
            }

            [global::Android.Runtime.Register ("readMessages", "(Ljava/util/Collection;)V", "")]
            public unsafe static void ReadMessages (global::System.Collections.Generic.ICollection<string> p0)
            {
                // As in DeleteMessages, the collection handle is a local reference freed in
                // finally, and p0 is kept alive there so that it outlives the call even on an
                // exception.
                IntPtr native_p0 = global::Android.Runtime.JavaCollection<string>.ToLocalJniHandle (p0);
                const string __id = "readMessages.(Ljava/util/Collection;)V";
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (native_p0);
                    _members.StaticMethods.InvokeVoidMethod (__id, __args);
                } finally {
                    JNIEnv.DeleteLocalRef (native_p0);
                    global::System.GC.KeepAlive (p0);
                }
            }

            [global::Android.Runtime.Register ("registerMessagesCountObserver", "(Lcom/solnetra/function/Callback;)V", "")]
            public unsafe static void RegisterMessagesCountObserver (global::Solnetra.Function.ICallback p0)
            {
                // Sends the callback's existing handle rather than a copy. Passing one managed
                // instance here and later to UnregisterMessagesCountObserver therefore gives Java
                // the same object both times.
                const string __id = "registerMessagesCountObserver.(Lcom/solnetra/function/Callback;)V";
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                _members.StaticMethods.InvokeVoidMethod (__id, __args);
                global::System.GC.KeepAlive (p0);
            }

            [global::Android.Runtime.Register ("registerMessagesWithNoActionPerformedCountObserver", "(Lcom/solnetra/function/Callback;)V", "")]
            public unsafe static void RegisterMessagesWithNoActionPerformedCountObserver (global::Solnetra.Function.ICallback p0)
            {
                // Paired with UnregisterMessagesWithNoActionPerformedCountObserver. The same
                // managed instance reaches Java as the same object in both calls.
                const string __id = "registerMessagesWithNoActionPerformedCountObserver.(Lcom/solnetra/function/Callback;)V";
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                _members.StaticMethods.InvokeVoidMethod (__id, __args);
                global::System.GC.KeepAlive (p0);
            }

            [global::Android.Runtime.Register ("registerUnreadMessagesCountObserver", "(Lcom/solnetra/function/Callback;)V", "")]
            public unsafe static void RegisterUnreadMessagesCountObserver (global::Solnetra.Function.ICallback p0)
            {
                // Paired with UnregisterUnreadMessagesCountObserver under the same handle rule.
                const string __id = "registerUnreadMessagesCountObserver.(Lcom/solnetra/function/Callback;)V";
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                _members.StaticMethods.InvokeVoidMethod (__id, __args);
                global::System.GC.KeepAlive (p0);
            }

            [global::Android.Runtime.Register ("unreadMessagesCount", "(Lcom/solnetra/function/Callback;)V", "")]
            public unsafe static void UnreadMessagesCount (global::Solnetra.Function.ICallback p0)
            {
                // Like the other count methods, this returns void, and p0 is the only route back
                // for a result.
                const string __id = "unreadMessagesCount.(Lcom/solnetra/function/Callback;)V";
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                _members.StaticMethods.InvokeVoidMethod (__id, __args);
                global::System.GC.KeepAlive (p0);
            }

            [global::Android.Runtime.Register ("unregisterMessagesCountObserver", "(Lcom/solnetra/function/Callback;)V", "")]
            public unsafe static void UnregisterMessagesCountObserver (global::Solnetra.Function.ICallback p0)
            {
                // Passes the same kind of handle as RegisterMessagesCountObserver, so the object
                // sent matches the one registered only when the same managed instance is used.
                const string __id = "unregisterMessagesCountObserver.(Lcom/solnetra/function/Callback;)V";
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                _members.StaticMethods.InvokeVoidMethod (__id, __args);
                global::System.GC.KeepAlive (p0);
            }

            [global::Android.Runtime.Register ("unregisterMessagesWithNoActionPerformedCountObserver", "(Lcom/solnetra/function/Callback;)V", "")]
            public unsafe static void UnregisterMessagesWithNoActionPerformedCountObserver (global::Solnetra.Function.ICallback p0)
            {
                const string __id = "unregisterMessagesWithNoActionPerformedCountObserver.(Lcom/solnetra/function/Callback;)V";
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                _members.StaticMethods.InvokeVoidMethod (__id, __args);
                global::System.GC.KeepAlive (p0);
            }

            [global::Android.Runtime.Register ("unregisterUnreadMessagesCountObserver", "(Lcom/solnetra/function/Callback;)V", "")]
            public unsafe static void UnregisterUnreadMessagesCountObserver (global::Solnetra.Function.ICallback p0)
            {
                const string __id = "unregisterUnreadMessagesCountObserver.(Lcom/solnetra/function/Callback;)V";
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                _members.StaticMethods.InvokeVoidMethod (__id, __args);
                global::System.GC.KeepAlive (p0);
            }

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.solnetra.inbox']/class[@name='SolnetraInbox']/constructor[@name='SolnetraInbox' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe SolnetraInbox () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle here means the peer is being built around a Java object that
			// already exists and whose handle is already set. In that case no new Java object is
			// created.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";
			// Start obtains the Java object for this object's runtime type, which may be a
			// subclass. SetHandle then binds the returned local reference to this peer, and Finish
			// completes construction, so the handle must be bound before Finish runs.
			var __o = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}
	}
}
