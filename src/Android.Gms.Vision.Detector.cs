/*
 * Wraps the Java Detector class, its per-frame Detections result holder and its Processor callback
 * interface so that managed code can call into Java and Java can call managed overrides. Outgoing
 * calls build a JNI argument array and go through _members, keyed by a method name plus JNI
 * signature string. Incoming calls from Java reach the static n_* methods through delegates that
 * the Get*Handler methods create once and cache. Each n_* method finds the managed peer for the
 * Java receiver and calls the matching managed member. IProcessorInvoker lets a Java Processor
 * object be used as a managed IProcessor, calling it through method IDs it looks up once per
 * instance.
 */
using System;
using Android.Runtime;
using Java.Interop;
namespace Android.Gms.Vision {
	/// <java-name>
	/// com/google/android/gms/vision/Detector
	/// </java-name>
	[global::Android.Runtime.Register ("com/google/android/gms/vision/Detector", DoNotGenerateAcw=true)]
	[global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
	public abstract class Detector : global::Java.Lang.Object
	{

		// Per-type JNI lookup table for the Java Detector class; every outgoing call in Detector
		// resolves its Java method through it, and it is shared by all instances.
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/google/android/gms/vision/Detector", typeof (Detector));
		// Exposes the Java class handle from the same table; `new` hides the inherited member of
		// the same name.
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		// Returning this type's table makes the base Java.Lang.Object machinery resolve members
		// against the Detector class, not its own.
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		// Java class the runtime treats as the binding boundary for this type, taken from the same
		// table as all calls.
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		// Managed type paired with ThresholdClass, which lets the runtime tell an instance of this
		// bound type from an instance of a managed subclass.
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// Wraps an existing Java object handle; the ownership argument says whether the wrapper
		// takes over the reference or leaves it with the caller.
		protected Detector (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Creates a new Java Detector through its no-argument constructor; the base is given a
		// zero handle so the Java object is made below.
		[Register (".ctor", "()V", "")]
		public unsafe Detector () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "()V";

			// If a Java object is already attached at this point, returning here keeps a second
			// Java instance from being created for the same wrapper.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Passing the runtime type, not typeof(Detector), lets creation account for a
				// managed subclass of this abstract class.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, this.GetType (), null);
				// The wrapper takes ownership of the local reference that StartCreateInstance
				// returned.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Finishes construction once the handle is set, so this call must stay after
				// SetHandle.
				_members.InstanceMethods.FinishCreateInstance (__id, this, null);
			} finally {
			}
		}

		// Delegates for Java-to-managed callbacks; each stays null until its Get*Handler is first
		// called, then is reused for every instance.
		static Delegate cb_isOperational;
		static Delegate cb_detect_Lcom_google_android_gms_vision_Frame_;
#pragma warning disable 0169
		// Lazily builds and caches the native-callable delegate for detect; the Register attribute
		// on Detect names this method so the runtime can fetch it.
		static Delegate GetDetect_Lcom_google_android_gms_vision_Frame_Handler ()
		{
			if (cb_detect_Lcom_google_android_gms_vision_Frame_ == null)
				cb_detect_Lcom_google_android_gms_vision_Frame_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Detect_Lcom_google_android_gms_vision_Frame_);
			return cb_detect_Lcom_google_android_gms_vision_Frame_;
		}

		// Entry point when Java calls detect on a managed subclass: wraps both handles without
		// taking ownership, runs the managed Detect and returns its SparseArray as a new local
		// reference for Java.
		static IntPtr n_Detect_Lcom_google_android_gms_vision_Frame_ (IntPtr jnienv, IntPtr native__this, IntPtr native_frame)
		{
			global::Android.Gms.Vision.Detector __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Vision.Detector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The frame may arrive as a null handle, in which case Detect receives null.
			global::Android.Gms.Vision.Frame? frame = global::Java.Lang.Object.GetObject<global::Android.Gms.Vision.Frame> (native_frame, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Detect (frame));
		}
#pragma warning restore 0169

#pragma warning disable 0169
		// Same lazy caching as the detect handler; the boolean result needs no handle conversion
		// on the way back to Java.
		static Delegate GetIsOperationalHandler ()
		{
			if (cb_isOperational == null)
				cb_isOperational = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsOperational);
			return cb_isOperational;
		}

		// Reads the managed IsOperational property on the peer of the Java receiver and hands the
		// bool straight back.
		static bool n_IsOperational (IntPtr jnienv, IntPtr native__this)
		{
			global::Android.Gms.Vision.Detector __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Vision.Detector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsOperational;
		}
