/*
 * Declares an empty component with no fields or behavior of its own.
 */
using System;
using UnityScript.Lang;
using UnityEngine;

[System.Serializable]
public class TalkButtonStop : MonoBehaviour{
}
