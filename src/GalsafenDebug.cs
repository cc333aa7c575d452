/*
 * Log discards its argument, so every log call routed here prints nothing, though its message
 * string is still built.
 */
using UnityEngine;

class GalsafenDebug
{
    public static void Log(object sStr)
    {
    }
}
