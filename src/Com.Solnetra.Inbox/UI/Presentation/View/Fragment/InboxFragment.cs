/*
 * Exposes an existing Java inbox fragment class to managed code over JNI, in both directions. Each
 * public virtual method packs its arguments into a JniArgumentValue array and asks the shared
 * _members table to run the Java method matching a name-plus-signature key, so the Java side does
 * the actual work. Going the other way, each Register attribute names a static getter that builds
 * and caches a delegate to an n_ method. When Java calls that method, the n_ method finds the
 * managed object from the raw handle and calls its virtual method, so a managed override can
 * respond. Instance creation must follow the start, set-handle, finish sequence in the
 * parameterless constructor.
 */
using Android.Runtime;
using Com.Solnetra.Inbox.Data;
using Com.Solnetra.Inbox.UI.Presentation.Data;
using Com.Solnetra.Inbox.UI.Presentation.Lifecycle;
using Com.Solnetra.Inbox.UI.Presentation.Presenter;
using Java.Interop;
using System;
using System.Collections.Generic;

namespace Com.Solnetra.Inbox.UI.Presentation.View.Fragment
{
    /// <summary>
    /// Binds this managed type to the named Java class; DoNotGenerateAcw means no Java wrapper
    /// class is produced for it, because the Java class already exists.
    /// </summary>
    [Register("com/solnetra/inbox/ui/presentation/view/fragment/InboxFragment", DoNotGenerateAcw = true)]
    public class InboxFragment : BaseFragment, IInboxView, ILifecycle, IJavaObject, IDisposable
    {
        /// <summary>
        /// Static and shared by every instance, this table ties the Java class name to this managed
        /// type and resolves every method lookup and constructor call made below.
        /// </summary>
        internal static readonly JniPeerMembers _members = new XAPeerMembers("com/solnetra/inbox/ui/presentation/view/fragment/InboxFragment", typeof(InboxFragment));

