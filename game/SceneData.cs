/*
 * On the "SceneData" object of each girl scene: the scene's level, shared as curlevelStatic once
 * it wakes.
 */
using UnityEngine;

[System.Serializable]
public class SceneData : MonoBehaviour 
{
	public int curlevel;
	[System.NonSerialized]
	public static int curlevelStatic;

	public virtual void Awake () 
	{
		curlevelStatic = curlevel;
	}
}
