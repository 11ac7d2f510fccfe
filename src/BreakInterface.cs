/// <summary>
/// Tells the Android activity when the garage opens and closes.
/// </summary>
public static class BreakInterface {

	public static void GarageOpened() {
		AndroidCaller.NativeCall.Call ("garageopened");
	}

	public static void GarageClosed() {
		AndroidCaller.NativeCall.Call ("garageclosed");
	}

}
