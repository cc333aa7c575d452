/*
 * Declares an empty component with no fields or methods of its own.
 */
using UnityEngine;

public class Adbrix : MonoBehaviour {
}
