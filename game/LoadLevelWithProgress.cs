/*
 * Intended for the loading scene. On its first Update it starts loading the scene named in the
 * static levelname. Every frame after that, it copies the load progress onto the slider.
 */
using UnityEngine;
 [System.Serializable]

public class LoadLevelWithProgress : MonoBehaviour
{
	[System.NonSerialized]
	public static string levelname;
	public AsyncOperation async;
	public UISlider slider;
	public bool isload=false;

	public void  Start ()
	{
		isload=false;
		slider = (UISlider)GetComponent ("UISlider");
	}

	public void  Update ()
	{
		if(!isload)
		{
		async = Application.LoadLevelAsync (levelname);
		isload=true;
		}
		if (async != null)
			slider.sliderValue = async.progress;
	}
}
