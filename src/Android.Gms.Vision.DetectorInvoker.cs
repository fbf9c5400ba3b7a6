/*
 * Gives the abstract Detector a concrete managed type, so the runtime can wrap a Java Detector
 * object that has no managed subclass. Its only added behaviour is Detect, which calls the Java
 * detect method and returns the result.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Android.Gms.Vision {
	/// <java-name>
	/// com/google/android/gms/vision/Detector
	/// </java-name>
	[global::Android.Runtime.Register ("com/google/android/gms/vision/Detector", DoNotGenerateAcw=true)]
	internal class DetectorInvoker : global::Android.Gms.Vision.Detector {

		/// <summary>
		/// Table keyed to DetectorInvoker, so ThresholdType reports this type rather than Detector.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/google/android/gms/vision/Detector", typeof (DetectorInvoker));
		public DetectorInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.gms.vision']/class[@name='Detector']/method[@name='detect' and count(parameter)=1 and parameter[1][@type='com.google.android.gms.vision.Frame']]"
		[Register ("detect", "(Lcom/google/android/gms/vision/Frame;)Landroid/util/SparseArray;", "GetDetect_Lcom_google_android_gms_vision_Frame_Handler")]
		public unsafe override global::Android.Util.SparseArray? Detect (global::Android.Gms.Vision.Frame? frame)
		{
			const string __id = "detect.(Lcom/google/android/gms/vision/Frame;)Landroid/util/SparseArray;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((frame == null) ? IntPtr.Zero : frame.Handle);
				// Abstract-method invocation dispatches to the Java object's own detect; the
				// returned local reference is then owned by the SparseArray wrapper, and a zero
				// handle gives null.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Android.Util.SparseArray> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (frame);
			}
		}

	}
}
