// Stand-in for the Google Analytics plugin's component. The game only holds a reference to one
// and calls nothing on it, so it sends and records nothing.
using UnityEngine;

public class GoogleAnalyticsV3 : MonoBehaviour
{
}
