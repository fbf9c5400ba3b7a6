/*
 * Tests the bridge between managed Detector code and Java. A managed detector's ReceiveFrame must
 * call Detect, wrap the result with the frame metadata and operational flag, and pass it to the
 * processor. Java classes defined in the in-memory JavaVM must be reachable through managed
 * wrappers. JavaSide.Wrap makes those wrappers, and it refuses a Java object of the wrong type.
 */
using System;
using Android.Gms.Vision;
using Android.Runtime;
using Java.Interop;
using Xunit;

public class DetectorTests {
	/// <summary>
	/// The JNI name and signature of Detector.detect, used as the key when defining its body on a
	/// Java class.
	/// </summary>
	const string DetectKey = "detect.(Lcom/google/android/gms/vision/Frame;)Landroid/util/SparseArray;";

	[Fact]
	public void ReceiveFrameRunsManagedDetectAndHandsItsItemsToTheProcessor ()
	{
		var detector = new KeyDetector (7);
		var processor = new RecordingProcessor ();
		detector.SetProcessor (processor);
		var frame = JavaSide.NewFrame (3);

		detector.ReceiveFrame (frame);

		// The exact frame object reaches Detect, and only once.
		Assert.Same (frame, Assert.Single (detector.Frames));
		var detections = Assert.Single (processor.Detections);
		Assert.Same (detector.LastItems, detections.DetectedItems);
		Assert.Equal (3, detections.FrameMetadata!.Id);
		Assert.True (detections.DetectorIsOperational ());
	}

	[Fact]
	public void DetectionsMadeInManagedCodeKeepTheirValues ()
	{
		var items = new Android.Util.SparseArray ();
		// The metadata comes from a Java frame of 320 by 240 with id 5 and is wrapped for the
		// managed constructor.
		var metadata = JavaSide.Wrap<Frame.Metadata> ((JavaObject) JavaVM.NewFrame (320, 240, 5, 0).Call ("getMetadata.()Lcom/google/android/gms/vision/Frame$Metadata;")!);

		var detections = new Detector.Detections (items, metadata, false);

		Assert.Same (items, detections.DetectedItems);
		Assert.Same (metadata, detections.FrameMetadata);
		Assert.False (detections.DetectorIsOperational ());
	}

	[Fact]
	public void OperationalFlagFocusAndReleaseFollowTheDetector ()
	{
		var detector = new NotReadyDetector ();
		var processor = new RecordingProcessor ();
		detector.SetProcessor (processor);
		detector.ReceiveFrame (JavaSide.NewFrame (1));

		Assert.False (Assert.Single (processor.Detections).DetectorIsOperational ());
		// SetFocus is expected to accept 1, the key KeyDetector reports, and to refuse 2.
		Assert.True (detector.SetFocus (1));
		Assert.False (detector.SetFocus (2));

		detector.Release ();
		// After Release the processor is marked released, and this frame yields no further
		// detections.
		detector.ReceiveFrame (JavaSide.NewFrame (2));
		Assert.True (processor.Released);
		Assert.Single (processor.Detections);
	}

	[Fact]
	public void JavaDetectorIsUsedThroughItsInvoker ()
	{
		var c = JavaVM.DefineClass ("test/FortyTwoDetector", "com/google/android/gms/vision/Detector");
		c.Methods [DetectKey] = (o, a) => {
			var items = JavaVM.New ("android/util/SparseArray", "()V");
			// The Java detect returns a SparseArray holding key 42 with a null value.
			items.Call ("put.(ILjava/lang/Object;)V", 42, null);
			return items;
		};
		var detector = JavaSide.Wrap<Detector> (JavaVM.New (c, "()V"));
		var processor = new RecordingProcessor ();
		detector.SetProcessor (processor);

		Assert.Equal (42, detector.Detect (JavaSide.NewFrame (1))!.KeyAt (0));
		detector.ReceiveFrame (JavaSide.NewFrame (2));
		Assert.Equal (42, Assert.Single (processor.Detections).DetectedItems!.KeyAt (0));
		Assert.True (detector.SetFocus (42));
	}

	[Fact]
	public void JavaProcessorIsUsedThroughItsInvokerAndOtherObjectsAreRefused ()
	{
		var c = JavaVM.DefineClass ("test/Processor", "java/lang/Object", "com/google/android/gms/vision/Detector$Processor");
		c.Methods ["receiveDetections.(Lcom/google/android/gms/vision/Detector$Detections;)V"] = (o, a) => o ["last"] = a [0];
		c.Methods ["release.()V"] = (o, a) => o ["released"] = true;
		var javaProcessor = JavaVM.New (c, "()V");
		var processor = JavaSide.Wrap<Detector.IProcessor> (javaProcessor);
		var detections = new Detector.Detections (null, null, true);

		processor.ReceiveDetections (detections);
		processor.Release ();

		// The Java method received the Java object behind the managed Detections handle.
		Assert.Same (JavaVM.Object (detections.Handle), javaProcessor ["last"]);
		Assert.Equal (true, javaProcessor ["released"]);
		// Wrapping a plain java.lang.Object as IProcessor throws an InvalidCastException that
		// names the Java class.
		var error = Assert.Throws<InvalidCastException> (() => JavaSide.Wrap<Detector.IProcessor> (JavaVM.New ("java/lang/Object", "()V")));
		Assert.Contains ("java.lang.Object", error.Message);
	}
}
