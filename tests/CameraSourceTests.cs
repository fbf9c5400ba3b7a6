/*
 * Tests CameraSource as its Builder sets it up: the reported settings, frame delivery to the
 * detector's processor until Stop or Release, and the order of TakePicture callbacks. Frames
 * arrive asynchronously, so the tests poll with WaitFor and then pause briefly to show that
 * nothing more arrives.
 */
using System;
using System.Threading;
using Android.Gms.Vision;
using Xunit;

public class CameraSourceTests {
	/// <summary>
	/// Width and height default to 320 by 240, which the frame-size assertion in the start test
	/// relies on.
	/// </summary>
	static CameraSource Build (Detector detector, int width = 320, int height = 240)
		=> new CameraSource.Builder (new Android.Content.Context (), detector)
			.SetFacing (CameraFacing.Front)
			.SetRequestedPreviewSize (width, height)
			.SetRequestedFps (200f)
			.SetAutoFocusEnabled (true)
			.SetFocusMode ("continuous-video")
			.Build ();

	static void WaitFor (Func<bool> condition)
	{
		// SpinUntil polls the condition for up to ten seconds and returns false on timeout, which
		// fails the test instead of hanging it.
		Assert.True (SpinWait.SpinUntil (condition, TimeSpan.FromSeconds (10)));
	}

	[Fact]
	public void BuilderSettingsShowInFacingAndPreviewSize ()
	{
		var camera = Build (new KeyDetector (1), 800, 600);

		Assert.Equal (CameraFacing.Front, camera.CameraFacing);
		Assert.Equal (800, camera.PreviewSize.Width);
		Assert.Equal (600, camera.PreviewSize.Height);
	}

	[Fact]
	public void StartDeliversFramesOfThePreviewSizeUntilStop ()
	{
		var detector = new KeyDetector (1);
		var processor = new RecordingProcessor ();
		detector.SetProcessor (processor);
		var camera = Build (detector);

		Assert.Same (camera, camera.Start ());
		// A second Start on a running camera must not restart the numbering: the first two frames
		// still carry ids 0 and 1.
		camera.Start ();
		WaitFor (() => processor.Count >= 2);
		camera.Stop ();
		int delivered = processor.Count;
		// The pause leaves time for any frame still in flight, and an unchanged count afterwards
		// shows that Stop halted delivery.
		Thread.Sleep (50);

		Assert.Equal (delivered, processor.Count);
		var first = processor.Detections [0].FrameMetadata!;
		Assert.Equal ((320, 240, 0), (first.Width, first.Height, first.Id));
		Assert.Equal (1, processor.Detections [1].FrameMetadata!.Id);
	}

	[Fact]
	public void ReleaseStopsTheCameraAndReleasesTheDetector ()
	{
		var detector = new KeyDetector (1);
		var processor = new RecordingProcessor ();
		detector.SetProcessor (processor);
		var camera = Build (detector);

		camera.Start (new Holder ());
		WaitFor (() => processor.Count >= 1);
		camera.Release ();
		int delivered = processor.Count;
		Thread.Sleep (50);

		Assert.True (processor.Released);
		Assert.Equal (delivered, processor.Count);
	}

	[Fact]
	public void TakePictureCallsShutterThenPictureAndSkipsAMissingCallback ()
	{
		var camera = Build (new KeyDetector (1));
		var callbacks = new Callbacks ();

		camera.TakePicture (callbacks, callbacks);
		// A null shutter callback is skipped, so this call adds only one picture entry.
		camera.TakePicture (null!, callbacks);

		Assert.Equal (new [] { "shutter", "picture", "picture" }, callbacks.Calls);
		Assert.Equal (new byte [] { 0xFF, 0xD8 }, callbacks.Picture! [..2]);
	}
}
