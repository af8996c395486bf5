/*
 * Lets managed code subclass the Java BaseRecyclerAdapter, whose two abstract methods Java calls
 * into managed overrides. For each method a static Get...Handler builds, once, a delegate over an
 * n_ method. The Register attribute names that getter, and the n_ method turns raw JNI handles
 * into managed wrappers, calls the abstract method on the managed peer of the Java object and
 * converts any result back. The protected constructor only wraps an existing Java handle.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Solnetra.Inbox.UI.Presentation.View.Adapter {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.solnetra.inbox.ui.presentation.view.adapter']/class[@name='BaseRecyclerAdapter']"
	[global::Android.Runtime.Register ("com/solnetra/inbox/ui/presentation/view/adapter/BaseRecyclerAdapter", DoNotGenerateAcw=true)]
	public abstract class BaseRecyclerAdapter : global::Java.Lang.Object {
		/// <summary>
		/// Peer data for the Java class; JniPeerMembers and ThresholdType read it, and
		/// ThresholdClass reads its class handle.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/solnetra/inbox/ui/presentation/view/adapter/BaseRecyclerAdapter", typeof (BaseRecyclerAdapter));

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
		/// Takes an existing Java reference; transfer says whether this wrapper now owns it.
		/// </summary>
		protected BaseRecyclerAdapter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Caches the delegate so each later lookup returns the same instance instead of wrapping
		/// the method again.
		/// </summary>
		static Delegate cb_createViewHolderInstance_Landroid_view_ViewGroup_I;
#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on CreateViewHolderInstance names this method, so its name must
		/// stay as it is.
		/// </summary>
		static Delegate GetCreateViewHolderInstance_Landroid_view_ViewGroup_IHandler ()
		{
			if (cb_createViewHolderInstance_Landroid_view_ViewGroup_I == null)
				cb_createViewHolderInstance_Landroid_view_ViewGroup_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_CreateViewHolderInstance_Landroid_view_ViewGroup_I);
			return cb_createViewHolderInstance_Landroid_view_ViewGroup_I;
		}

		/// <summary>
		/// jnienv, native__this and native_p0 are raw JNI values; p1 is the Java int passed through
		/// unchanged.
		/// </summary>
		static IntPtr n_CreateViewHolderInstance_Landroid_view_ViewGroup_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			// DoNotTransfer leaves ownership of the incoming handles with Java.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Solnetra.Inbox.UI.Presentation.View.Adapter.BaseRecyclerAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<global::Android.Views.ViewGroup> (native_p0, JniHandleOwnership.DoNotTransfer);
			var __ret = __this.CreateViewHolderInstance (p0, p1);
			// A null result reaches Java as a null reference; otherwise Java gets a new global
			// reference to the returned object's handle rather than that handle itself.
			return __ret == null ? IntPtr.Zero : JNIEnv.NewGlobalRef (__ret.Handle);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solnetra.inbox.ui.presentation.view.adapter']/class[@name='BaseRecyclerAdapter']/method[@name='createViewHolderInstance' and count(parameter)=2 and parameter[1][@type='android.view.ViewGroup'] and parameter[2][@type='int']]"
		[Register ("createViewHolderInstance", "(Landroid/view/ViewGroup;I)Lcom/solnetra/inbox/ui/presentation/view/adapter/BaseRecyclerAdapter$ViewHolder;", "GetCreateViewHolderInstance_Landroid_view_ViewGroup_IHandler")]
		protected abstract global::Java.Lang.Object CreateViewHolderInstance (global::Android.Views.ViewGroup p0, int p1);

		/// <summary>
		/// The field name says androidx while the getter below says android_support_v7; only the
		/// getter name has to match the Register attribute on OnBindViewHolder.
		/// </summary>
		static Delegate cb_onBindViewHolder_Landroidx_recyclerview_widget_RecyclerView_ViewHolder_I;
#pragma warning disable 0169
		static Delegate GetOnBindViewHolder_Landroid_support_v7_widget_RecyclerView_ViewHolder_IHandler ()
		{
			if (cb_onBindViewHolder_Landroidx_recyclerview_widget_RecyclerView_ViewHolder_I == null)
				cb_onBindViewHolder_Landroidx_recyclerview_widget_RecyclerView_ViewHolder_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_OnBindViewHolder_Landroidx_recyclerview_widget_RecyclerView_ViewHolder_I);
			return cb_onBindViewHolder_Landroidx_recyclerview_widget_RecyclerView_ViewHolder_I;
		}

		/// <summary>
		/// Follows the create thunk's pattern with no result: holder and position pass straight to
		/// the managed override.
		/// </summary>
		static void n_OnBindViewHolder_Landroidx_recyclerview_widget_RecyclerView_ViewHolder_I (IntPtr jnienv, IntPtr native__this, IntPtr native_holder, int position)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Solnetra.Inbox.UI.Presentation.View.Adapter.BaseRecyclerAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var holder = global::Java.Lang.Object.GetObject<global::AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder> (native_holder, JniHandleOwnership.DoNotTransfer);
			__this.OnBindViewHolder (holder, position);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solnetra.inbox.ui.presentation.view.adapter']/class[@name='BaseRecyclerAdapter']/method[@name='onBindViewHolder' and count(parameter)=2 and parameter[1][@type='androidx.recyclerview.widget.RecyclerView.ViewHolder'] and parameter[2][@type='int']]"
		[Register ("onBindViewHolder", "(Landroidx/recyclerview/widget/RecyclerView$ViewHolder;I)V", "GetOnBindViewHolder_Landroid_support_v7_widget_RecyclerView_ViewHolder_IHandler")]
		public abstract void OnBindViewHolder (global::AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder holder, int position);
	}
}
