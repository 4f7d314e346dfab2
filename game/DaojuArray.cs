/*
 * Holds nothing but a public GameObject array that is set in the Inspector.
 */
using System;
using UnityEngine;

using Boo.Lang.Runtime;
[Serializable]
public class DaojuArray : MonoBehaviour
{

    public GameObject[] ar;
}
