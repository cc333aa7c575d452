/*
 * Holds references and layout positions for seven project entries. GetProjectPos hands out
 * vertical slots 15.1 units apart, counting active and inactive entries separately.
 */
using UnityEngine;
using BraroRa;

public class MoreApps : MonoBehaviour
{
    public Transform Contents;

    public GameObject Project1_RUBY;
    public GameObject Project2_RUBY;
    public GameObject Project3_RUBY;
    public GameObject Project4_RUBY;
    public GameObject Project5_RUBY;
    public GameObject Project6_RUBY;
    public GameObject Project7_RUBY;

    public GameObject MoreGames_Ruby;

    public tk2dTextMesh[] Project1Title, Project2Title, Project3Title, Project4Title, Project5Title,
                          Project6Title, Project7Title;

    public Transform Project1, Project2, Project3, Project4, Project5, Project6, Project7;
    public tk2dTextMesh Project1Text, Project2Text, Project3Text, Project4Text, Project5Text,
                Project6Text, Project7Text;

    int iCurActive, iCurInactive;

    #region Sprites
    public Vector3 Project1Pos = new Vector3(0, 6.3f, -1);
    public Vector3 Project2Pos = new Vector3(0, -8.8f, -1);
    public Vector3 Project3Pos = new Vector3(0, -23.9f, -1);
    public Vector3 Project4Pos = new Vector3(0, -39f, -1);
    public Vector3 Project5Pos = new Vector3(0, -54.1f, -1);
    public Vector3 Project6Pos = new Vector3(0, -69.2f, -1);
    public Vector3 Project7Pos = new Vector3(0, -84.3f, -1);
    #endregion
    public GameObject Back;



    float GetProjectPos(bool isActive)
    {
        float ReturnPos;
        if (isActive)
        {
            // The nth call for a list returns 6.3 - 15.1 * n. The third active call gives 6.3 -
            // 30.2 = -23.9, which matches Project3Pos. The counter then advances, so the next call
            // gets the next slot down.
            ReturnPos = 6.3f - 15.1f * iCurActive;
            iCurActive++;
        }
        else
        {
            ReturnPos = 6.3f - 15.1f * iCurInactive;
            iCurInactive++;
        }
        return ReturnPos;
    }
}
