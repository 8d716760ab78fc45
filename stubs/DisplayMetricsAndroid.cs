// Stand-in for the plug-in that reads the phone's display metrics: plain values that the host sets.
public static class DisplayMetricsAndroid
{
	public static int WidthPixels;
	public static int HeightPixels;
	public static float XDPI;
	public static float YDPI;
}
