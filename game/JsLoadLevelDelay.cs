/*
 * Start runs as a coroutine: it waits the configured delay in seconds, then begins loading the
 * named scene additively in the background.
 */
using UnityEngine;
using System.Collections; using System.Collections.Generic;
 [System.Serializable]

public class JsLoadLevelDelay : MonoBehaviour
{
	public string levelname = "kj";
	public float delay = 1;

	public IEnumerator Start ()
	{
		
		yield return new WaitForSeconds (delay);
		
		Application.LoadLevelAdditiveAsync (levelname);
		
		
		
	}
}
