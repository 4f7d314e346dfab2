/*
 * Plays a one-shot sound; a null clip plays nothing.
 */
using UnityEngine;

public class MySoundTool
{
	public static void PlaySound (AudioClip clip)
	{
		if (clip != null)
			AudioSource.PlayClipAtPoint(clip, Vector3.zero);
	}
}
