/*
 * Declares an empty internal class named kr, with no members.
 */
using UnityEngine;
using System.Security.Cryptography;

internal class kr
{

}
