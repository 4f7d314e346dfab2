/*
 * Erases every stored PlayerPrefs key when this component wakes.
 */
using UnityEngine;
 [System.Serializable]

public class ClearAllPlayerPrefs : MonoBehaviour
{
	public void Awake ()
	{
		PlayerPrefs.DeleteAll ();
		
	}
}
