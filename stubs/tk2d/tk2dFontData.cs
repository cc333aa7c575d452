// Stand-in for 2D Toolkit's font data: a font asset loaded by name and set on text meshes. It carries
// no glyphs here.
using UnityEngine;

public class tk2dFontData : MonoBehaviour
{
}
