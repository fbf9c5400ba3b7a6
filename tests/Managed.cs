// Managed detector, processor and camera callbacks the tests hand to Java, and Java-made frames.
using System.Collections.Generic;
using Android.Gms.Vision;
using Android.Runtime;
using Android.Util;
using Java.Interop;

/// <summary>
/// Records each frame passed to Detect and returns a new SparseArray holding only the constructor
/// key with a null value, which stays in LastItems until the next call.
/// </summary>
class KeyDetector (int key) : Detector {
	public readonly List<Frame?> Frames = new ();
	public SparseArray? LastItems;

	public override SparseArray? Detect (Frame? frame)
	{
		Frames.Add (frame);
		LastItems = new SparseArray ();
		LastItems.Put (key, null);
		return LastItems;
	}
}

class NotReadyDetector () : KeyDetector (1) {
	public override bool IsOperational => false;
}

class RecordingProcessor : Java.Lang.Object, Detector.IProcessor {
	public readonly List<Detector.Detections> Detections = new ();
	public bool Released;

	/// <summary>
	/// Count and ReceiveDetections lock the list because the camera tests read it while frames are
	/// still being delivered.
	/// </summary>
	public int Count { get { lock (Detections) return Detections.Count; } }

	public void ReceiveDetections (Detector.Detections? detections)
	{
		lock (Detections)
			Detections.Add (detections!);
	}

	public void Release () => Released = true;
}

class Callbacks : Java.Lang.Object, CameraSource.IShutterCallback, CameraSource.IPictureCallback {
	public readonly List<string> Calls = new ();
	public byte[]? Picture;

	public void OnShutter () => Calls.Add ("shutter");

	public void OnPictureTaken (byte[] data)
	{
		Calls.Add ("picture");
		Picture = data;
	}
}

/// <summary>
/// Declares no members of its own; the release test passes it to Start.
/// </summary>
class Holder : Java.Lang.Object, Android.Views.ISurfaceHolder {
}

static class JavaSide {
	public static T Wrap<T> (JavaObject o) where T : class, IJavaObject
		=> Java.Lang.Object.GetObject<T> (JavaVM.NewRef (o), JniHandleOwnership.TransferLocalRef)!;

	public static Frame NewFrame (int id) => Wrap<Frame> (JavaVM.NewFrame (640, 480, id, 0));
}
