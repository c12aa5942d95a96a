/*
 * On start, reaches through JNI from Unity's current activity to its window manager's default
 * display. It fills a DisplayMetrics object and saves its densityDpi in PlayerPrefs.
 */
using UnityEngine; 

public class density : MonoBehaviour
{
    void Start ()
    {
        AndroidJavaObject metrics = new AndroidJavaObject("android.util.DisplayMetrics");
       
        AndroidJavaClass actCls = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
        AndroidJavaObject activity = actCls.GetStatic <AndroidJavaObject> ("currentActivity");
        if (activity == null) {
            Debug.LogError ("Activity object not found!");
        }
       
        AndroidJavaObject windowService = activity.Call <AndroidJavaObject> ("getWindowManager");
        if (windowService == null) {
            Debug.LogError ("Window Manager object not found!");
        }
       
        AndroidJavaObject display = windowService.Call <AndroidJavaObject> ("getDefaultDisplay");
        if (display == null) {
            Debug.LogError ("Display object not found!");
        }
       
        // getMetrics fills the passed object in place, so metrics holds real values only after
        // this call.
        display.Call ("getMetrics", metrics);
        // The int field is saved as a float under the same key name.
        PlayerPrefs.SetFloat("densityDpi", metrics.Get<int>("densityDpi"));
    }
}
