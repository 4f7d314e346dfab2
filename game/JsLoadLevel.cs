/*
 * Starts loading the named scene additively and in the background when the object starts.
 */
using UnityEngine;
 [System.Serializable]

public class JsLoadLevel : MonoBehaviour
{
	public string levelname = "kj";

	public void  Start ()
	{
		Application.LoadLevelAdditiveAsync (levelname);
	}

	public void  Update ()
	{
	}
}