#pragma warning restore 0169

		static Delegate cb_receiveFrame_Lcom_google_android_gms_vision_Frame_;
#pragma warning disable 0169
		// Lazily creates the callback delegate that receiveFrame calls from Java are routed to.
		static Delegate GetReceiveFrame_Lcom_google_android_gms_vision_Frame_Handler ()
		{
			if (cb_receiveFrame_Lcom_google_android_gms_vision_Frame_ == null)
				cb_receiveFrame_Lcom_google_android_gms_vision_Frame_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ReceiveFrame_Lcom_google_android_gms_vision_Frame_);
			return cb_receiveFrame_Lcom_google_android_gms_vision_Frame_;
		}

		// Java-side receiveFrame on a managed subclass lands here and is forwarded to the managed
		// ReceiveFrame, with a null frame passed through as null.
		static void n_ReceiveFrame_Lcom_google_android_gms_vision_Frame_ (IntPtr jnienv, IntPtr native__this, IntPtr native_frame)
		{
			global::Android.Gms.Vision.Detector __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Vision.Detector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Gms.Vision.Frame? frame = global::Java.Lang.Object.GetObject<global::Android.Gms.Vision.Frame> (native_frame, JniHandleOwnership.DoNotTransfer);
			__this.ReceiveFrame (frame);
		}
#pragma warning restore 0169

		static Delegate cb_release;
#pragma warning disable 0169
		// Lazily creates the callback delegate for release with no arguments and no result.
		static Delegate GetReleaseHandler ()
		{
			if (cb_release == null)
				cb_release = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Release);
			return cb_release;
		}

		// Forwards a Java release call to the managed Release of the peer object.
		static void n_Release (IntPtr jnienv, IntPtr native__this)
		{
			global::Android.Gms.Vision.Detector __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Vision.Detector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Release ();
		}
#pragma warning restore 0169

		static Delegate cb_setFocus_I;
#pragma warning disable 0169
		// Lazily creates the callback delegate for setFocus, whose signature takes an int and
		// returns a boolean.
		static Delegate GetSetFocus_IHandler ()
		{
			if (cb_setFocus_I == null)
				cb_setFocus_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_Z) n_SetFocus_I);
			return cb_setFocus_I;
		}

		// The int argument is passed through unchanged, and the managed SetFocus result goes back
		// to Java as its boolean.
		static bool n_SetFocus_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Android.Gms.Vision.Detector __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Vision.Detector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.SetFocus (p0);
		}
#pragma warning restore 0169

		static Delegate cb_setProcessor_Lcom_google_android_gms_vision_Detector_Processor_;
