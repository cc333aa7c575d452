// Stand-in for 2D Toolkit's toggle button group: one of its buttons is on at a time. Choosing another
// one sends SendMessageOnChangeMethodName to sendMessageTarget, as a tap on a button of the group would.
using UnityEngine;

public class tk2dUIToggleButtonGroup : MonoBehaviour
{
    public tk2dUIToggleButton[] ToggleBtns = new tk2dUIToggleButton[0];
    public GameObject sendMessageTarget;
    public string SendMessageOnChangeMethodName = "";
    [SerializeField] int selectedIndex;

    public int SelectedIndex
    {
        get { return selectedIndex; }
        set
        {
            bool changed = value != selectedIndex;
            selectedIndex = value;
            for (int i = 0; i < ToggleBtns.Length; i++)
            {
                if (ToggleBtns[i] != null) ToggleBtns[i].IsOn = i == value;
            }
            if (changed && sendMessageTarget != null && !string.IsNullOrEmpty(SendMessageOnChangeMethodName))
            {
                sendMessageTarget.SendMessage(SendMessageOnChangeMethodName, this, SendMessageOptions.DontRequireReceiver);
            }
        }
    }
}
