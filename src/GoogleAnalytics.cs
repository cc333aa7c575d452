/*
 * Singleton holding a GoogleAnalyticsV3 reference; its Start and Update do nothing.
 */
using UnityEngine;
public class GoogleAnalytics : MonoSingleton<GoogleAnalytics>
{
    public GoogleAnalyticsV3 googleAnalytics;

    private void Start()
    {
    }

    private void Update()
    {
    }
}
