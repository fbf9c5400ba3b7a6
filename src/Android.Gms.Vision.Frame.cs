/*
 * Wraps the Java Frame class, the image data handed to a Detector, and its Metadata (size, id and
 * timestamp of the frame), which Detector.Detections carries with its results.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Android.Gms.Vision {
	/// <java-name>
	/// com/google/android/gms/vision/Frame
	/// </java-name>
	[global::Android.Runtime.Register ("com/google/android/gms/vision/Frame", DoNotGenerateAcw=true)]
	public class Frame : global::Java.Lang.Object {

		/// <summary>
		/// Shared by every Frame wrapper; method keys such as "getWidth.()I" are resolved against
		/// the Java class named here, which must match the Register attribute.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/google/android/gms/vision/Frame", typeof (Frame));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports Frame even for a managed subclass; the runtime compares it with the object's
		/// actual type and calls the Java method non-virtually when they differ, so a subclass
		/// override is not re-entered.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java frame that already exists, as when one is handed to a detector; transfer
		/// tells whether the wrapper takes over the handle or makes its own reference.
		/// </summary>
		protected Frame (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <java-name>
		/// com/google/android/gms/vision/Frame$Metadata
		/// </java-name>
		[global::Android.Runtime.Register ("com/google/android/gms/vision/Frame$Metadata", DoNotGenerateAcw=true)]
		public class Metadata : global::Java.Lang.Object {

			static readonly JniPeerMembers _members = new XAPeerMembers ("com/google/android/gms/vision/Frame$Metadata", typeof (Metadata));

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			protected Metadata (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// Each getter calls a Java method that takes no arguments, hence the null argument
			/// pointer.
			/// </summary>
			public virtual unsafe int Width {
				get { return _members.InstanceMethods.InvokeVirtualInt32Method ("getWidth.()I", this, null); }
			}

			public virtual unsafe int Height {
				get { return _members.InstanceMethods.InvokeVirtualInt32Method ("getHeight.()I", this, null); }
			}

			public virtual unsafe int Id {
				get { return _members.InstanceMethods.InvokeVirtualInt32Method ("getId.()I", this, null); }
			}
		}
	}
}
