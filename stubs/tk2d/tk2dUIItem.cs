// Stand-in for 2D Toolkit's touchable UI item. Nothing reads a touch screen here: SimulateClick does
// what a press and release on the item would. A touch misses an item that is disabled, hidden or whose
// collider is off.
using System;
using UnityEngine;

public class tk2dUIItem : MonoBehaviour
{
    public event Action OnClick;
    public event Action<tk2dUIItem> OnClickUIItem;
    public event Action<tk2dUIItem> OnDownUIItem;

    public GameObject sendMessageTarget;
    public string SendMessageOnClickMethodName = "";

    public void SimulateClick()
    {
        if (!enabled || !gameObject.activeInHierarchy) return;
        Collider hit = GetComponent<Collider>();
        if (hit != null && !hit.enabled) return;
        if (OnDownUIItem != null) OnDownUIItem(this);
        if (OnClick != null) OnClick();
        if (OnClickUIItem != null) OnClickUIItem(this);
        if (sendMessageTarget != null && !string.IsNullOrEmpty(SendMessageOnClickMethodName))
        {
            sendMessageTarget.SendMessage(SendMessageOnClickMethodName, this, SendMessageOptions.DontRequireReceiver);
        }
    }
}
