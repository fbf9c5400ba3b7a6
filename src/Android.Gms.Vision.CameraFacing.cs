namespace Android.Gms.Vision {
	// Which camera a CameraSource uses; the values are the Java int constants.
	public enum CameraFacing {
		Back = 0,
		Front = 1,
	}
}
