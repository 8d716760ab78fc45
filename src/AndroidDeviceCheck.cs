/*
 * Classifies an Android device by its screen diagonal, computed from the pixel counts and dots per
 * inch that DisplayMetricsAndroid reports. Both classifiers recompute the size and overwrite the
 * shared static fields, so androidDevSize holds the result of the most recent call.
 */
using UnityEngine;

public class AndroidDeviceCheck : MonoBehaviour {

    public static double androidDevSize;
    private static float screenWidth;
    private static float screenHeight;
	
	// Use this for initialization
	void Start () {
	
	}

    public static bool isAndroidPhone()
    {
        screenWidth = DisplayMetricsAndroid.WidthPixels / DisplayMetricsAndroid.XDPI;
        screenHeight = DisplayMetricsAndroid.HeightPixels / DisplayMetricsAndroid.YDPI;

        // Pythagoras on the two side lengths: for example, 1080/420≈2.57 and 1920/420≈4.57 give
        // about 5.24, so the device counts as a phone.
        androidDevSize = Mathf.Sqrt(Mathf.Pow(screenWidth, 2) + Mathf.Pow(screenHeight, 2));
        if (androidDevSize > 6.0)
        {
            return false;
            
        }
        
        return true;



    }

    public static string androidDevType()
    {
        screenWidth = DisplayMetricsAndroid.WidthPixels / DisplayMetricsAndroid.XDPI;
        screenHeight = DisplayMetricsAndroid.HeightPixels / DisplayMetricsAndroid.YDPI;

        androidDevSize = Mathf.Sqrt(Mathf.Pow(screenWidth, 2) + Mathf.Pow(screenHeight, 2));
        if (androidDevSize > 6.0 && androidDevSize <= 8)
        {
            return "androidTAB7inches";

        }

      // A diagonal of exactly 8 was already caught above, and one of 11 or more matches no branch
      // and falls through to "checkforkindle".
      if (androidDevSize > 8.0 && androidDevSize < 11)
        {
            return "androidTAB10inches";

        }
        if(androidDevSize <= 6)
        {
            return "androidPhone";
        }

        return "checkforkindle";

            

    }

    public static string chekDeviceName()
    {
        return SystemInfo.deviceModel;

    }
}
