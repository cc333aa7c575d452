/*
 * Builds an item inventory panel from its child objects in Awake and opens or closes it with scale
 * tweens. Icon children are named by item index: each name is parsed as an integer to look up that
 * item's count in CurrentITEM. Description children are named by item key and get their localised
 * text the same way. The panel starts scaled to zero and inactive. Open activates it and grows it
 * to full size, while Close shrinks it and deactivates it only when the tween completes.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class InventoryScript : MonoBehaviour {
    
    protected GameObject cMainObject_;
    protected GameObject cStar_;
    
    protected List<GameObject> cIconList_ = new List<GameObject>();
    protected List<GameObject> cDescList_ = new List<GameObject>();
    
    private void Awake()
    {
        cMainObject_    = transform.Find("MainObject").gameObject;
        cStar_          = cMainObject_.transform.Find( "Inven/Star").gameObject;
        GameObject cIconRoot    = cMainObject_.transform.Find("Inven/Icons").gameObject;
        
        foreach (Transform child in cIconRoot.transform)
        {
            cIconList_.Add(child.gameObject);

            // Child names must be integers. For example, an icon named "5" shows the count of item
            // 5, and a non-numeric name throws FormatException.
            int idx = System.Convert.ToInt32(child.name);
            tk2dTextMesh tempText = child.transform.Find("Count").GetComponent<tk2dTextMesh>();
            int tempCount = MonoSingleton<CurrentITEM>.inst.GetItem(idx);
            tempText.text = tempCount.ToString();
        }
        
        GameObject cDescRoot    = cMainObject_.transform.Find("Inven/Desc").gameObject;
        foreach (Transform child in cDescRoot.transform)
        {
            cDescList_.Add(child.gameObject);

            GameObject value = child.Find("Text").gameObject;
            // A description child named "5" reads the language key ITEMINFO_5.
            value.GetComponent<SysFontText>().Text = BraroRa.Lang.Get("ITEMINFO_" + child.name);
        }

        cMainObject_.transform.localScale   = Vector3.zero;
        cMainObject_.SetActive(false);
    }

    
    private void OpenInventoryClicked()
    {
        MonoSingleton<DataSave>.inst.ClickaudioPlay();
        MonoSingleton<DataSave>.inst.BlackBoard.SetActive(true);
        // Counts are re-read on every open so they reflect items gained or used since Awake.
        RefreshItemCounts();
        Open();
    }

    private void CloseInventoryClicked()
    {
        MonoSingleton<DataSave>.inst.ClickaudioPlay();
        MonoSingleton<DataSave>.inst.BlackBoard.SetActive(false);
        Close();
    }

    private void Open()
    {
        cMainObject_.SetActive(true);
        LTDescr tween = LeanTween.scale(cMainObject_, Vector3.one, 0.3f);
        tween.setEase(LeanTweenType.easeOutBack);
        // Estimated time keeps the tween running even when the time scale is zero.
        tween.setUseEstimatedTime(true);
    }

    private void Close()
    {
        LTDescr tween = LeanTween.scale(cMainObject_, Vector3.zero, 0.3f);
        tween.setEase(LeanTweenType.easeInBack);
        tween.setUseEstimatedTime(true);

        // Deactivating only after the shrink finishes keeps the panel visible for the whole close
        // animation.
        tween.onComplete += delegate() {
            cMainObject_.SetActive(false);
        };
    }
    

    private void RefreshItemCounts()
    {

        foreach (GameObject child in cIconList_)
        {
            int idx = System.Convert.ToInt32(child.name);
            child.transform.Find("Count").GetComponent<tk2dTextMesh>().text = MonoSingleton<CurrentITEM>.inst.GetItem(idx).ToString();
        }
    }

    private void OnClick(tk2dUIItem cObject)
    {
        print("on click");
        // Moves the selection star onto the clicked icon.
        cStar_.transform.position = cObject.transform.position.pZ(-0.1f);

        // Every icon is reset first, so only the clicked one ends up enlarged and toggled on.
        foreach (GameObject child in cIconList_)
        {
            child.transform.localScale = Vector3.one;
            child.GetComponent<tk2dUIToggleButton>().IsOn = false;
        }

        cObject.transform.localScale = new Vector3(1.1f, 1.1f, 1.1f);
        cObject.GetComponent<tk2dUIToggleButton>().IsOn = true;
    }
}
