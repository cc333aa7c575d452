// Stand-in for 2D Toolkit's text mesh: keeps the text and how it is set. Nothing is drawn, so Commit,
// which rebuilds the mesh in the real toolkit, has nothing left to do.
using UnityEngine;

public class tk2dTextMesh : MonoBehaviour
{
    public string text = "";
    public tk2dFontData font;
    public float LineSpacing;
    public float Spacing;
    public Vector3 scale = Vector3.one;

    public void Commit()
    {
    }
}
