/*
 * Forces portrait screen orientation when the object starts.
 */
using UnityEngine;
 [System.Serializable]

public class OrientationToPortrait : MonoBehaviour
{

	public void  Start ()
	{
		Screen.orientation = ScreenOrientation.Portrait;
	}
}
