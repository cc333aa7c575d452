// Stand-in for the alerts plugin's event hub. An alert button counts as pressed only when a test
// calls PressAlertButton with the button's text.
using System;

public static class EtceteraAndroidManager
{
    public static event Action<string> alertButtonClickedEvent;

    public static void PressAlertButton(string text)
    {
        if (alertButtonClickedEvent != null) alertButtonClickedEvent(text);
    }
}
