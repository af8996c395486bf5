/*
 * Exposes a Java event hierarchy and a Java repository singleton to managed code by forwarding
 * every member through JNI. InboxEvent is an abstract peer whose nested sealed classes each bind
 * one Java nested class. Their public constructors create the Java object and attach it to the
 * managed wrapper in two steps, and their properties call the Java getters on every read.
 * InboxRepository has no public constructor, so callers get it through Instance and then register
 * callbacks, request loads, remove items or subscribe. Each call converts managed arguments to JNI
 * handles and keeps the managed wrappers alive until the Java call returns.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;
using Solnetra.Internal.Event;

namespace Com.Solnetra.Inbox.UI.Model.Repository
{
	/// <summary>
	/// Abstract peer, so managed code cannot build an InboxEvent directly, only one of its nested
	/// sealed subclasses or, when an existing Java object must be wrapped, InboxEventInvoker.
	/// DoNotGenerateAcw means no Java wrapper class is produced for this type, so the Java class
	/// named here must already exist at run time.
	/// </summary>
	[global::Android.Runtime.Register ("com/solnetra/inbox/ui/model/repository/InboxEvent", DoNotGenerateAcw=true)]
	public abstract class InboxEvent : global::Java.Lang.Object {
		/// <summary>
		/// JNI class reference resolved through _members. The new modifier hides the class_ref
		/// inherited from Java.Lang.Object, so code in this type resolves against the InboxEvent
		/// Java class.
		/// </summary>
		internal new static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// The Java.Lang.Object base routes every instance member lookup through this table.
		/// Overriding it points those lookups at the InboxEvent Java class rather than at
		/// java.lang.Object.
		/// </summary>
		public override JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the base class which Java class and which managed
		/// type this binding corresponds to. Both are read from the same _members table, so they
		/// always agree with each other.
		/// </summary>
		protected override global::System.IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}


		/// <summary>
		/// Shared by the members of the abstract type. XAPeerMembers looks up JNI method and field
		/// IDs by strings of the form name.signature and caches them, so only the first call to a
		/// given member pays for the lookup.
		/// </summary>
		internal static readonly JniPeerMembers _members =  new XAPeerMembers ("com/solnetra/inbox/ui/model/repository/InboxEvent", typeof (InboxEvent));



		/// <summary>
		/// Wraps an existing Java object and runs no Java constructor. transfer says whether the
		/// wrapper takes over javaReference (TransferLocalRef or TransferGlobalRef) or leaves the
		/// caller's reference untouched (DoNotTransfer).
		/// </summary>
		protected InboxEvent (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {
		}

		/// <summary>
		/// Event that carries a Throwable. Like every nested class here, it has its own _members
		/// bound to the nested Java class name, written as outer$inner. Its constructor and getter
		/// therefore resolve against that class and not against the abstract parent.
		/// </summary>
		[global::Android.Runtime.Register ("com/solnetra/inbox/ui/model/repository/InboxEvent$FailedLoading", DoNotGenerateAcw=true)]
		public sealed class FailedLoading : global::Com.Solnetra.Inbox.UI.Model.Repository.InboxEvent {
			internal new static IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override global::System.IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}


			internal static readonly JniPeerMembers _members =  new XAPeerMembers ("com/solnetra/inbox/ui/model/repository/InboxEvent$FailedLoading", typeof (FailedLoading));



			/// <summary>
			/// The runtime uses this constructor when it wraps a Java FailedLoading it already
			/// holds. It is internal, so outside code can create instances only through the public
			/// constructor.
			/// </summary>
			internal FailedLoading (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {
			}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.solnetra.inbox.ui.model.repository']/class[@name='InboxEvent.FailedLoading']/constructor[@name='InboxEvent.FailedLoading' and count(parameter)=1 and parameter[1][@type='java.lang.Throwable']]"
			[Register (".ctor", "(Ljava/lang/Throwable;)V", "")]
			public unsafe FailedLoading (global::Java.Lang.Throwable error) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// The base call leaves Handle at zero. A nonzero value here means the peer is
				// already bound, for example when the object is activated from the Java side. In
				// that case the constructor returns early, because creating a second Java object
				// would orphan one of them.
				if (Handle != IntPtr.Zero)
					return;

				// The argument array lives on the stack, so it stays valid for both create calls
				// below and is not moved by the garbage collector.
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// A null error is sent as a zero handle, which Java receives as null. A non-null
				// error is cast to Java.Lang.Object to get its handle; Throwable always derives
				// from it.
				__args [0] = new JniArgumentValue ((error == null) ? IntPtr.Zero : ((global::Java.Lang.Object) error).Handle);
				// Allocates the Java object for the runtime type of this wrapper without running
				// its constructor yet. The result is a local reference.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/Throwable;)V", ((object) this).GetType (), __args);
				// The handle is bound before the Java constructor runs, so if Java code calls back
				// into this object during construction, the runtime already finds this managed
				// peer. TransferLocalRef lets the peer take over the local reference from the
				// previous step.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor with the same arguments. The signature string must
				// equal the one passed to StartCreateInstance, or the constructor lookup will not
				// match the allocated object.
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/Throwable;)V", this, __args);
				// Keeps the error wrapper reachable until this point, so its handle stays valid
				// for the whole JNI call even if nothing else uses error afterwards.
				GC.KeepAlive (error);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.solnetra.inbox.ui.model.repository']/class[@name='InboxEvent.FailedLoading']/method[@name='getError' and count(parameter)=0]"
			public unsafe global::Java.Lang.Throwable Error {
				[Register ("getError", "()Ljava/lang/Throwable;", "GetGetErrorHandler")]
				get {
					// Calls getError on every read, so the value reflects the Java object at that
					// moment. Nothing is cached on the managed side except the method ID stored
					// under this key.
					const string __id = "getError.()Ljava/lang/Throwable;";
					// A non-virtual call invokes exactly the getError declared on FailedLoading.
					// Because the class is sealed, no override can be bypassed by this.
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					// GetObject takes over the returned local reference and gives back the
					// matching managed wrapper; a zero handle yields null.
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Throwable> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}
		}

		/// <summary>
		/// Event with no payload, created through the no-argument Java constructor. Creation
		/// follows the same allocate, bind, construct order as FailedLoading.
		/// </summary>
		[global::Android.Runtime.Register ("com/solnetra/inbox/ui/model/repository/InboxEvent$FinishLoading", DoNotGenerateAcw=true)]
		public sealed class FinishLoading : global::Com.Solnetra.Inbox.UI.Model.Repository.InboxEvent {
			internal new static IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override global::System.IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}


			internal static readonly JniPeerMembers _members =  new XAPeerMembers ("com/solnetra/inbox/ui/model/repository/InboxEvent$FinishLoading", typeof (FinishLoading));



			internal FinishLoading (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {
			}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.solnetra.inbox.ui.model.repository']/class[@name='InboxEvent.FinishLoading']/constructor[@name='InboxEvent.FinishLoading' and count(parameter)=0]"
			[Register (".ctor", "()V", "")]
			public unsafe FinishLoading () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				if (Handle != IntPtr.Zero)
					return;

				// A null argument array matches the ()V signature, so nothing is marshalled.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			}
		}

		/// <summary>
		/// Event with no fields. The only information it holds is which class it is, so code
		/// receiving an InboxEvent can tell it apart only by testing its type.
		/// </summary>
		[global::Android.Runtime.Register ("com/solnetra/inbox/ui/model/repository/InboxEvent$InboxEmpty", DoNotGenerateAcw=true)]
		public sealed class InboxEmpty : global::Com.Solnetra.Inbox.UI.Model.Repository.InboxEvent {
			internal new static IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override global::System.IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}


			internal static readonly JniPeerMembers _members =  new XAPeerMembers ("com/solnetra/inbox/ui/model/repository/InboxEvent$InboxEmpty", typeof (InboxEmpty));



			internal InboxEmpty (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {
			}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.solnetra.inbox.ui.model.repository']/class[@name='InboxEvent.InboxEmpty']/constructor[@name='InboxEvent.InboxEmpty' and count(parameter)=0]"
			[Register (".ctor", "()V", "")]
			public unsafe InboxEmpty () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				if (Handle != IntPtr.Zero)
					return;

				var __r = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			}
		}

		/// <summary>
		/// Event carrying three message collections. They are converted to Java collections once,
		/// in the constructor, and read back through JNI on each property access.
		/// </summary>
		[global::Android.Runtime.Register ("com/solnetra/inbox/ui/model/repository/InboxEvent$InboxMessagesUpdated", DoNotGenerateAcw=true)]
		public sealed class InboxMessagesUpdated : global::Com.Solnetra.Inbox.UI.Model.Repository.InboxEvent {
			internal new static IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override global::System.IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}


			internal static readonly JniPeerMembers _members =  new XAPeerMembers ("com/solnetra/inbox/ui/model/repository/InboxEvent$InboxMessagesUpdated", typeof (InboxMessagesUpdated));



			internal InboxMessagesUpdated (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {
			}

			[Register (".ctor", "(Ljava/util/Collection;Ljava/util/Collection;Ljava/util/Collection;)V", "")]
			public unsafe InboxMessagesUpdated (global::System.Collections.Generic.ICollection<global::Com.Solnetra.Inbox.Data.IInboxMessage> addedInboxMessages, global::System.Collections.Generic.ICollection<global::Com.Solnetra.Inbox.Data.IInboxMessage> updatedInboxMessages, global::System.Collections.Generic.ICollection<global::Com.Solnetra.Inbox.Data.IInboxMessage> deleted) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// This early return comes before any collection is converted, so no local
				// references are created when the peer is already bound.
				if (Handle != IntPtr.Zero)
					return;

				// Each collection is turned into a Java collection held by a local reference, and
				// a null collection gives a zero handle. These three references belong to this
				// method and are released in the finally block.
				IntPtr native_addedInboxMessages = global::Android.Runtime.JavaCollection<global::Com.Solnetra.Inbox.Data.IInboxMessage>.ToLocalJniHandle (addedInboxMessages);
				IntPtr native_updatedInboxMessages = global::Android.Runtime.JavaCollection<global::Com.Solnetra.Inbox.Data.IInboxMessage>.ToLocalJniHandle (updatedInboxMessages);
				IntPtr native_deleted = global::Android.Runtime.JavaCollection<global::Com.Solnetra.Inbox.Data.IInboxMessage>.ToLocalJniHandle (deleted);
				try {
					// Argument order must follow the signature: added, then updated, then deleted.
					// Swapping two of these would silently give Java the wrong collections,
					// because all three have the same type.
					global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
					__args [0] = new JniArgumentValue (native_addedInboxMessages);
					__args [1] = new JniArgumentValue (native_updatedInboxMessages);
					__args [2] = new JniArgumentValue (native_deleted);
					var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/util/Collection;Ljava/util/Collection;Ljava/util/Collection;)V", ((object) this).GetType (), __args);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("(Ljava/util/Collection;Ljava/util/Collection;Ljava/util/Collection;)V", this, __args);
				} finally {
					// The local references are deleted whether construction succeeds or throws.
					// Deleting a local reference drops only this method's reference and not any
					// reference the Java constructor kept.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_addedInboxMessages);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_updatedInboxMessages);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_deleted);
					// Keeps the managed collections reachable until every JNI use of them is
					// finished.
					GC.KeepAlive (addedInboxMessages);
					GC.KeepAlive (updatedInboxMessages);
					GC.KeepAlive (deleted);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.solnetra.inbox.ui.model.repository']/class[@name='InboxEvent.InboxMessagesUpdated']/method[@name='getAddedInboxMessages' and count(parameter)=0]"
			public unsafe global::System.Collections.Generic.ICollection<global::Com.Solnetra.Inbox.Data.IInboxMessage> AddedInboxMessages {
				[Register ("getAddedInboxMessages", "()Ljava/util/Collection;", "GetGetAddedInboxMessagesHandler")]
				get {
					// Reads getAddedInboxMessages through JNI on each access, with no managed-side
					// caching of the result.
					const string __id = "getAddedInboxMessages.()Ljava/util/Collection;";
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					// FromJniHandle wraps the returned Java collection as an ICollection of
					// IInboxMessage and takes over the local reference; a zero handle gives null.
					return global::Android.Runtime.JavaCollection<global::Com.Solnetra.Inbox.Data.IInboxMessage>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.solnetra.inbox.ui.model.repository']/class[@name='InboxEvent.InboxMessagesUpdated']/method[@name='getDeleted' and count(parameter)=0]"
			public unsafe global::System.Collections.Generic.ICollection<global::Com.Solnetra.Inbox.Data.IInboxMessage> Deleted {
				// Same pattern as AddedInboxMessages, calling getDeleted and resolving it against
				// this class's method table.
				[Register ("getDeleted", "()Ljava/util/Collection;", "GetGetDeletedHandler")]
				get {
					const string __id = "getDeleted.()Ljava/util/Collection;";
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Android.Runtime.JavaCollection<global::Com.Solnetra.Inbox.Data.IInboxMessage>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.solnetra.inbox.ui.model.repository']/class[@name='InboxEvent.InboxMessagesUpdated']/method[@name='getUpdatedInboxMessages' and count(parameter)=0]"
			public unsafe global::System.Collections.Generic.ICollection<global::Com.Solnetra.Inbox.Data.IInboxMessage> UpdatedInboxMessages {
				// Same pattern, calling getUpdatedInboxMessages. The three getters are independent
				// JNI calls, so reading all three costs three round trips.
				[Register ("getUpdatedInboxMessages", "()Ljava/util/Collection;", "GetGetUpdatedInboxMessagesHandler")]
				get {
					const string __id = "getUpdatedInboxMessages.()Ljava/util/Collection;";
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Android.Runtime.JavaCollection<global::Com.Solnetra.Inbox.Data.IInboxMessage>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}
		}

		/// <summary>
		/// Payload-free event created through the no-argument Java constructor with the usual
		/// allocate, bind, construct order.
		/// </summary>
		[global::Android.Runtime.Register ("com/solnetra/inbox/ui/model/repository/InboxEvent$Loading", DoNotGenerateAcw=true)]
		public sealed class Loading : global::Com.Solnetra.Inbox.UI.Model.Repository.InboxEvent {
			internal new static IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override global::System.IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}


			internal static readonly JniPeerMembers _members =  new XAPeerMembers ("com/solnetra/inbox/ui/model/repository/InboxEvent$Loading", typeof (Loading));



			internal Loading (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {
			}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.solnetra.inbox.ui.model.repository']/class[@name='InboxEvent.Loading']/constructor[@name='InboxEvent.Loading' and count(parameter)=0]"
			[Register (".ctor", "()V", "")]
			public unsafe Loading () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				if (Handle != IntPtr.Zero)
					return;

				var __r = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			}
		}

		/// <summary>
		/// Payload-free event created through the no-argument Java constructor. It has no getters,
		/// so its type is its only content.
		/// </summary>
		[global::Android.Runtime.Register ("com/solnetra/inbox/ui/model/repository/InboxEvent$OnCreate", DoNotGenerateAcw=true)]
		public sealed class OnCreate : global::Com.Solnetra.Inbox.UI.Model.Repository.InboxEvent {
			internal new static IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override global::System.IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}


			internal static readonly JniPeerMembers _members =  new XAPeerMembers ("com/solnetra/inbox/ui/model/repository/InboxEvent$OnCreate", typeof (OnCreate));



			internal OnCreate (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {
			}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.solnetra.inbox.ui.model.repository']/class[@name='InboxEvent.OnCreate']/constructor[@name='InboxEvent.OnCreate' and count(parameter)=0]"
			[Register (".ctor", "()V", "")]
			public unsafe OnCreate () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				if (Handle != IntPtr.Zero)
					return;

				var __r = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			}
		}

		/// <summary>
		/// Payload-free event created the same way as OnCreate and Loading, bound to its own nested
		/// Java class.
		/// </summary>
		[global::Android.Runtime.Register ("com/solnetra/inbox/ui/model/repository/InboxEvent$RestoreState", DoNotGenerateAcw=true)]
		public sealed class RestoreState : global::Com.Solnetra.Inbox.UI.Model.Repository.InboxEvent {
			internal new static IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override global::System.IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}


			internal static readonly JniPeerMembers _members =  new XAPeerMembers ("com/solnetra/inbox/ui/model/repository/InboxEvent$RestoreState", typeof (RestoreState));



			internal RestoreState (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {
			}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.solnetra.inbox.ui.model.repository']/class[@name='InboxEvent.RestoreState']/constructor[@name='InboxEvent.RestoreState' and count(parameter)=0]"
			[Register (".ctor", "()V", "")]
			public unsafe RestoreState () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				if (Handle != IntPtr.Zero)
					return;

				var __r = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			}
		}

		/// <summary>
		/// Event holding one message collection. SuccessLoadingCache below has the same shape but
		/// binds a different Java class, so the two can be told apart only by type.
		/// </summary>
		[global::Android.Runtime.Register ("com/solnetra/inbox/ui/model/repository/InboxEvent$SuccessLoading", DoNotGenerateAcw=true)]
		public sealed class SuccessLoading : global::Com.Solnetra.Inbox.UI.Model.Repository.InboxEvent {
			internal new static IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override global::System.IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}


			internal static readonly JniPeerMembers _members =  new XAPeerMembers ("com/solnetra/inbox/ui/model/repository/InboxEvent$SuccessLoading", typeof (SuccessLoading));



			internal SuccessLoading (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {
			}

			/// <summary>
			/// The constructor is registered under the Java signature that takes a single
			/// java.util.Collection.
			/// </summary>
			[Register (".ctor", "(Ljava/util/Collection;)V", "")]
			public unsafe SuccessLoading (global::System.Collections.Generic.ICollection<global::Com.Solnetra.Inbox.Data.IInboxMessage> inboxMessages) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				if (Handle != IntPtr.Zero)
					return;

				// Converts inboxMessages to a Java local reference owned by this method. A null
				// collection becomes a zero handle and is passed to Java as null.
				IntPtr native_inboxMessages = global::Android.Runtime.JavaCollection<global::Com.Solnetra.Inbox.Data.IInboxMessage>.ToLocalJniHandle (inboxMessages);
				try {
					global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_inboxMessages);
					var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/util/Collection;)V", ((object) this).GetType (), __args);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("(Ljava/util/Collection;)V", this, __args);
				} finally {
					// Releases that local reference even if the Java constructor throws, then
					// keeps the managed collection alive up to this point.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_inboxMessages);
					GC.KeepAlive (inboxMessages);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.solnetra.inbox.ui.model.repository']/class[@name='InboxEvent.SuccessLoading']/method[@name='getInboxMessages' and count(parameter)=0]"
			public unsafe global::System.Collections.Generic.ICollection<global::Com.Solnetra.Inbox.Data.IInboxMessage> InboxMessages {
				[Register ("getInboxMessages", "()Ljava/util/Collection;", "GetGetInboxMessagesHandler")]
				get {
					// Each read calls getInboxMessages again and wraps a fresh local reference.
					const string __id = "getInboxMessages.()Ljava/util/Collection;";
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Android.Runtime.JavaCollection<global::Com.Solnetra.Inbox.Data.IInboxMessage>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}
		}

		/// <summary>
		/// Same constructor and getter as SuccessLoading, bound to a separate Java nested class.
		/// </summary>
		[global::Android.Runtime.Register ("com/solnetra/inbox/ui/model/repository/InboxEvent$SuccessLoadingCache", DoNotGenerateAcw=true)]
		public sealed class SuccessLoadingCache : global::Com.Solnetra.Inbox.UI.Model.Repository.InboxEvent {
			internal new static IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override global::System.IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}


			internal static readonly JniPeerMembers _members =  new XAPeerMembers ("com/solnetra/inbox/ui/model/repository/InboxEvent$SuccessLoadingCache", typeof (SuccessLoadingCache));



			internal SuccessLoadingCache (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {
			}

			/// <summary>
			/// Registered under the same one-Collection signature as SuccessLoading; _members
			/// decides which Java class the constructor belongs to.
			/// </summary>
			[Register (".ctor", "(Ljava/util/Collection;)V", "")]
			public unsafe SuccessLoadingCache (global::System.Collections.Generic.ICollection<global::Com.Solnetra.Inbox.Data.IInboxMessage> inboxMessages) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				if (Handle != IntPtr.Zero)
					return;

				// Same conversion as in SuccessLoading: a local reference owned by this method, or
				// a zero handle for null.
				IntPtr native_inboxMessages = global::Android.Runtime.JavaCollection<global::Com.Solnetra.Inbox.Data.IInboxMessage>.ToLocalJniHandle (inboxMessages);
				try {
					global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_inboxMessages);
					var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/util/Collection;)V", ((object) this).GetType (), __args);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("(Ljava/util/Collection;)V", this, __args);
				} finally {
					// The local reference is freed on every path, and the managed collection stays
					// reachable until the Java call has used it.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_inboxMessages);
					GC.KeepAlive (inboxMessages);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.solnetra.inbox.ui.model.repository']/class[@name='InboxEvent.SuccessLoadingCache']/method[@name='getInboxMessages' and count(parameter)=0]"
			public unsafe global::System.Collections.Generic.ICollection<global::Com.Solnetra.Inbox.Data.IInboxMessage> InboxMessages {
				[Register ("getInboxMessages", "()Ljava/util/Collection;", "GetGetInboxMessagesHandler")]
				get {
					// The name and signature are the same as in SuccessLoading, but the lookup
					// goes through this class's own _members, so the cached method IDs of the two
					// classes never mix.
					const string __id = "getInboxMessages.()Ljava/util/Collection;";
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Android.Runtime.JavaCollection<global::Com.Solnetra.Inbox.Data.IInboxMessage>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}
		}
	}
	/// <summary>
	/// Registered under the same Java name as InboxEvent, so the runtime has a concrete managed
	/// type for wrapping a Java InboxEvent object. It adds no members beyond the peer plumbing.
	/// </summary>
	[global::Android.Runtime.Register ("com/solnetra/inbox/ui/model/repository/InboxEvent", DoNotGenerateAcw=true)]
	internal class InboxEventInvoker : global::Com.Solnetra.Inbox.UI.Model.Repository.InboxEvent {

		/// <summary>
		/// Only wraps existing handles; this type offers no way to create a new Java object.
		/// </summary>
		public InboxEventInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		public override JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Plain JniPeerMembers for the InboxEvent Java class. ThresholdClass is not overridden
		/// here, so the value inherited from InboxEvent is used.
		/// </summary>
		internal static readonly JniPeerMembers _members =  new JniPeerMembers ("com/solnetra/inbox/ui/model/repository/InboxEvent", typeof (InboxEventInvoker));
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.solnetra.inbox.ui.model.repository']/class[@name='InboxRepository']"
	[global::Android.Runtime.Register ("com/solnetra/inbox/ui/model/repository/InboxRepository", DoNotGenerateAcw=true)]
	public sealed class InboxRepository : global::Java.Lang.Object {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.solnetra.inbox.ui.model.repository']/class[@name='InboxRepository']/field[@name='INSTANCE']"
		[Register ("INSTANCE")]
		public static global::Com.Solnetra.Inbox.UI.Model.Repository.InboxRepository Instance {
			get {
				// Reads the Java static field INSTANCE on every access; the key combines the field
				// name and its type descriptor.
				const string __id = "INSTANCE.Lcom/solnetra/inbox/ui/model/repository/InboxRepository;";
				// GetObject takes over the local reference and returns the managed peer for that
				// Java object; if the field holds null, the result is null.
				return global::Java.Lang.Object.GetObject<global::Com.Solnetra.Inbox.UI.Model.Repository.InboxRepository> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Class reference for the repository, resolved through its own member table.
		/// </summary>
		internal new static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Member table for the repository. Every method below looks up its method ID here by its
		/// name.signature string.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/solnetra/inbox/ui/model/repository/InboxRepository", typeof (InboxRepository));




		/// <summary>
		/// The only constructor wraps an existing handle and is internal, so outside code reaches
		/// the repository solely through Instance.
		/// </summary>
		internal InboxRepository (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register ("addCallback", "(Lkotlin/jvm/functions/Function1;)V", "")]
		public unsafe void AddCallback (global::Kotlin.Jvm.Functions.IFunction1 callback)
		{
			// Registers a Kotlin Function1 with the repository. The argument is cast to
			// Java.Lang.Object to get its handle, so an IFunction1 implementation that does not
			// derive from it throws InvalidCastException before any JNI call is made.
			const string __id = "addCallback.(Lkotlin/jvm/functions/Function1;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null callback is sent as a zero handle, which Java sees as null.
				__args [0] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				// A non-virtual call goes straight to addCallback on InboxRepository; the class is
				// sealed, so no override is skipped.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the callback wrapper reachable through the call so its Java handle cannot
				// be released mid-call.
				GC.KeepAlive (callback);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solnetra.inbox.ui.model.repository']/class[@name='InboxRepository']/method[@name='loadCachedInbox' and count(parameter)=2 and parameter[1][@type='com.solnetra.inbox.data.InboxMessage'] and parameter[2][@type='int']]"
		[Register ("loadCachedInbox", "(Lcom/solnetra/inbox/data/InboxMessage;I)Ljava/util/Collection;", "")]
		public unsafe global::System.Collections.Generic.ICollection<global::Com.Solnetra.Inbox.Data.IInboxMessage> LoadCachedInbox (global::Com.Solnetra.Inbox.Data.IInboxMessage inboxMessage, int limit)
		{
			// Returns the loaded messages directly to the caller. inboxMessage and limit reach
			// Java unchanged, because the managed side does no null or range check; a zero or
			// negative limit is passed as it is.
			const string __id = "loadCachedInbox.(Lcom/solnetra/inbox/data/InboxMessage;I)Ljava/util/Collection;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((inboxMessage == null) ? IntPtr.Zero : ((global::Java.Lang.Object) inboxMessage).Handle);
				__args [1] = new JniArgumentValue (limit);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				// Wraps the returned Java collection and takes over its local reference; a null
				// Java result gives null.
				return global::Android.Runtime.JavaCollection<global::Com.Solnetra.Inbox.Data.IInboxMessage>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (inboxMessage);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solnetra.inbox.ui.model.repository']/class[@name='InboxRepository']/method[@name='loadCachedInboxAsync' and count(parameter)=2 and parameter[1][@type='com.solnetra.inbox.data.InboxMessage'] and parameter[2][@type='int']]"
		[Register ("loadCachedInboxAsync", "(Lcom/solnetra/inbox/data/InboxMessage;I)V", "")]
		public unsafe void LoadCachedInboxAsync (global::Com.Solnetra.Inbox.Data.IInboxMessage inboxMessage, int limit)
		{
			// Takes the same arguments as LoadCachedInbox, but the Java method returns void, so
			// this call gives the caller no messages.
			const string __id = "loadCachedInboxAsync.(Lcom/solnetra/inbox/data/InboxMessage;I)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((inboxMessage == null) ? IntPtr.Zero : ((global::Java.Lang.Object) inboxMessage).Handle);
				__args [1] = new JniArgumentValue (limit);
				// The inboxMessage wrapper is kept alive in finally, which runs even if the Java
				// method throws.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (inboxMessage);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solnetra.inbox.ui.model.repository']/class[@name='InboxRepository']/method[@name='loadInbox' and count(parameter)=3 and parameter[1][@type='boolean'] and parameter[2][@type='com.solnetra.inbox.data.InboxMessage'] and parameter[3][@type='int']]"
		[Register ("loadInbox", "(ZLcom/solnetra/inbox/data/InboxMessage;I)V", "")]
		public unsafe void LoadInbox (bool forceRequest, global::Com.Solnetra.Inbox.Data.IInboxMessage inboxMessage, int limit)
		{
			// Three arguments in the order the signature lists them: a boolean, an InboxMessage,
			// then an int.
			const string __id = "loadInbox.(ZLcom/solnetra/inbox/data/InboxMessage;I)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// forceRequest is marshalled as a JNI boolean; limit in the third slot goes
				// through unchanged as a Java int.
				__args [0] = new JniArgumentValue (forceRequest);
				__args [1] = new JniArgumentValue ((inboxMessage == null) ? IntPtr.Zero : ((global::Java.Lang.Object) inboxMessage).Handle);
				__args [2] = new JniArgumentValue (limit);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (inboxMessage);
			}
		}

		[Register ("removeCallback", "(Lkotlin/jvm/functions/Function1;)V", "")]
		public unsafe void RemoveCallback (global::Kotlin.Jvm.Functions.IFunction1 callback)
		{
			// Sends the callback's handle the same way AddCallback does. The Java side receives
			// whatever object is passed, so pairing this call with an earlier registration depends
			// on passing the same Java object.
			const string __id = "removeCallback.(Lkotlin/jvm/functions/Function1;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the callback wrapper alive until removeCallback has returned.
				GC.KeepAlive (callback);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solnetra.inbox.ui.model.repository']/class[@name='InboxRepository']/method[@name='removeItem' and count(parameter)=1 and parameter[1][@type='com.solnetra.inbox.data.InboxMessage']]"
		[Register ("removeItem", "(Lcom/solnetra/inbox/data/InboxMessage;)V", "")]
		public unsafe void RemoveItem (global::Com.Solnetra.Inbox.Data.IInboxMessage inboxMessage)
		{
			// Sends one message to removeItem. A null message is sent as Java null, and any
			// non-null IInboxMessage must derive from Java.Lang.Object for the cast to succeed.
			const string __id = "removeItem.(Lcom/solnetra/inbox/data/InboxMessage;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((inboxMessage == null) ? IntPtr.Zero : ((global::Java.Lang.Object) inboxMessage).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (inboxMessage);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solnetra.inbox.ui.model.repository']/class[@name='InboxRepository']/method[@name='subscribeToEvent' and count(parameter)=0]"
		[Register ("subscribeToEvent", "()Lcom/solnetra/internal/event/Subscription;", "")]
		public unsafe global::Solnetra.Internal.Event.Subscription SubscribeToEvent ()
		{
			// Takes no arguments, so no argument array and no KeepAlive are needed.
			const string __id = "subscribeToEvent.()Lcom/solnetra/internal/event/Subscription;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			// Wraps the returned Subscription and takes over its local reference; a zero handle
			// gives null.
			return global::Java.Lang.Object.GetObject<global::Solnetra.Internal.Event.Subscription> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

	}
}
