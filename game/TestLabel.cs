/*
 * Holds one static message string shared by every instance, excluded from serialization.
 */
using UnityEngine;
using System;

[System.Serializable]
public class TestLabel : MonoBehaviour {
	[NonSerialized]
	public static string message ;
	public TestLabel() {}
	public void  Main (){}
}
