using UnityEngine;

/// <summary>
/// Shorthands the scripts chain on positions and scales: p* add to the named components, s* set them;
/// SetText sets a text mesh's text and commits it.
/// </summary>
public static class Extensions
{
	public static Vector3 pX(this Vector3 v, float x) { v.x += x; return v; }
	public static Vector3 pZ(this Vector3 v, float z) { v.z += z; return v; }
	public static Vector3 pXY(this Vector3 v, float x, float y) { v.x += x; v.y += y; return v; }
	public static Vector3 pXZ(this Vector3 v, float x, float z) { v.x += x; v.z += z; return v; }
	public static Vector3 pYZ(this Vector3 v, float y, float z) { v.y += y; v.z += z; return v; }

	public static Vector3 sX(this Vector3 v, float x) { v.x = x; return v; }
	public static Vector3 sY(this Vector3 v, float y) { v.y = y; return v; }
	public static Vector3 sZ(this Vector3 v, float z) { v.z = z; return v; }
	public static Vector3 sXY(this Vector3 v, float x, float y) { v.x = x; v.y = y; return v; }
	public static Vector3 sXZ(this Vector3 v, float x, float z) { v.x = x; v.z = z; return v; }
	public static Vector3 sYZ(this Vector3 v, float y, float z) { v.y = y; v.z = z; return v; }
	public static Vector3 sXYZ(this Vector3 v, float x, float y, float z) { return new Vector3(x, y, z); }

	public static void SetText(this tk2dTextMesh textMesh, string text)
	{
		textMesh.text = text;
		textMesh.Commit();
	}
}
