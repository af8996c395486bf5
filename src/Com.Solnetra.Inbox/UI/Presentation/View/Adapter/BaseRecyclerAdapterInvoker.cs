/*
 * Wraps a Java object whose class extends the abstract adapter base when managed code has no more
 * specific type for it, and forwards the two abstract methods to the Java side through JNI. Both
 * calls put their arguments in a stack buffer and invoke by name and signature through the shared
 * peer member table. Each keeps its managed argument alive until the call returns.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Solnetra.Inbox.UI.Presentation.View.Adapter {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.solnetra.inbox.ui.presentation.view.adapter']/class[@name='BaseRecyclerAdapter']"
	[global::Android.Runtime.Register ("com/solnetra/inbox/ui/presentation/view/adapter/BaseRecyclerAdapter", DoNotGenerateAcw=true)]
	internal class BaseRecyclerAdapterInvoker : global::Com.Solnetra.Inbox.UI.Presentation.View.Adapter.BaseRecyclerAdapter {
		/// <summary>
		/// Class descriptor and method lookup cache shared by every instance; both overrides below
		/// return it, so lookups resolve against this Java class.
		/// </summary>
		internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/solnetra/inbox/ui/presentation/view/adapter/BaseRecyclerAdapter", typeof (BaseRecyclerAdapterInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public BaseRecyclerAdapterInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}


	// Metadata.xml XPath method reference: path="/api/package[@name='com.solnetra.inbox.ui.presentation.view.adapter']/class[@name='BaseRecyclerAdapter']/method[@name='createViewHolderInstance' and count(parameter)=2 and parameter[1][@type='android.view.ViewGroup'] and parameter[2][@type='int']]"
		[Register ("createViewHolderInstance", "(Landroid/view/ViewGroup;I)Lcom/solnetra/inbox/ui/presentation/view/adapter/BaseRecyclerAdapter$ViewHolder;", "GetCreateViewHolderInstance_Landroid_view_ViewGroup_IHandler")]
		protected override unsafe global::Java.Lang.Object CreateViewHolderInstance (global::Android.Views.ViewGroup p0, int p1)
		{
			// The key joins the Java method name and its JNI signature, and must match the Java
			// declaration exactly for the lookup to succeed.
			const string __id = "createViewHolderInstance.(Landroid/view/ViewGroup;I)Lcom/solnetra/inbox/ui/presentation/view/adapter/BaseRecyclerAdapter$ViewHolder;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// A null view group reaches Java as a null reference.
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue (p1);
			// Dispatched as an abstract method, so the Java object's own implementation runs.
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
			// Takes ownership of the returned local reference and wraps it as a plain Java object,
			// not as the ViewHolder type named in the signature.
			var __ret = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			// Keeps the view group reachable until after the Java call, so its handle is not
			// released while Java still uses it.
			GC.KeepAlive (p0);
			return __ret;
		}

		[Register ("onBindViewHolder", "(Landroidx/recyclerview/widget/RecyclerView$ViewHolder;I)V", "GetOnBindViewHolder_Landroid_support_v7_widget_RecyclerView_ViewHolder_IHandler")]
		public override unsafe void OnBindViewHolder (global::AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder holder, int position)
		{
			const string __id = "onBindViewHolder.(Landroidx/recyclerview/widget/RecyclerView$ViewHolder;I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (holder == null ? IntPtr.Zero : ((global::Java.Lang.Object) holder).Handle);
			__args [1] = new JniArgumentValue (position);
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			GC.KeepAlive (holder);
		}
	}
}