#pragma warning disable 0169
		// Lazily creates the callback delegate for setProcessor.
		static Delegate GetSetProcessor_Lcom_google_android_gms_vision_Detector_Processor_Handler ()
		{
			if (cb_setProcessor_Lcom_google_android_gms_vision_Detector_Processor_ == null)
				cb_setProcessor_Lcom_google_android_gms_vision_Detector_Processor_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetProcessor_Lcom_google_android_gms_vision_Detector_Processor_);
			return cb_setProcessor_Lcom_google_android_gms_vision_Detector_Processor_;
		}

		// Wraps the incoming Java processor as an IProcessor, which resolves through
		// IProcessorInvoker when the Java object has no managed peer, then forwards it to
		// SetProcessor.
		static void n_SetProcessor_Lcom_google_android_gms_vision_Detector_Processor_ (IntPtr jnienv, IntPtr native__this, IntPtr native_processor)
		{
			global::Android.Gms.Vision.Detector __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Vision.Detector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Gms.Vision.Detector.IProcessor? processor = global::Java.Lang.Object.GetObject<global::Android.Gms.Vision.Detector.IProcessor> (native_processor, JniHandleOwnership.DoNotTransfer);
			__this.SetProcessor (processor);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.gms.vision']/class[@name='Detector']/method[@name='isOperational' and count(parameter)=0]"
		public virtual unsafe bool IsOperational {
			// Register on the getter ties the Java isOperational method to this property for both
			// outgoing calls and callbacks.
			[Register ("isOperational", "()Z", "GetIsOperationalHandler")]
			get {
				// Member key of name and JNI signature, used by _members to find and cache the
				// Java method.
				const string __id = "isOperational.()Z";
			try {
				// Virtual dispatch so a Java subclass's override of isOperational is the one that
				// runs.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			} finally {
			}
		}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.gms.vision']/class[@name='Detector']/method[@name='detect' and count(parameter)=1 and parameter[1][@type='com.google.android.gms.vision.Frame']]"
		[Register ("detect", "(Lcom/google/android/gms/vision/Frame;)Landroid/util/SparseArray;", "GetDetect_Lcom_google_android_gms_vision_Frame_Handler")]
		public abstract global::Android.Util.SparseArray? Detect (global::Android.Gms.Vision.Frame? frame);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.gms.vision']/class[@name='Detector']/method[@name='receiveFrame' and count(parameter)=1 and parameter[1][@type='com.google.android.gms.vision.Frame']]"
		[Register ("receiveFrame", "(Lcom/google/android/gms/vision/Frame;)V", "GetReceiveFrame_Lcom_google_android_gms_vision_Frame_Handler")]
		public virtual unsafe void ReceiveFrame (global::Android.Gms.Vision.Frame? frame)
		{
			// Member key used to look up the Java receiveFrame method.
			const string __id = "receiveFrame.(Lcom/google/android/gms/vision/Frame;)V";
			try {
				// One stack-allocated argument slot, valid only for the duration of this call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null frame is sent as a zero handle, which Java sees as null.
				__args [0] = new JniArgumentValue ((frame == null) ? IntPtr.Zero : frame.Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the frame wrapper reachable until the call returns, so its Java reference
				// cannot be released while only the raw handle is in use.
				global::System.GC.KeepAlive (frame);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.gms.vision']/class[@name='Detector']/method[@name='release' and count(parameter)=0]"
		[Register ("release", "()V", "GetReleaseHandler")]
		public virtual unsafe void Release ()
		{
			const string __id = "release.()V";
			try {
				// Calls the Java release method with no arguments.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.gms.vision']/class[@name='Detector']/method[@name='setFocus' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setFocus", "(I)Z", "GetSetFocus_IHandler")]
		public virtual unsafe bool SetFocus (int p0)
		{
			const string __id = "setFocus.(I)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The int is placed directly in the argument slot; no reference handling is
				// needed.
				__args [0] = new JniArgumentValue (p0);
				// Returns whatever boolean the Java setFocus produced.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.gms.vision']/class[@name='Detector']/method[@name='setProcessor' and count(parameter)=1 and parameter[1][@type='com.google.android.gms.vision.Detector.Processor']]"
		[Register ("setProcessor", "(Lcom/google/android/gms/vision/Detector$Processor;)V", "GetSetProcessor_Lcom_google_android_gms_vision_Detector_Processor_Handler")]
		public virtual unsafe void SetProcessor (global::Android.Gms.Vision.Detector.IProcessor? processor)
		{
			const string __id = "setProcessor.(Lcom/google/android/gms/vision/Detector$Processor;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null processor becomes a zero handle; otherwise the cast to Java.Lang.Object
				// gives access to its handle.
				__args [0] = new JniArgumentValue ((processor == null) ? IntPtr.Zero : ((global::Java.Lang.Object) processor).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the processor wrapper alive until the Java call has taken the handle.
				global::System.GC.KeepAlive (processor);
			}
		}

		/// <summary>
    /// <para>Container for a set of detection results. This stores the detection results for a single frame.</para>
    /// </summary>
    /// <java-name>
    /// com/google/android/gms/vision/Detector$Detections
    /// </java-name>
		[global::Android.Runtime.Register ("com/google/android/gms/vision/Detector$Detections", DoNotGenerateAcw=true)]
		[global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
		public class Detections : global::Java.Lang.Object {


			// Lookup table for the nested Java Detections class, separate from the outer Detector
			// table.
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/google/android/gms/vision/Detector$Detections", typeof (Detections));
			internal new static IntPtr class_ref {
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

			// Wraps an existing Java Detections object; used when the runtime builds a managed
			// view of one that Java passed in.
			protected Detections (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			// Cached delegate for Java calls to getDetectedItems on a managed subclass, created on
			// first request.
			static Delegate cb_getDetectedItems;
#pragma warning disable 0169
			static Delegate GetGetDetectedItemsHandler ()
			{
				if (cb_getDetectedItems == null)
					cb_getDetectedItems = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDetectedItems);
				return cb_getDetectedItems;
			}

			// Returns the managed DetectedItems to Java as a new local reference.
			static IntPtr n_GetDetectedItems (IntPtr jnienv, IntPtr native__this)
			{
				global::Android.Gms.Vision.Detector.Detections __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Vision.Detector.Detections> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.ToLocalJniHandle (__this.DetectedItems);
			}
#pragma warning restore 0169

			static Delegate cb_getFrameMetadata;
#pragma warning disable 0169
			static Delegate GetGetFrameMetadataHandler ()
			{
				if (cb_getFrameMetadata == null)
					cb_getFrameMetadata = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetFrameMetadata);
				return cb_getFrameMetadata;
			}

			// Returns the managed FrameMetadata to Java as a new local reference.
			static IntPtr n_GetFrameMetadata (IntPtr jnienv, IntPtr native__this)
			{
				global::Android.Gms.Vision.Detector.Detections __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Vision.Detector.Detections> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.ToLocalJniHandle (__this.FrameMetadata);
			}
#pragma warning restore 0169

			static Delegate cb_detectorIsOperational;
#pragma warning disable 0169
			static Delegate GetDetectorIsOperationalHandler ()
			{
				if (cb_detectorIsOperational == null)
					cb_detectorIsOperational = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_DetectorIsOperational);
				return cb_detectorIsOperational;
			}

			// Forwards a Java detectorIsOperational call to the managed method and returns its
			// bool.
			static bool n_DetectorIsOperational (IntPtr jnienv, IntPtr native__this)
			{
				global::Android.Gms.Vision.Detector.Detections __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Vision.Detector.Detections> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.DetectorIsOperational ();
			}
#pragma warning restore 0169

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.google.android.gms.vision']/class[@name='Detector.Detections']/constructor[@name='Detector.Detections' and count(parameter)=3 and parameter[1][@type='android.util.SparseArray'] and parameter[2][@type='com.google.android.gms.vision.Frame.Metadata'] and parameter[3][@type='boolean']]"
			[Register (".ctor", "(Landroid/util/SparseArray;Lcom/google/android/gms/vision/Frame$Metadata;Z)V", "")]
			public unsafe Detections (global::Android.Util.SparseArray? detectedItems, global::Android.Gms.Vision.Frame.Metadata? frameMetadata, bool detectorIsOperational) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// If a Java object is already attached, skip creating another one.
				if (Handle != IntPtr.Zero)
					return;

				try {
					// Three argument slots in the order of the Java constructor signature: items,
					// metadata, operational flag.
					JniArgumentValue* __args = stackalloc JniArgumentValue [3];
					// Null items or metadata are passed as zero handles, so Java receives null for
					// them.
					__args [0] = new JniArgumentValue ((detectedItems == null) ? IntPtr.Zero : detectedItems.Handle);
					__args [1] = new JniArgumentValue ((frameMetadata == null) ? IntPtr.Zero : frameMetadata.Handle);
					__args [2] = new JniArgumentValue (detectorIsOperational);
					// The same signature string is given to StartCreateInstance and
					// FinishCreateInstance so both steps use the same Java constructor.
					var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/util/SparseArray;Lcom/google/android/gms/vision/Frame$Metadata;Z)V", this.GetType (), __args);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("(Landroid/util/SparseArray;Lcom/google/android/gms/vision/Frame$Metadata;Z)V", this, __args);
				} finally {
					// Keeps both argument wrappers alive until the Java constructor has run, since
					// only their raw handles were passed.
					global::System.GC.KeepAlive (detectedItems);
					global::System.GC.KeepAlive (frameMetadata);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.gms.vision']/class[@name='Detector.Detections']/method[@name='getDetectedItems' and count(parameter)=0]"
			public virtual unsafe global::Android.Util.SparseArray? DetectedItems {
				[Register ("getDetectedItems", "()Landroid/util/SparseArray;", "GetGetDetectedItemsHandler")]
				get {
					const string __id = "getDetectedItems.()Landroid/util/SparseArray;";
				try {
					// Virtual call so an overriding Java subclass supplies the items.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// The returned local reference is owned by the new wrapper; a zero handle
					// yields null.
					return global::Java.Lang.Object.GetObject<global::Android.Util.SparseArray> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.gms.vision']/class[@name='Detector.Detections']/method[@name='getFrameMetadata' and count(parameter)=0]"
			public virtual unsafe global::Android.Gms.Vision.Frame.Metadata? FrameMetadata {
				[Register ("getFrameMetadata", "()Lcom/google/android/gms/vision/Frame$Metadata;", "GetGetFrameMetadataHandler")]
				get {
					const string __id = "getFrameMetadata.()Lcom/google/android/gms/vision/Frame$Metadata;";
				try {
					// Same pattern as DetectedItems: the call returns a local reference, which the
					// wrapper takes over.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Android.Gms.Vision.Frame.Metadata> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.gms.vision']/class[@name='Detector.Detections']/method[@name='detectorIsOperational' and count(parameter)=0]"
			[Register ("detectorIsOperational", "()Z", "GetDetectorIsOperationalHandler")]
			public virtual unsafe bool DetectorIsOperational ()
			{
				const string __id = "detectorIsOperational.()Z";
			try {
				// Virtual call returning the Java boolean unchanged.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			} finally {
			}
		}

		}

		/// <summary>
    /// <para>Receives detected items from frame to frame.</para>
    /// </summary>
    /// <java-name>
    /// com/google/android/gms/vision/Detector$Processor
    /// </java-name>
		[global::Android.Runtime.Register ("com/google/android/gms/vision/Detector$Processor", "", "Android.Gms.Vision.Detector/IProcessorInvoker")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
		public interface IProcessor : global::Android.Runtime.IJavaObject, global::System.IDisposable, IJavaPeerable {

			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.gms.vision']/class[@name='Detector.Processor']/method[@name='receiveDetections' and count(parameter)=1 and parameter[1][@type='com.google.android.gms.vision.Detector.Detections']]"
			[Register ("receiveDetections", "(Lcom/google/android/gms/vision/Detector$Detections;)V", "GetReceiveDetections_Lcom_google_android_gms_vision_Detector_Detections_Handler:Android.Gms.Vision.Detector/IProcessorInvoker, Xamarin.GooglePlayServices.Vision.Common")]
			void ReceiveDetections (global::Android.Gms.Vision.Detector.Detections? detections);

			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.gms.vision']/class[@name='Detector.Processor']/method[@name='release' and count(parameter)=0]"
			[Register ("release", "()V", "GetReleaseHandler:Android.Gms.Vision.Detector/IProcessorInvoker, Xamarin.GooglePlayServices.Vision.Common")]
			void Release ();
		}

		// Lets a Java object implementing Detector.Processor be used as a managed IProcessor,
		// dispatching each call through raw JNI with method IDs cached per instance.
		[global::Android.Runtime.Register ("com/google/android/gms/vision/Detector$Processor", DoNotGenerateAcw=true)]
		internal class IProcessorInvoker : global::Java.Lang.Object, IProcessor {

			// This is a 'direct' delegate wrapper, so we don't have to worry about the subclass overriding the virtual method.
			static Delegate? cb_receiveDetections_Lcom_google_android_gms_vision_Detector_Detections_;
#pragma warning disable 0169
			/// <summary>
			/// Lazily creates the callback delegate for receiveDetections.
			/// </summary>
			static Delegate? GetReceiveDetections_Lcom_google_android_gms_vision_Detector_Detections_Handler ()
			{
				if (cb_receiveDetections_Lcom_google_android_gms_vision_Detector_Detections_ == null)
					cb_receiveDetections_Lcom_google_android_gms_vision_Detector_Detections_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ReceiveDetections_Lcom_google_android_gms_vision_Detector_Detections_);
				return cb_receiveDetections_Lcom_google_android_gms_vision_Detector_Detections_;
			}

			/// <summary>
			/// Entry point when Java calls receiveDetections on a managed IProcessor: resolves the
			/// peer, wraps the detections (null if the handle is zero) and forwards them.
			/// </summary>
			static void n_ReceiveDetections_Lcom_google_android_gms_vision_Detector_Detections_ (IntPtr jnienv, IntPtr native__this, IntPtr native_detections)
			{
				global::Android.Gms.Vision.Detector.IProcessor __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Vision.Detector.IProcessor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Android.Gms.Vision.Detector.Detections? detections = global::Java.Lang.Object.GetObject<global::Android.Gms.Vision.Detector.Detections> (native_detections, JniHandleOwnership.DoNotTransfer);
				__this.ReceiveDetections (detections);
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID for receiveDetections; zero until the first call on this instance, then
			/// reused.
			/// </summary>
			IntPtr id_receiveDetections_Lcom_google_android_gms_vision_Detector_Detections_;

			// This is a 'direct' delegate wrapper, so we don't have to worry about the subclass overriding the virtual method.
			static Delegate? cb_release;
#pragma warning disable 0169
			static Delegate? GetReleaseHandler ()
			{
				if (cb_release == null)
					cb_release = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Release);
				return cb_release;
			}

			/// <summary>
			/// Forwards a Java release call to the managed IProcessor peer.
			/// </summary>
			static void n_Release (IntPtr jnienv, IntPtr native__this)
			{
				global::Android.Gms.Vision.Detector.IProcessor __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Vision.Detector.IProcessor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.Release ();
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID for release, looked up on first use and then reused.
			/// </summary>
			IntPtr id_release;

			/// <summary>
			/// Global reference to the wrapped object's actual Java class; owned by this invoker
			/// and deleted in Dispose.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Handle of the Processor interface class from _members; Validate checks instances
			/// against it.
			/// </summary>
			static IntPtr java_class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Uses the wrapped object's own class rather than the interface class.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Lookup table for the Processor interface; java_class_ref and JniPeerMembers read
			/// from it.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/google/android/gms/vision/Detector$Processor", typeof (IProcessorInvoker));

			/// <summary>
			/// Typed lookup that returns the managed IProcessor for a Java handle, using the given
			/// ownership.
			/// </summary>
			public static new IProcessor? GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IProcessor> (handle, transfer);
			}

			/// <summary>
			/// Runs before the base constructor stores the handle, so a non-Processor object fails
			/// with InvalidCastException naming its real class.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Concat ("Unable to convert instance of type '", JNIEnv.GetClassNameFromInstance (handle), "' to type '", "com.google.android.gms.vision.Detector.Processor", "'."));
				return handle;
			}

			/// <summary>
			/// Deletes the global class reference before base disposal; zeroing it makes a repeated
			/// Dispose skip the delete.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Validates the handle, then pins the object's class: the local class reference is
			/// promoted to a global one kept for the invoker's lifetime, and the local one is
			/// deleted so it does not pile up.
			/// </summary>
			public IProcessorInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				var local_ref = JNIEnv.GetObjectClass (base.Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Looks up the method ID on the first call, then invokes receiveDetections on the
			/// wrapped object; null detections are sent as a zero handle.
			/// </summary>
			public unsafe void ReceiveDetections (global::Android.Gms.Vision.Detector.Detections? detections)
			{
				// The ID is resolved against the object's own class held in class_ref, which stays
				// valid because that reference is global.
				if (id_receiveDetections_Lcom_google_android_gms_vision_Detector_Detections_ == IntPtr.Zero)
					id_receiveDetections_Lcom_google_android_gms_vision_Detector_Detections_ = JNIEnv.GetMethodID (class_ref, "receiveDetections", "(Lcom/google/android/gms/vision/Detector$Detections;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue ((detections == null) ? IntPtr.Zero : detections.Handle);
				JNIEnv.CallVoidMethod (Handle, id_receiveDetections_Lcom_google_android_gms_vision_Detector_Detections_, __args);
			}

			/// <summary>
			/// Same lazy lookup as ReceiveDetections, then a no-argument void call on the wrapped
			/// object.
			/// </summary>
			public void Release ()
			{
				if (id_release == IntPtr.Zero)
					id_release = JNIEnv.GetMethodID (class_ref, "release", "()V");
				JNIEnv.CallVoidMethod (Handle, id_release);
			}
		}
	}
}