        /// <summary>
        /// Raw JNI handle of the Java class, read through the same shared table.
        /// </summary>
        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType both come from _members, so the Java class and managed
        /// type this object reports match the table used for its calls.
        /// </summary>
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override global::System.Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Used when the runtime wraps a Java object that already exists; transfer says whether
        /// this wrapper takes over that JNI reference or leaves it with the caller.
        /// </summary>
        protected InboxFragment(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.solnetra.inbox.ui.presentation.view.fragment']/class[@name='InboxFragment']/constructor[@name='InboxFragment' and count(parameter)=0]"
        [Register(".ctor", "()V", "")]
        public unsafe InboxFragment() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // JNI signature of a constructor with no arguments and a void return.
            const string __id = "()V";

            // A non-zero handle here means a Java object is already paired with this instance, so
            // creating another would leave two Java objects for one wrapper.
            if (Handle != IntPtr.Zero)
                return;

            // GetType() is passed so a managed subclass gets an instance of its own Java class
            // rather than this one; the handle is attached with SetHandle before
            // FinishCreateInstance completes construction, so the pair exists first.
            var __r = _members.InstanceMethods.StartCreateInstance(__id, GetType(), null);
            SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance(__id, this, null);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.solnetra.inbox.ui.presentation.view.fragment']/class[@name='InboxFragment']/method[@name='failedLoadingInboxList' and count(parameter)=1 and parameter[1][@type='com.solnetra.inbox.ui.presentation.data.UserError']]"
        [Register("failedLoadingInboxList", "(Lcom/solnetra/inbox/ui/presentation/data/UserError;)V", "GetFailedLoadingInboxList_Lcom_solnetra_inbox_ui_presentation_data_UserError_Handler")]
        public virtual unsafe void FailedLoadingInboxList(global::Com.Solnetra.Inbox.UI.Presentation.Data.UserError userError)
        {
            // Lookup keys join the Java method name and its JNI signature with a dot; this one
            // takes a UserError and returns void.
            const string __id = "failedLoadingInboxList.(Lcom/solnetra/inbox/ui/presentation/data/UserError;)V";
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                // A null userError becomes a zero handle, which Java receives as null; otherwise
                // the object's own Java handle is passed.
                __args[0] = new JniArgumentValue((userError == null) ? IntPtr.Zero : ((global::Java.Lang.Object)userError).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                // Keeps userError reachable until the Java call returns, so its Java object cannot
                // be released while Java is still using the handle.
                GC.KeepAlive(userError);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.solnetra.inbox.ui.presentation.view.fragment']/class[@name='InboxFragment']/method[@name='hideProgress' and count(parameter)=0]"
        [Register("hideProgress", "()V", "GetHideProgressHandler")]
        public virtual unsafe void HideProgress()
        {
            const string __id = "hideProgress.()V";
            try
            {
                // No arguments, so no argument array is passed.
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, null);
            }
            finally
            {
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.solnetra.inbox.ui.presentation.view.fragment']/class[@name='InboxFragment']/method[@name='showEmptyView' and count(parameter)=0]"
        [Register("showEmptyView", "()V", "GetShowEmptyViewHandler")]
        public virtual unsafe void ShowEmptyView()
        {
            const string __id = "showEmptyView.()V";
            try
            {
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, null);
            }
            finally
            {
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.solnetra.inbox.ui.presentation.view.fragment']/class[@name='InboxFragment']/method[@name='showList' and count(parameter)=1 and parameter[1][@type='java.util.Collection']]"
        [Register("showList", "(Ljava/util/Collection;)V", "GetShowList_Ljava_util_Collection_Handler")]
        public virtual unsafe void ShowList(global::System.Collections.Generic.ICollection<global::Com.Solnetra.Inbox.Data.IInboxMessage> inboxList)
        {
            const string __id = "showList.(Ljava/util/Collection;)V";
            // Turns the managed collection into a Java Collection local reference; that reference
            // is owned here and must be freed after the call.
            IntPtr native_inboxList = JavaCollection<global::Com.Solnetra.Inbox.Data.IInboxMessage>.ToLocalJniHandle(inboxList);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_inboxList);
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                // Frees the local reference from the conversion above; without this, repeated
                // calls would pile up local references in the current JNI frame.
                JNIEnv.DeleteLocalRef(native_inboxList);
                GC.KeepAlive(inboxList);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.solnetra.inbox.ui.presentation.view.fragment']/class[@name='InboxFragment']/method[@name='showSwipeRefreshProgress' and count(parameter)=0]"
        [Register("showSwipeRefreshProgress", "()V", "GetShowSwipeRefreshProgressHandler")]
        public virtual unsafe void ShowSwipeRefreshProgress()
        {
            const string __id = "showSwipeRefreshProgress.()V";
            try
            {
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, null);
            }
            finally
            {
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.solnetra.inbox.ui.presentation.view.fragment']/class[@name='InboxFragment']/method[@name='showTotalProgress' and count(parameter)=0]"
        [Register("showTotalProgress", "()V", "GetShowTotalProgressHandler")]
        public virtual unsafe void ShowTotalProgress()
        {
            const string __id = "showTotalProgress.()V";
            try
            {
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, null);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Cached delegate for the failedLoadingInboxList callback, created on first request and
        /// reused after that.
        /// </summary>
        static Delegate cb_failedLoadingInboxList_Lcom_solnetra_inbox_ui_presentation_data_UserError_;
#pragma warning disable 0169
        static Delegate GetFailedLoadingInboxList_Lcom_solnetra_inbox_ui_presentation_data_UserError_Handler() =>
            cb_failedLoadingInboxList_Lcom_solnetra_inbox_ui_presentation_data_UserError_ ??= JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>) n_FailedLoadingInboxList_Lcom_solnetra_inbox_ui_presentation_data_UserError_);
#pragma warning restore 0169

        /// <summary>
        /// Entry point from Java: jnienv is the JNI environment, native__this the Java object, and
        /// native_userError the argument, all borrowed from the caller, hence DoNotTransfer.
        /// </summary>
        static void n_FailedLoadingInboxList_Lcom_solnetra_inbox_ui_presentation_data_UserError_(IntPtr jnienv, IntPtr native__this, IntPtr native_userError)
        {
            global::Com.Solnetra.Inbox.UI.Presentation.View.Fragment.InboxFragment __this = global::Java.Lang.Object.GetObject<global::Com.Solnetra.Inbox.UI.Presentation.View.Fragment.InboxFragment>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // If Java passed null, userError is null here, and the null-forgiving operator only
            // silences the compiler, so null reaches FailedLoadingInboxList unchanged.
            global::Com.Solnetra.Inbox.UI.Presentation.Data.UserError? userError = global::Java.Lang.Object.GetObject<global::Com.Solnetra.Inbox.UI.Presentation.Data.UserError>(native_userError, JniHandleOwnership.DoNotTransfer);
            __this.FailedLoadingInboxList(userError!);
        }

        static Delegate cb_hideProgress;
#pragma warning disable 0169
        /// <summary>
        /// Same lazy caching as above; callbacks with no arguments use a two-parameter Action of
        /// the JNI environment and object handle.
        /// </summary>
        static Delegate GetHideProgressHandler() =>
            cb_hideProgress ??= JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr>) n_HideProgress);
#pragma warning restore 0169

        /// <summary>
        /// Resolves the managed peer of the Java object and calls its virtual HideProgress.
        /// </summary>
        static void n_HideProgress(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Solnetra.Inbox.UI.Presentation.View.Fragment.InboxFragment __this = global::Java.Lang.Object.GetObject<global::Com.Solnetra.Inbox.UI.Presentation.View.Fragment.InboxFragment>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.HideProgress();
        }

        static Delegate cb_showEmptyView;
#pragma warning disable 0169
        /// <summary>
        /// Handler getter named by the Register attribute on ShowEmptyView.
        /// </summary>
        static Delegate GetShowEmptyViewHandler() =>
            cb_showEmptyView ??= JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr>) n_ShowEmptyView);
#pragma warning restore 0169

        static void n_ShowEmptyView(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Solnetra.Inbox.UI.Presentation.View.Fragment.InboxFragment __this = global::Java.Lang.Object.GetObject<global::Com.Solnetra.Inbox.UI.Presentation.View.Fragment.InboxFragment>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.ShowEmptyView();
        }

        static Delegate cb_showList_Ljava_util_Collection_;
#pragma warning disable 0169
        /// <summary>
        /// The three-parameter Action matches the JNI environment, the object, and the Java
        /// Collection argument.
        /// </summary>
        static Delegate GetShowList_Ljava_util_Collection_Handler() =>
            cb_showList_Ljava_util_Collection_ ??= JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>) n_ShowList_Ljava_util_Collection_);
#pragma warning restore 0169

