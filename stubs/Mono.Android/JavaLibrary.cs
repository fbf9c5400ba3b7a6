/*
 * Stand-in for the Java classes behind the binding, inside the Java VM stand-in: java.lang.String and
 * byte[], android.util.SparseArray, the vision library's Frame, Detector, Detections and Size, and a camera
 * stand-in (CameraSource and its Builder) that makes frames of the requested size at the requested rate.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace Java.Interop {
	public static partial class JavaVM {
		const string Vision = "com/google/android/gms/vision/";
		const string SizeClass = "com/google/android/gms/common/images/Size";
		const string DetectKey = "detect.(Lcom/google/android/gms/vision/Frame;)Landroid/util/SparseArray;";
		const string ReceiveFrameKey = "receiveFrame.(Lcom/google/android/gms/vision/Frame;)V";
		const string ProcessorType = "Lcom/google/android/gms/vision/Detector$Processor;";
		const string BuilderType = "Lcom/google/android/gms/vision/CameraSource$Builder;";
		const string CameraType = "Lcom/google/android/gms/vision/CameraSource;";

		public static JavaObject NewString (string value) => new JavaObject (FindClass ("java/lang/String"), value);
		public static JavaObject NewArray (byte[] value) => new JavaObject (FindClass ("[B"), value);

		// A frame as the camera makes it: its metadata holds width, height, id and timestamp.
		public static JavaObject NewFrame (int width, int height, int id, long timestampMillis)
			=> New (Vision + "Frame", "(Lcom/google/android/gms/vision/Frame$Metadata;)V", New (Vision + "Frame$Metadata", "(IIIJ)V", width, height, id, timestampMillis));

		static SortedList<int, object?> Items (JavaObject sparseArray) => (SortedList<int, object?>) sparseArray.Value!;

		static JavaClass Define (string name, Dictionary<string, JavaMethod> methods, params string[] interfaces)
		{
			var c = DefineClass (name, "java/lang/Object", interfaces);
			foreach (var m in methods)
				c.Methods.Add (m.Key, m.Value);
			return c;
		}

		static void DefineLibrary ()
		{
			Define ("android/util/SparseArray", new () {
				["<init>.()V"] = (o, a) => o.Value = new SortedList<int, object?> (),
				["put.(ILjava/lang/Object;)V"] = (o, a) => Items (o) [(int) a [0]!] = a [1],
				["size.()I"] = (o, a) => Items (o).Count,
				["keyAt.(I)I"] = (o, a) => Items (o).Keys [(int) a [0]!],
			});
			Define (SizeClass, new () {
				["<init>.(II)V"] = (o, a) => { o ["width"] = a [0]; return o ["height"] = a [1]; },
				["getWidth.()I"] = (o, a) => o ["width"],
				["getHeight.()I"] = (o, a) => o ["height"],
			});
			Define (Vision + "Frame$Metadata", new () {
				["<init>.(IIIJ)V"] = (o, a) => { o ["width"] = a [0]; o ["height"] = a [1]; o ["id"] = a [2]; return o ["timestamp"] = a [3]; },
				["getWidth.()I"] = (o, a) => o ["width"],
				["getHeight.()I"] = (o, a) => o ["height"],
				["getId.()I"] = (o, a) => o ["id"],
				["getTimestampMillis.()J"] = (o, a) => o ["timestamp"],
			});
			// Only the metadata is kept here, while the library's Frame also carries image data or
			// a bitmap, which frames in this stub never have.
			Define (Vision + "Frame", new () {
				["<init>.(Lcom/google/android/gms/vision/Frame$Metadata;)V"] = (o, a) => o ["metadata"] = a [0],
				["getMetadata.()Lcom/google/android/gms/vision/Frame$Metadata;"] = (o, a) => o ["metadata"],
			});
			Define (Vision + "Detector$Detections", new () {
				["<init>.(Landroid/util/SparseArray;Lcom/google/android/gms/vision/Frame$Metadata;Z)V"] = (o, a) => {
					o ["items"] = a [0];
					o ["metadata"] = a [1];
					return o ["operational"] = a [2];
				},
				["getDetectedItems.()Landroid/util/SparseArray;"] = (o, a) => o ["items"],
				["getFrameMetadata.()Lcom/google/android/gms/vision/Frame$Metadata;"] = (o, a) => o ["metadata"],
				["detectorIsOperational.()Z"] = (o, a) => o ["operational"],
			});
			// Abstract: detect is left to subclasses.
			Define (Vision + "Detector", new () {
				[ReceiveFrameKey] = (o, a) => {
					var frame = (JavaObject) a [0]!;
					var items = o.Call (DetectKey, frame);
					o ["items"] = items;
					var detections = New (Vision + "Detector$Detections", "(Landroid/util/SparseArray;Lcom/google/android/gms/vision/Frame$Metadata;Z)V",
						items, frame.Call ("getMetadata.()Lcom/google/android/gms/vision/Frame$Metadata;"), o.Call ("isOperational.()Z"));
					return (o ["processor"] as JavaObject)?.Call ("receiveDetections.(Lcom/google/android/gms/vision/Detector$Detections;)V", detections);
				},
				["isOperational.()Z"] = (o, a) => true,
				["setFocus.(I)Z"] = (o, a) => o ["items"] is JavaObject items && Items (items).ContainsKey ((int) a [0]!),
				["setProcessor.(" + ProcessorType + ")V"] = (o, a) => o ["processor"] = a [0],
				["release.()V"] = (o, a) => {
					(o ["processor"] as JavaObject)?.Call ("release.()V");
					return o ["processor"] = null;
				},
			});
			Define (Vision + "CameraSource$Builder", new () {
				["<init>.(Landroid/content/Context;Lcom/google/android/gms/vision/Detector;)V"] = (o, a) => {
					o ["context"] = a [0];
					o ["detector"] = a [1];
					o ["facing"] = 0;
					o ["width"] = 1024;
					o ["height"] = 768;
					return o ["fps"] = 30f;
				},
				["setFacing.(I)" + BuilderType] = (o, a) => Set (o, "facing", a [0]),
				["setRequestedPreviewSize.(II)" + BuilderType] = (o, a) => Set (Set (o, "width", a [0]), "height", a [1]),
				["setRequestedFps.(F)" + BuilderType] = (o, a) => Set (o, "fps", a [0]),
				["setAutoFocusEnabled.(Z)" + BuilderType] = (o, a) => Set (o, "autoFocus", a [0]),
				["setFocusMode.(Ljava/lang/String;)" + BuilderType] = (o, a) => Set (o, "focusMode", a [0]),
				["build.()" + CameraType] = (o, a) => {
					var camera = New (Vision + "CameraSource", "()V");
					foreach (var field in new [] { "detector", "facing", "width", "height", "fps", "autoFocus", "focusMode" })
						camera [field] = o [field];
					return camera;
				},
			});
			// The library opens a device camera and reports the preview size the camera actually
			// chose, but here no camera is opened, frames have exactly the requested size, and
			// getPreviewSize returns the requested width and height.
			Define (Vision + "CameraSource", new () {
				["start.()" + CameraType] = (o, a) => Start (o),
				["start.(Landroid/view/SurfaceHolder;)" + CameraType] = (o, a) => Start (o),
				["stop.()V"] = (o, a) => Stop (o),
				["release.()V"] = (o, a) => {
					Stop (o);
					return ((JavaObject) o ["detector"]!).Call ("release.()V");
				},
				["getCameraFacing.()I"] = (o, a) => o ["facing"],
				["getPreviewSize.()Lcom/google/android/gms/common/images/Size;"] = (o, a) => New (SizeClass, "(II)V", o ["width"], o ["height"]),
				["takePicture.(Lcom/google/android/gms/vision/CameraSource$ShutterCallback;Lcom/google/android/gms/vision/CameraSource$PictureCallback;)V"] = (o, a) => {
					(a [0] as JavaObject)?.Call ("onShutter.()V");
					// The camera stand-in's picture: an empty JPEG stream (start and end markers).
					return (a [1] as JavaObject)?.Call ("onPictureTaken.([B)V", NewArray (new byte [] { 0xFF, 0xD8, 0xFF, 0xD9 }));
				},
			});
		}

		static JavaObject Set (JavaObject o, string field, object? value)
		{
			o [field] = value;
			return o;
		}

		// Hands frames to detector.receiveFrame on a background thread until stop(); a started camera stays as it is.
		static JavaObject Start (JavaObject camera)
		{
			if (camera ["stopped"] != null)
				return camera;
			var detector = (JavaObject) camera ["detector"]!;
			int width = (int) camera ["width"]!, height = (int) camera ["height"]!;
			var interval = TimeSpan.FromSeconds (1 / (float) camera ["fps"]!);
			var stopped = new ManualResetEventSlim ();
			var thread = new Thread (() => {
				for (int id = 0; !stopped.IsSet; id++) {
					detector.Call (ReceiveFrameKey, NewFrame (width, height, id, DateTimeOffset.UtcNow.ToUnixTimeMilliseconds ()));
					stopped.Wait (interval);
				}
			}) { IsBackground = true };
			camera ["stopped"] = stopped;
			camera ["thread"] = thread;
			thread.Start ();
			return camera;
		}

		static object? Stop (JavaObject camera)
		{
			if (camera ["stopped"] is ManualResetEventSlim stopped) {
				stopped.Set ();
				((Thread) camera ["thread"]!).Join ();
				camera ["stopped"] = null;
			}
			return null;
		}
	}
}
