/*
 * Stand-in for the bindings of other libraries that the vision binding uses: Android's SparseArray,
 * Context and SurfaceHolder, and the Size of the common images library, bound to the Java classes of
 * the Java VM stand-in.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Android.Util {
	[Register ("android/util/SparseArray", DoNotGenerateAcw = true)]
	public class SparseArray : Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("android/util/SparseArray", typeof (SparseArray));

		public override JniPeerMembers JniPeerMembers => _members;

		protected SparseArray (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		public SparseArray () {}

		public unsafe void Put (int key, Java.Lang.Object? value)
		{
			var args = stackalloc JniArgumentValue [2];
			args [0] = new JniArgumentValue (key);
			args [1] = new JniArgumentValue (value?.Handle ?? IntPtr.Zero);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("put.(ILjava/lang/Object;)V", this, args);
		}

		public unsafe int Size () => _members.InstanceMethods.InvokeVirtualInt32Method ("size.()I", this, null);

		public unsafe int KeyAt (int index)
		{
			var args = stackalloc JniArgumentValue [1];
			args [0] = new JniArgumentValue (index);
			return _members.InstanceMethods.InvokeVirtualInt32Method ("keyAt.(I)I", this, args);
		}
	}
}

namespace Android.Content {
	/// <summary>
	/// Android's Context is abstract, but this stub can be made with new and has no members.
	/// </summary>
	[Register ("android/content/Context", DoNotGenerateAcw = true)]
	public class Context : Java.Lang.Object {
	}
}

namespace Android.Views {
	/// <summary>
	/// Declares none of SurfaceHolder's members.
	/// </summary>
	[Register ("android/view/SurfaceHolder", "", "Android.Views.ISurfaceHolderInvoker")]
	public interface ISurfaceHolder : IJavaObject, IDisposable, IJavaPeerable {
	}
}

namespace Android.Gms.Common.Images {
	[Register ("com/google/android/gms/common/images/Size", DoNotGenerateAcw = true)]
	public class Size : Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/google/android/gms/common/images/Size", typeof (Size));

		public override JniPeerMembers JniPeerMembers => _members;

		protected Size (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		public unsafe int Width => _members.InstanceMethods.InvokeVirtualInt32Method ("getWidth.()I", this, null);

		public unsafe int Height => _members.InstanceMethods.InvokeVirtualInt32Method ("getHeight.()I", this, null);
	}
}
