// Runs a managed detector and processor behind the camera stand-in: a few frames are detected and
// printed, then a picture is taken and the camera is stopped and released.
using System;
using System.Threading;
using Android.Gms.Vision;
using Android.Util;

var detections = new CountdownEvent (3);
var detector = new BrightSpotDetector ();
detector.SetProcessor (new PrintingProcessor (detections));
var camera = new CameraSource.Builder (new Android.Content.Context (), detector)
	.SetFacing (CameraFacing.Front)
	.SetRequestedPreviewSize (640, 480)
	.SetRequestedFps (15f)
	.SetAutoFocusEnabled (true)
	.Build ();
camera.Start ();
detections.Wait (TimeSpan.FromSeconds (10));
camera.Stop ();
Console.WriteLine ($"facing {camera.CameraFacing}, preview {camera.PreviewSize.Width}x{camera.PreviewSize.Height}");
camera.TakePicture (new Shutter (), new Picture ());
camera.Release ();

// Reports one item, with id 100, in every frame.
class BrightSpotDetector : Detector {
	public override SparseArray? Detect (Frame? frame)
	{
		var items = new SparseArray ();
		items.Put (100, null);
		return items;
	}
}

class PrintingProcessor (CountdownEvent detections) : Java.Lang.Object, Detector.IProcessor {
	public void ReceiveDetections (Detector.Detections? found)
	{
		var metadata = found!.FrameMetadata!;
		Console.WriteLine ($"frame {metadata.Id} ({metadata.Width}x{metadata.Height}): {found.DetectedItems!.Size ()} item(s), first id {found.DetectedItems.KeyAt (0)}");
		if (detections.CurrentCount > 0)
			detections.Signal ();
	}

	public void Release () => Console.WriteLine ("processor released");
}

class Shutter : Java.Lang.Object, CameraSource.IShutterCallback {
	public void OnShutter () => Console.WriteLine ("shutter");
}

class Picture : Java.Lang.Object, CameraSource.IPictureCallback {
	public void OnPictureTaken (byte[] data) => Console.WriteLine ($"picture of {data.Length} bytes");
}
