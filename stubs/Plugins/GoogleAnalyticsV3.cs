// Stand-in for Google Analytics: each hit is printed with its tracking code.
using UnityEngine;

public class GoogleAnalyticsV3 : MonoBehaviour
{
    public string productName;
    public string bundleIdentifier;
    public string bundleVersion;
    public string androidTrackingCode;
    public string IOSTrackingCode;
    public string otherTrackingCode;

    public void LogScreen(string title)
    {
        Debug.Log("Analytics " + this.otherTrackingCode + ": screen " + title);
    }

    public void LogEvent(string eventCategory, string eventAction, string eventLabel, long value)
    {
        Debug.Log("Analytics " + this.otherTrackingCode + ": event " + eventCategory + " / " + eventAction + " / " + eventLabel + " / " + value);
    }
}
