/*
 * Binds a Java plugin class to C# so that its init and getPrefsMigrationSchemes operations can be
 * called from managed code and overridden by managed subclasses. Each operation has two halves.
 * The public virtual method calls the Java method through _members. A static n_ method receives
 * calls coming from Java, finds the managed peer and calls that virtual method, so a C# override
 * runs whichever side starts the call. The Get...Handler methods build and cache the delegates
 * that link Java to the n_ methods, and each Register attribute names its handler.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Solnetra.Inbox
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.solnetra.inbox']/class[@name='SolnetraInboxPlugin']"
	[global::Android.Runtime.Register ("com/solnetra/inbox/SolnetraInboxPlugin", DoNotGenerateAcw=true)]
	public class SolnetraInboxPlugin : global::Java.Lang.Object, global::Solnetra.Internal.IPlugin {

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

		protected SolnetraInboxPlugin (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.solnetra.inbox']/class[@name='SolnetraInboxPlugin']/constructor[@name='SolnetraInboxPlugin' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe SolnetraInboxPlugin () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when the handle is already set, which is the case when the peer wraps
			// an existing Java object.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";
			var __o = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/solnetra/inbox/SolnetraInboxPlugin", typeof (SolnetraInboxPlugin));

            /// <summary>
            /// Cached delegate for the Java-to-managed path. It is built on first request and
            /// reused afterwards.
            /// </summary>
            static Delegate cb_getPrefsMigrationSchemes_Lcom_solnetra_internal_platform_prefs_PrefsProvider_;
#pragma warning disable 0169
            static Delegate GetGetPrefsMigrationSchemes_Lcom_solnetra_internal_platform_prefs_PrefsProvider_Handler ()
            {
                // JNINativeWrapper wraps n_GetPrefsMigrationSchemes so that a managed exception
                // thrown inside it is caught at the JNI boundary instead of unwinding through Java
                // frames.
                if (cb_getPrefsMigrationSchemes_Lcom_solnetra_internal_platform_prefs_PrefsProvider_ == null)
                    cb_getPrefsMigrationSchemes_Lcom_solnetra_internal_platform_prefs_PrefsProvider_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetPrefsMigrationSchemes_Lcom_solnetra_internal_platform_prefs_PrefsProvider_);
                return cb_getPrefsMigrationSchemes_Lcom_solnetra_internal_platform_prefs_PrefsProvider_;
            }

            static IntPtr n_GetPrefsMigrationSchemes_Lcom_solnetra_internal_platform_prefs_PrefsProvider_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                // DoNotTransfer is used because both references belong to the Java caller. The
                // peer is found from native__this, and p0 is wrapped as an IPrefsProvider.
                SolnetraInboxPlugin __this = global::Java.Lang.Object.GetObject<SolnetraInboxPlugin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                global::Solnetra.Internal.Platform.Prefs.IPrefsProvider p0 = global::Java.Lang.Object.GetObject<global::Solnetra.Internal.Platform.Prefs.IPrefsProvider> (native_p0, JniHandleOwnership.DoNotTransfer)!;
                // Calls the virtual method, so a subclass override is what supplies the schemes.
                global::System.Collections.Generic.ICollection<global::Solnetra.Internal.Platform.Prefs.Migration.MigrationScheme> __ret = __this.GetPrefsMigrationSchemes (p0);
                // The result goes back to Java as a new local reference built from __ret.
                return global::Android.Runtime.JavaCollection<global::Solnetra.Internal.Platform.Prefs.Migration.MigrationScheme>.ToLocalJniHandle (__ret);
            }
#pragma warning restore 0169

            // Metadata.xml XPath method reference: path="/api/package[@name='com.solnetra.inbox']/class[@name='SolnetraInboxPlugin']/method[@name='getPrefsMigrationSchemes' and count(parameter)=1 and parameter[1][@type='com.solnetra.internal.platform.prefs.PrefsProvider']]"
            [Register ("getPrefsMigrationSchemes", "(Lcom/solnetra/internal/platform/prefs/PrefsProvider;)Ljava/util/Collection;", "GetGetPrefsMigrationSchemes_Lcom_solnetra_internal_platform_prefs_PrefsProvider_Handler")]
            public unsafe virtual global::System.Collections.Generic.ICollection<global::Solnetra.Internal.Platform.Prefs.Migration.MigrationScheme> GetPrefsMigrationSchemes (global::Solnetra.Internal.Platform.Prefs.IPrefsProvider p0)
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                // Invoked as a virtual call on this object's Java instance. The returned local
                // reference is handed to the collection wrapper rather than deleted here.
                var __rm = global::Android.Runtime.JavaCollection<global::Solnetra.Internal.Platform.Prefs.Migration.MigrationScheme>.FromJniHandle (_members.InstanceMethods.InvokeVirtualObjectMethod ("getPrefsMigrationSchemes.(Lcom/solnetra/internal/platform/prefs/PrefsProvider;)Ljava/util/Collection;", this, __args).Handle, JniHandleOwnership.TransferLocalRef);
                global::System.GC.KeepAlive (p0);
                return __rm;
            }


            static Delegate cb_init;
#pragma warning disable 0169
            static Delegate GetInitHandler ()
            {
                // Built on the first request only, like the schemes handler.
                if (cb_init == null)
                    cb_init = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Init);
                return cb_init;
            }

            static void n_Init (IntPtr jnienv, IntPtr native__this)
            {
                SolnetraInboxPlugin __this = global::Java.Lang.Object.GetObject<SolnetraInboxPlugin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                // Dispatches to the virtual Init, so an override in a subclass runs when Java
                // calls init.
                __this.Init ();
            }
#pragma warning restore 0169

            // Metadata.xml XPath method reference: path="/api/package[@name='com.solnetra.inbox']/class[@name='SolnetraInboxPlugin']/method[@name='init' and count(parameter)=0]"
            [Register ("init", "()V", "GetInitHandler")]
            public unsafe virtual void Init ()
            {
                // The method takes no arguments, so null is passed in place of an argument array.
                _members.InstanceMethods.InvokeVirtualVoidMethod ("init.()V", this, null);
            }

	}
}
