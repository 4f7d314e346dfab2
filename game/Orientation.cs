/*
 * Forces landscape screen orientation when the object starts.
 */
using UnityEngine;
 [System.Serializable]

public class Orientation : MonoBehaviour
{

	public void  Start ()
	{
		Screen.orientation = ScreenOrientation.Landscape;
	}
}
