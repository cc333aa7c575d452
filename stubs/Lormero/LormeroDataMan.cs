// Stand-in for the sign-in and game-server SDK's data upload (LormeroDataMan): SaveToServer writes
// out the values LormeroSocial keeps and counts the uploads. Made on first use.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class LormeroDataMan : MonoBehaviour
{
    static LormeroDataMan current;

    public static LormeroDataMan instance
    {
        get
        {
            if (current == null)
            {
                GameObject go = new GameObject("LormeroDataMan");
                DontDestroyOnLoad(go);
                current = go.AddComponent<LormeroDataMan>();
            }
            return current;
        }
    }

    // How many times SaveToServer has been called.
    public int SaveCount { get; private set; }

    void Awake() { current = this; }

    public void SaveToServer()
    {
        if (LormeroSocial.instance != null)
            LormeroSocial.instance.SaveLocalDatas();
        SaveCount++;
    }
}
