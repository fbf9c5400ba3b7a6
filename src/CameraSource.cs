/*
 * Exposes the Java vision CameraSource class to C# through JNI, together with its nested Builder
 * and its picture and shutter callback interfaces. Managed calls go outward: each public member
 * looks up a Java method by its "name.signature" key in a shared JniPeerMembers table, passes raw
 * handles, and wraps any returned reference in a managed peer. Calls from Java come inward through
 * the static n_ methods, which the runtime reaches via the handler names in each Register
 * attribute; each turns raw handles back into managed objects and calls the virtual member, so a
 * managed override runs. CameraSource's only constructor takes an existing handle, so
 * Builder.Build is the shown way to obtain one. The invoker classes wrap Java objects that
 * implement a callback interface but have no managed peer of their own.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Android.Gms.Vision {
	/// <summary>
	/// Maps this type to the existing Java class at that path; DoNotGenerateAcw means no Java-side
	/// wrapper class is created for it.
	/// </summary>
	[global::Android.Runtime.Register ("com/google/android/gms/vision/CameraSource", DoNotGenerateAcw=true)]
	public class CameraSource : global::Java.Lang.Object {
		/// <summary>
		/// Shared by all instances: holds the Java class reference and resolves the method keys
		/// used below, such as "release.()V", against it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/google/android/gms/vision/CameraSource", typeof (CameraSource));

		/// <summary>
		/// Raw JNI handle of the Java class, reachable from other types in the same assembly.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The runtime compares this class and ThresholdType with the object's actual type to tell
		/// a plain wrapper from a managed subclass that may override these methods.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when the runtime wraps a Java object that already exists; transfer says whether
		/// this wrapper takes over the given reference or only borrows it.
		/// </summary>
		protected CameraSource (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Each read calls getCameraFacing in Java; nothing is cached on the managed side.
		/// </summary>
		public unsafe virtual global::Android.Gms.Vision.CameraFacing CameraFacing {
			[Android.Runtime.Register ("getCameraFacing", "()I", "GetGetCameraFacingHandler")]
			get {
				// The Java int is cast straight to the enum, so a value with no named member still
				// comes back unchanged.
				return (global::Android.Gms.Vision.CameraFacing)JniPeerMembers.InstanceMethods.InvokeVirtualInt32Method ("getCameraFacing.()I", this, null);
			}
		}

		public unsafe virtual global::Android.Gms.Common.Images.Size PreviewSize {
			[Android.Runtime.Register ("getPreviewSize", "()Lcom/google/android/gms/common/images/Size;", "GetGetPreviewSizeHandler")]
			get {
				// TransferLocalRef hands the returned local reference to the wrapper so it is
				// released; a Java null gives a zero handle and a null result.
				return global::Java.Lang.Object.GetObject<global::Android.Gms.Common.Images.Size> (JniPeerMembers.InstanceMethods.InvokeVirtualObjectMethod ("getPreviewSize.()Lcom/google/android/gms/common/images/Size;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Android.Runtime.Register ("release", "()V", "GetReleaseHandler")]
		public unsafe virtual void Release ()
		{
			// Null is passed for the argument pointer because the Java method takes no arguments.
			JniPeerMembers.InstanceMethods.InvokeVirtualVoidMethod ("release.()V", this, null);
		}

		[Android.Runtime.Register ("start", "()Lcom/google/android/gms/vision/CameraSource;", "GetStartHandler")]
		public unsafe virtual global::Android.Gms.Vision.CameraSource Start ()
		{
			// The Java method returns a CameraSource, which is resolved to its managed peer rather
			// than assumed to be this object.
			return global::Java.Lang.Object.GetObject<global::Android.Gms.Vision.CameraSource> (JniPeerMembers.InstanceMethods.InvokeVirtualObjectMethod ("start.()Lcom/google/android/gms/vision/CameraSource;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		[Android.Runtime.Register ("start", "(Landroid/view/SurfaceHolder;)Lcom/google/android/gms/vision/CameraSource;", "GetStart_Landroid_view_SurfaceHolder_Handler")]
		public unsafe virtual global::Android.Gms.Vision.CameraSource Start (global::Android.Views.ISurfaceHolder surfaceHolder)
		{
			// The key must match the Java name and JNI signature exactly, or the method lookup in
			// _members fails.
			const string __id = "start.(Landroid/view/SurfaceHolder;)Lcom/google/android/gms/vision/CameraSource;";
			try {
				// The argument block lives on the stack for the length of the call only, which is
				// why the method is unsafe.
				var __args = stackalloc JniArgumentValue [1];
				// A null holder is sent as Java null; otherwise the interface is cast to
				// Java.Lang.Object to get its handle, so an implementation not derived from
				// Java.Lang.Object throws InvalidCastException here.
				__args [0] = new JniArgumentValue (surfaceHolder == null ? IntPtr.Zero : ((global::Java.Lang.Object) surfaceHolder).Handle);
				var __rm = JniPeerMembers.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Android.Gms.Vision.CameraSource> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the holder reachable until the Java call returns, so its finalizer cannot
				// release the Java reference whose raw handle sits in the argument block.
				GC.KeepAlive (surfaceHolder);
			}
		}

		[Android.Runtime.Register ("stop", "()V", "GetStopHandler")]
		public unsafe virtual void Stop ()
		{
			JniPeerMembers.InstanceMethods.InvokeVirtualVoidMethod ("stop.()V", this, null);
		}

		[Android.Runtime.Register ("takePicture", "(Lcom/google/android/gms/vision/CameraSource$ShutterCallback;Lcom/google/android/gms/vision/CameraSource$PictureCallback;)V", "GetTakePicture_Lcom_google_android_gms_vision_CameraSource_ShutterCallback_Lcom_google_android_gms_vision_CameraSource_PictureCallback_Handler")]
		public unsafe virtual void TakePicture (global::Android.Gms.Vision.CameraSource.IShutterCallback shutter, global::Android.Gms.Vision.CameraSource.IPictureCallback jpeg)
		{
			// Both callbacks go to Java in the order shutter then jpeg, matching the two slots of
			// the signature.
			const string __id = "takePicture.(Lcom/google/android/gms/vision/CameraSource$ShutterCallback;Lcom/google/android/gms/vision/CameraSource$PictureCallback;)V";
			try {
				var __args = stackalloc JniArgumentValue [2];
				// Each callback may be null and is then sent as Java null; non-null values must
				// derive from Java.Lang.Object for the cast to succeed.
				__args [0] = new JniArgumentValue (shutter == null ? IntPtr.Zero : ((global::Java.Lang.Object) shutter).Handle);
				__args [1] = new JniArgumentValue (jpeg == null ? IntPtr.Zero : ((global::Java.Lang.Object) jpeg).Handle);
				JniPeerMembers.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Both callbacks stay reachable until Java has taken its own references during the
				// call.
				GC.KeepAlive (shutter);
				GC.KeepAlive (jpeg);
			}
		}

		/// <summary>
		/// Delegate for Java-to-managed calls of getCameraFacing, built on first request and reused
		/// afterwards.
		/// </summary>
		static Delegate cb_getCameraFacing;
#pragma warning disable 0169
		/// <summary>
		/// Named by the Register attribute on the CameraFacing getter; the runtime asks for it when
		/// a Java object's getCameraFacing must reach managed code.
		/// </summary>
		static Delegate GetGetCameraFacingHandler ()
		{
			// Built lazily; there is no lock, so concurrent first calls may each build a delegate
			// and the last one written is kept.
			if (cb_getCameraFacing == null)
				cb_getCameraFacing = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetCameraFacing);
			return cb_getCameraFacing;
		}

		/// <summary>
		/// Resolves the managed peer of the Java object with DoNotTransfer, since the reference
		/// belongs to the Java caller, then reads the virtual property so an override runs.
		/// </summary>
		static int n_GetCameraFacing (IntPtr jnienv, IntPtr native__this)
		{
			// The enum goes back to Java as its underlying int.
			return (int) global::Java.Lang.Object.GetObject<global::Android.Gms.Vision.CameraSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).CameraFacing;
		}
#pragma warning restore 0169


		static Delegate cb_getPreviewSize;
#pragma warning disable 0169
		static Delegate GetGetPreviewSizeHandler ()
		{
			if (cb_getPreviewSize == null)
				cb_getPreviewSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPreviewSize);
			return cb_getPreviewSize;
		}

		static IntPtr n_GetPreviewSize (IntPtr jnienv, IntPtr native__this)
		{
			// ToLocalJniHandle gives Java a fresh local reference to the Size it can own; a null
			// Size becomes a zero handle.
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Android.Gms.Vision.CameraSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).PreviewSize);
		}
#pragma warning restore 0169


		static Delegate cb_release;
#pragma warning disable 0169
		static Delegate GetReleaseHandler ()
		{
			if (cb_release == null)
				cb_release = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Release);
			return cb_release;
		}

		static void n_Release (IntPtr jnienv, IntPtr native__this)
		{
			// Calls the virtual Release, so a managed subclass's override receives the Java call.
			global::Java.Lang.Object.GetObject<global::Android.Gms.Vision.CameraSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Release ();
		}
#pragma warning restore 0169


		static Delegate cb_start;
#pragma warning disable 0169
		static Delegate GetStartHandler ()
		{
			if (cb_start == null)
				cb_start = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Start);
			return cb_start;
		}

		static IntPtr n_Start (IntPtr jnienv, IntPtr native__this)
		{
			// The CameraSource returned by Start is handed back to Java as a new local reference.
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Android.Gms.Vision.CameraSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Start ());
		}
#pragma warning restore 0169


		static Delegate cb_start_Landroid_view_SurfaceHolder_;
#pragma warning disable 0169
		static Delegate GetStart_Landroid_view_SurfaceHolder_Handler ()
		{
			if (cb_start_Landroid_view_SurfaceHolder_ == null)
				cb_start_Landroid_view_SurfaceHolder_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Start_Landroid_view_SurfaceHolder_);
			return cb_start_Landroid_view_SurfaceHolder_;
		}

		static IntPtr n_Start_Landroid_view_SurfaceHolder_ (IntPtr jnienv, IntPtr native__this, IntPtr native_surfaceHolder)
		{
			// Both handles are borrowed from the Java caller, hence DoNotTransfer for the object
			// and for the surface holder.
			global::Android.Gms.Vision.CameraSource __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Vision.CameraSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A surface holder with no managed peer yet is wrapped by GetObject so the managed
			// Start can receive it.
			global::Android.Views.ISurfaceHolder surfaceHolder = global::Java.Lang.Object.GetObject<global::Android.Views.ISurfaceHolder> (native_surfaceHolder, JniHandleOwnership.DoNotTransfer);
			// Start(ISurfaceHolder) is virtual, so a subclass's version handles the call.
			return JNIEnv.ToLocalJniHandle (__this.Start (surfaceHolder));
		}
#pragma warning restore 0169


		static Delegate cb_stop;
#pragma warning disable 0169
		static Delegate GetStopHandler ()
		{
			if (cb_stop == null)
				cb_stop = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Stop);
			return cb_stop;
		}

		static void n_Stop (IntPtr jnienv, IntPtr native__this)
		{
			global::Java.Lang.Object.GetObject<global::Android.Gms.Vision.CameraSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Stop ();
		}
#pragma warning restore 0169


		/// <summary>
		/// Cached delegate for the two-callback takePicture entry point, built once on first
		/// request.
		/// </summary>
		static Delegate cb_takePicture_Lcom_google_android_gms_vision_CameraSource_ShutterCallback_Lcom_google_android_gms_vision_CameraSource_PictureCallback_;
#pragma warning disable 0169
		static Delegate GetTakePicture_Lcom_google_android_gms_vision_CameraSource_ShutterCallback_Lcom_google_android_gms_vision_CameraSource_PictureCallback_Handler ()
		{
			if (cb_takePicture_Lcom_google_android_gms_vision_CameraSource_ShutterCallback_Lcom_google_android_gms_vision_CameraSource_PictureCallback_ == null)
				cb_takePicture_Lcom_google_android_gms_vision_CameraSource_ShutterCallback_Lcom_google_android_gms_vision_CameraSource_PictureCallback_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_TakePicture_Lcom_google_android_gms_vision_CameraSource_ShutterCallback_Lcom_google_android_gms_vision_CameraSource_PictureCallback_);
			return cb_takePicture_Lcom_google_android_gms_vision_CameraSource_ShutterCallback_Lcom_google_android_gms_vision_CameraSource_PictureCallback_;
		}

		/// <summary>
		/// Receives three borrowed handles: the target object and the two callback objects, each
		/// either a Java object or zero for null.
		/// </summary>
		static void n_TakePicture_Lcom_google_android_gms_vision_CameraSource_ShutterCallback_Lcom_google_android_gms_vision_CameraSource_PictureCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_shutter, IntPtr native_jpeg)
		{
			global::Android.Gms.Vision.CameraSource __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Vision.CameraSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the Java shutter callback as IShutterCallback; a Java object with no managed
			// class is wrapped through IShutterCallbackInvoker.
			global::Android.Gms.Vision.CameraSource.IShutterCallback shutter = global::Java.Lang.Object.GetObject<global::Android.Gms.Vision.CameraSource.IShutterCallback> (native_shutter, JniHandleOwnership.DoNotTransfer);
			// The picture callback is resolved the same way, through IPictureCallbackInvoker when
			// needed.
			global::Android.Gms.Vision.CameraSource.IPictureCallback jpeg = global::Java.Lang.Object.GetObject<global::Android.Gms.Vision.CameraSource.IPictureCallback> (native_jpeg, JniHandleOwnership.DoNotTransfer);
			__this.TakePicture (shutter, jpeg);
		}
#pragma warning restore 0169


		/// <summary>
		/// Wraps the nested Java Builder class; its setters each call into Java and return the
		/// builder that Java returns, so calls can be chained before Build.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("com/google/android/gms/vision/CameraSource$Builder", DoNotGenerateAcw=true)]
		public class Builder : global::Java.Lang.Object {
			/// <summary>
			/// Builder has its own member table because it maps to a separate Java class from
			/// CameraSource.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/google/android/gms/vision/CameraSource$Builder", typeof (Builder));

			internal static IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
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

			/// <summary>
			/// Wraps an existing Java Builder; the public constructor below is the one that creates
			/// a new Java object.
			/// </summary>
			protected Builder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// Creates a new Java Builder from a context and a detector.
			/// </summary>
			[Android.Runtime.Register (".ctor", "(Landroid/content/Context;Lcom/google/android/gms/vision/Detector;)V", "")]
			public unsafe Builder (global::Android.Content.Context context, global::Android.Gms.Vision.Detector detector) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// If a Java object is already attached, no second one is created.
				if (Handle != IntPtr.Zero)
					return;

				try {
					var __args = stackalloc JniArgumentValue [2];
					// A null context or detector is sent as Java null.
					__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : context.Handle);
					__args [1] = new JniArgumentValue ((detector == null) ? IntPtr.Zero : detector.Handle);
					// First step of construction: allocates the Java object, with GetType() passed
					// so a managed subclass can be matched to its own Java class.
					var __r = JniPeerMembers.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Lcom/google/android/gms/vision/Detector;)V", GetType (), __args);
					// The handle is attached to this wrapper before the Java constructor runs, so
					// Java calls made during construction can find the managed peer.
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					// Second step: runs the (Context, Detector) constructor on the object
					// allocated above, with the same arguments.
					JniPeerMembers.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Lcom/google/android/gms/vision/Detector;)V", this, __args);
				} finally {
					// The context and detector stay reachable until construction has finished
					// using their raw handles.
					global::System.GC.KeepAlive (context);
					global::System.GC.KeepAlive (detector);
				}
			}

			[Android.Runtime.Register ("build", "()Lcom/google/android/gms/vision/CameraSource;", "GetBuildHandler")]
			public unsafe virtual global::Android.Gms.Vision.CameraSource Build ()
			{
				// Produces the CameraSource from the settings made on this builder; the returned
				// local reference is owned by the new wrapper.
				return global::Java.Lang.Object.GetObject<global::Android.Gms.Vision.CameraSource> (JniPeerMembers.InstanceMethods.InvokeVirtualObjectMethod ("build.()Lcom/google/android/gms/vision/CameraSource;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Cached delegate through which Java's build call reaches a managed override.
			/// </summary>
			static Delegate cb_build;
#pragma warning disable 0169
			static Delegate GetBuildHandler ()
			{
				if (cb_build == null)
					cb_build = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Build);
				return cb_build;
			}

			static IntPtr n_Build (IntPtr jnienv, IntPtr native__this)
			{
				// The built CameraSource goes back to Java as a new local reference.
				return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Android.Gms.Vision.CameraSource.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Build ());
			}
#pragma warning restore 0169

			[Android.Runtime.Register ("setAutoFocusEnabled", "(Z)Lcom/google/android/gms/vision/CameraSource$Builder;", "GetSetAutoFocusEnabled_ZHandler")]
			public unsafe virtual global::Android.Gms.Vision.CameraSource.Builder SetAutoFocusEnabled (bool enabled)
			{
				// One stack slot holds the boolean for the (Z) signature.
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (enabled);
				// Java returns a Builder; GetObject resolves it to its managed peer, so chained
				// calls continue on a wrapper for that object.
				return global::Java.Lang.Object.GetObject<global::Android.Gms.Vision.CameraSource.Builder> (JniPeerMembers.InstanceMethods.InvokeVirtualObjectMethod ("setAutoFocusEnabled.(Z)Lcom/google/android/gms/vision/CameraSource$Builder;", this, __args).Handle, JniHandleOwnership.TransferLocalRef);
			}

			static Delegate cb_setAutoFocusEnabled_Z;
#pragma warning disable 0169
			static Delegate GetSetAutoFocusEnabled_ZHandler ()
			{
				if (cb_setAutoFocusEnabled_Z == null)
					cb_setAutoFocusEnabled_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, IntPtr>) n_SetAutoFocusEnabled_Z);
				return cb_setAutoFocusEnabled_Z;
			}

			static IntPtr n_SetAutoFocusEnabled_Z (IntPtr jnienv, IntPtr native__this, bool enabled)
			{
				// Borrows the builder reference and calls the virtual setter, returning its result
				// to Java as a local reference.
				return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Android.Gms.Vision.CameraSource.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).SetAutoFocusEnabled (enabled));
			}
#pragma warning restore 0169

			[Android.Runtime.Register ("setFacing", "(I)Lcom/google/android/gms/vision/CameraSource$Builder;", "GetSetFacing_IHandler")]
			public unsafe virtual global::Android.Gms.Vision.CameraSource.Builder SetFacing (global::Android.Gms.Vision.CameraFacing facing)
			{
				var __args = stackalloc JniArgumentValue [1];
				// The enum is passed as its underlying int, so any int value, named or not,
				// reaches Java.
				__args [0] = new JniArgumentValue ((int) facing);
				return global::Java.Lang.Object.GetObject<global::Android.Gms.Vision.CameraSource.Builder> (JniPeerMembers.InstanceMethods.InvokeVirtualObjectMethod ("setFacing.(I)Lcom/google/android/gms/vision/CameraSource$Builder;", this, __args).Handle, JniHandleOwnership.TransferLocalRef);
			}

			static Delegate cb_setFacing_I;
#pragma warning disable 0169
			static Delegate GetSetFacing_IHandler ()
			{
				if (cb_setFacing_I == null)
					cb_setFacing_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_SetFacing_I);
				return cb_setFacing_I;
			}

			static IntPtr n_SetFacing_I (IntPtr jnienv, IntPtr native__this, int facing)
			{
				// The builder reference is borrowed from the Java caller, hence DoNotTransfer.
				global::Android.Gms.Vision.CameraSource.Builder __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Vision.CameraSource.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The int from Java is cast to CameraFacing without checking that it names a
				// member.
				return JNIEnv.ToLocalJniHandle (__this.SetFacing ((global::Android.Gms.Vision.CameraFacing) facing));
			}
#pragma warning restore 0169

			[Android.Runtime.Register ("setFocusMode", "(Ljava/lang/String;)Lcom/google/android/gms/vision/CameraSource$Builder;", "GetSetFocusMode_Ljava_lang_String_Handler")]
			public unsafe virtual global::Android.Gms.Vision.CameraSource.Builder SetFocusMode (string mode)
			{
				// Converts the managed string into a new Java string local reference that this
				// method owns.
				IntPtr native_mode = JNIEnv.NewString (mode);
				try {
					var __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_mode);
					var __rm = JniPeerMembers.InstanceMethods.InvokeVirtualObjectMethod ("setFocusMode.(Ljava/lang/String;)Lcom/google/android/gms/vision/CameraSource$Builder;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Android.Gms.Vision.CameraSource.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Frees the Java string whether the call returns or throws.
					JNIEnv.DeleteLocalRef (native_mode);
				}
			}

			static Delegate cb_setFocusMode_Ljava_lang_String_;
#pragma warning disable 0169
			static Delegate GetSetFocusMode_Ljava_lang_String_Handler ()
			{
				if (cb_setFocusMode_Ljava_lang_String_ == null)
					cb_setFocusMode_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetFocusMode_Ljava_lang_String_);
				return cb_setFocusMode_Ljava_lang_String_;
			}

			static IntPtr n_SetFocusMode_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_mode)
			{
				global::Android.Gms.Vision.CameraSource.Builder __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Vision.CameraSource.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The Java string belongs to the caller, so it is read with DoNotTransfer and not
				// freed here.
				string mode = JNIEnv.GetString (native_mode, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetFocusMode (mode));
			}
#pragma warning restore 0169

			[Android.Runtime.Register ("setRequestedFps", "(F)Lcom/google/android/gms/vision/CameraSource$Builder;", "GetSetRequestedFps_FHandler")]
			public unsafe virtual global::Android.Gms.Vision.CameraSource.Builder SetRequestedFps (float fps)
			{
				var __args = stackalloc JniArgumentValue [1];
				// The float is passed as the single (F) argument.
				__args [0] = new JniArgumentValue (fps);
				return global::Java.Lang.Object.GetObject<global::Android.Gms.Vision.CameraSource.Builder> (JniPeerMembers.InstanceMethods.InvokeVirtualObjectMethod ("setRequestedFps.(F)Lcom/google/android/gms/vision/CameraSource$Builder;", this, __args).Handle, JniHandleOwnership.TransferLocalRef);
			}

			static Delegate cb_setRequestedFps_F;
#pragma warning disable 0169
			static Delegate GetSetRequestedFps_FHandler ()
			{
				if (cb_setRequestedFps_F == null)
					cb_setRequestedFps_F = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float, IntPtr>) n_SetRequestedFps_F);
				return cb_setRequestedFps_F;
			}

			static IntPtr n_SetRequestedFps_F (IntPtr jnienv, IntPtr native__this, float fps)
			{
				return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Android.Gms.Vision.CameraSource.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).SetRequestedFps (fps));
			}
#pragma warning restore 0169

			[Android.Runtime.Register ("setRequestedPreviewSize", "(II)Lcom/google/android/gms/vision/CameraSource$Builder;", "GetSetRequestedPreviewSize_IIHandler")]
			public unsafe virtual global::Android.Gms.Vision.CameraSource.Builder SetRequestedPreviewSize (int width, int height)
			{
				// Width fills the first int slot and height the second, matching the (II)
				// signature order.
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (width);
				__args [1] = new JniArgumentValue (height);
				// The returned builder reference is taken over by its wrapper via
				// TransferLocalRef.
				return global::Java.Lang.Object.GetObject<global::Android.Gms.Vision.CameraSource.Builder> (JniPeerMembers.InstanceMethods.InvokeVirtualObjectMethod ("setRequestedPreviewSize.(II)Lcom/google/android/gms/vision/CameraSource$Builder;", this, __args).Handle, JniHandleOwnership.TransferLocalRef);
			}

			static Delegate cb_setRequestedPreviewSize_II;
#pragma warning disable 0169
			static Delegate GetSetRequestedPreviewSize_IIHandler ()
			{
				if (cb_setRequestedPreviewSize_II == null)
					cb_setRequestedPreviewSize_II = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int, IntPtr>) n_SetRequestedPreviewSize_II);
				return cb_setRequestedPreviewSize_II;
			}

			static IntPtr n_SetRequestedPreviewSize_II (IntPtr jnienv, IntPtr native__this, int width, int height)
			{
				// Width and height keep their order on the way from Java into the managed setter.
				return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Android.Gms.Vision.CameraSource.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).SetRequestedPreviewSize (width, height));
			}
#pragma warning restore 0169

		}
		/// <summary>
		/// The third Register argument names the invoker type used when a Java implementation of
		/// this interface has no managed class.
		/// </summary>
		[global::Android.Runtime.Register ("com/google/android/gms/vision/CameraSource$PictureCallback", "", "Android.Gms.Vision.CameraSource/IPictureCallbackInvoker")]
		public interface IPictureCallback : IJavaObject, IDisposable, IJavaPeerable {

			/// <summary>
			/// The handler string names the invoker type and assembly holding
			/// GetOnPictureTaken_arrayBHandler, which routes Java calls to a managed
			/// implementation.
			/// </summary>
			[global::Android.Runtime.Register ("onPictureTaken", "([B)V", "GetOnPictureTaken_arrayBHandler:Android.Gms.Vision.CameraSource/IPictureCallbackInvoker, Xamarin.GooglePlayServices.Vision.Common")]
			void OnPictureTaken (byte[] data);

		}

		/// <summary>
		/// Wraps a Java PictureCallback that has no managed class, forwarding OnPictureTaken to
		/// Java.
		/// </summary>
		[global::Android.Runtime.Register ("com/google/android/gms/vision/CameraSource$PictureCallback", DoNotGenerateAcw=true)]
		internal class IPictureCallbackInvoker : global::Java.Lang.Object, IPictureCallback {

			static readonly JniPeerMembers _members = new XAPeerMembers ("com/google/android/gms/vision/CameraSource$PictureCallback", typeof (IPictureCallbackInvoker));

			/// <summary>
			/// Class reference of the interface itself, used only by Validate to check instances.
			/// </summary>
			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Uses the wrapped object's actual runtime class rather than the interface class.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Global reference to the wrapped object's runtime class, owned by this invoker and
			/// freed in Dispose.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Resolves a handle to IPictureCallback, reusing an existing managed peer when one is
			/// registered.
			/// </summary>
			public static global::Android.Gms.Vision.CameraSource.IPictureCallback GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<global::Android.Gms.Vision.CameraSource.IPictureCallback> (handle, transfer);
			}

			/// <summary>
			/// Runs inside the base constructor call, so a handle that is not a PictureCallback
			/// throws InvalidCastException, naming its Java class, before any wrapper state is set.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
								JNIEnv.GetClassNameFromInstance (handle), "com.google.android.gms.vision.CameraSource.PictureCallback"));
				return handle;
			}

			/// <summary>
			/// Frees the class reference once and zeroes it, so a second Dispose does not delete it
			/// again.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// GetObjectClass returns a local reference, which is promoted to a global one so it
			/// outlives the current JNI frame; the local one is then freed.
			/// </summary>
			public IPictureCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			static Delegate cb_onPictureTaken_arrayB;
#pragma warning disable 0169
			static Delegate GetOnPictureTaken_arrayBHandler ()
			{
				if (cb_onPictureTaken_arrayB == null)
					cb_onPictureTaken_arrayB = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnPictureTaken_arrayB);
				return cb_onPictureTaken_arrayB;
			}

			/// <summary>
			/// Entry from Java when the managed implementation must handle onPictureTaken; the
			/// object and array handles are borrowed.
			/// </summary>
			static void n_OnPictureTaken_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_data)
			{
				global::Android.Gms.Vision.CameraSource.IPictureCallback __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Vision.CameraSource.IPictureCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Copies the Java byte array into a new managed array; for example a 3-byte Java
				// array becomes a managed array of length 3.
				byte[] data = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_data, JniHandleOwnership.DoNotTransfer, typeof (byte));
				__this.OnPictureTaken (data);
				// After the handler returns, its changes are copied back into the Java array; a
				// null array gets no copy-back.
				if (data != null)
					JNIEnv.CopyArray (data, native_data);
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID for onPictureTaken, looked up against class_ref on the first call and
			/// reused by this instance afterwards.
			/// </summary>
			IntPtr id_onPictureTaken_arrayB;
			public unsafe void OnPictureTaken (byte[] data)
			{
				if (id_onPictureTaken_arrayB == IntPtr.Zero)
					id_onPictureTaken_arrayB = JNIEnv.GetMethodID (class_ref, "onPictureTaken", "([B)V");
				// Makes a Java copy of the managed array for the call.
				IntPtr native_data = JNIEnv.NewArray (data);
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_data);
				JNIEnv.CallVoidMethod (Handle, id_onPictureTaken_arrayB, __args);
				// Changes made by the Java implementation are copied back into the caller's array,
				// and the Java copy is then freed.
				if (data != null) {
					JNIEnv.CopyArray (native_data, data);
					JNIEnv.DeleteLocalRef (native_data);
				}
			}

		}
		/// <summary>
		/// Java-side shutter callback with a single no-argument method; Java implementations
		/// without a managed class are wrapped by IShutterCallbackInvoker.
		/// </summary>
		[global::Android.Runtime.Register ("com/google/android/gms/vision/CameraSource$ShutterCallback", "", "Android.Gms.Vision.CameraSource/IShutterCallbackInvoker")]
		public interface IShutterCallback : IJavaObject, IDisposable, IJavaPeerable {

			[global::Android.Runtime.Register ("onShutter", "()V", "GetOnShutterHandler:Android.Gms.Vision.CameraSource/IShutterCallbackInvoker, Xamarin.GooglePlayServices.Vision.Common")]
			void OnShutter ();

		}

		/// <summary>
		/// Wraps a Java ShutterCallback with no managed class and forwards OnShutter to it.
		/// </summary>
		[global::Android.Runtime.Register ("com/google/android/gms/vision/CameraSource$ShutterCallback", DoNotGenerateAcw=true)]
		internal class IShutterCallbackInvoker : global::Java.Lang.Object, IShutterCallback {

			static readonly JniPeerMembers _members = new XAPeerMembers ("com/google/android/gms/vision/CameraSource$ShutterCallback", typeof (IShutterCallbackInvoker));

			/// <summary>
			/// Interface class reference used by Validate to check incoming handles.
			/// </summary>
			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Global reference to the wrapped object's actual class, released in Dispose.
			/// </summary>
			IntPtr class_ref;

			public static global::Android.Gms.Vision.CameraSource.IShutterCallback GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<global::Android.Gms.Vision.CameraSource.IShutterCallback> (handle, transfer);
			}

			/// <summary>
			/// Throws InvalidCastException naming the Java class when the handle does not implement
			/// ShutterCallback.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
								JNIEnv.GetClassNameFromInstance (handle), "com.google.android.gms.vision.CameraSource.ShutterCallback"));
				return handle;
			}

			/// <summary>
			/// Deletes the global class reference at most once before base disposal.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Keeps a global reference to the object's class so method lookups in OnShutter can
			/// use it later.
			/// </summary>
			public IShutterCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			static Delegate cb_onShutter;
#pragma warning disable 0169
			static Delegate GetOnShutterHandler ()
			{
				if (cb_onShutter == null)
					cb_onShutter = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnShutter);
				return cb_onShutter;
			}

			/// <summary>
			/// Borrows the Java object's reference and calls the managed OnShutter implementation.
			/// </summary>
			static void n_OnShutter (IntPtr jnienv, IntPtr native__this)
			{
				global::Android.Gms.Vision.CameraSource.IShutterCallback __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Vision.CameraSource.IShutterCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OnShutter ();
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID for onShutter, resolved on first use and then kept for this instance.
			/// </summary>
			IntPtr id_onShutter;
			public unsafe void OnShutter ()
			{
				if (id_onShutter == IntPtr.Zero)
					id_onShutter = JNIEnv.GetMethodID (class_ref, "onShutter", "()V");
				// Calls the Java method directly on the wrapped object, with no arguments.
				JNIEnv.CallVoidMethod (Handle, id_onShutter);
			}

		}

	}
}
