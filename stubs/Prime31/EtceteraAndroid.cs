// Stand-in for the Android alerts and local-notifications plugin: it shows nothing and records
// each alert and notification call for a test to read.
using System.Collections.Generic;

public static class EtceteraAndroid
{
    /// <summary>Alerts shown, each as { title, message, button }.</summary>
    public static List<string[]> Alerts = new List<string[]>();
    /// <summary>Notifications scheduled, each as { requestCode, secondsFromNow, title, subtitle, tickerText, extraData }.</summary>
    public static List<string[]> Notifications = new List<string[]>();
    /// <summary>Request codes of the notifications cancelled, in order.</summary>
    public static List<int> CancelledNotifications = new List<int>();

    public static void showAlert(string title, string message, string positiveButton)
    {
        Alerts.Add(new[] { title, message, positiveButton });
    }

    public static void scheduleNotification(long secondsFromNow, string title, string subtitle, string tickerText,
        string extraData, int requestCode)
    {
        Notifications.Add(new[] { requestCode.ToString(), secondsFromNow.ToString(), title, subtitle, tickerText, extraData });
    }

    public static void cancelNotification(int requestCode) { CancelledNotifications.Add(requestCode); }
}