        static void n_ShowList_Ljava_util_Collection_(IntPtr jnienv, IntPtr native__this, IntPtr native_inboxList)
        {
            global::Com.Solnetra.Inbox.UI.Presentation.View.Fragment.InboxFragment __this = global::Java.Lang.Object.GetObject<global::Com.Solnetra.Inbox.UI.Presentation.View.Fragment.InboxFragment>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Wraps the borrowed Java Collection as a managed ICollection of inbox messages
            // without taking ownership of the reference.
            global::System.Collections.Generic.ICollection<global::Com.Solnetra.Inbox.Data.IInboxMessage>? inboxList = global::Android.Runtime.JavaCollection<global::Com.Solnetra.Inbox.Data.IInboxMessage>.FromJniHandle(native_inboxList, JniHandleOwnership.DoNotTransfer);
            __this.ShowList(inboxList!);
        }

        static Delegate cb_showSwipeRefreshProgress;
#pragma warning disable 0169
        /// <summary>
        /// Handler getter named by the Register attribute on ShowSwipeRefreshProgress.
        /// </summary>
        static Delegate GetShowSwipeRefreshProgressHandler() =>
            cb_showSwipeRefreshProgress ??= JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr>) n_ShowSwipeRefreshProgress);
#pragma warning restore 0169

        static void n_ShowSwipeRefreshProgress(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Solnetra.Inbox.UI.Presentation.View.Fragment.InboxFragment __this = global::Java.Lang.Object.GetObject<global::Com.Solnetra.Inbox.UI.Presentation.View.Fragment.InboxFragment>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.ShowSwipeRefreshProgress();
        }

        static Delegate cb_showTotalProgress;
#pragma warning disable 0169
        /// <summary>
        /// Handler getter named by the Register attribute on ShowTotalProgress, caching its
        /// delegate like the others.
        /// </summary>
        static Delegate GetShowTotalProgressHandler() =>
            cb_showTotalProgress ??= JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr>) n_ShowTotalProgress);
#pragma warning restore 0169

        /// <summary>
        /// Last of the Java-to-managed entry points; like the rest, it resolves the peer from
        /// native__this and forwards to the virtual method.
        /// </summary>
        static void n_ShowTotalProgress(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Solnetra.Inbox.UI.Presentation.View.Fragment.InboxFragment __this = global::Java.Lang.Object.GetObject<global::Com.Solnetra.Inbox.UI.Presentation.View.Fragment.InboxFragment>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.ShowTotalProgress();
        }
    }
}
