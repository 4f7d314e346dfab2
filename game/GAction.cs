/*
 * One action she can be asked for: its names, the affection it needs, her clips, voice, line,
 * sound, props, particle and camera, and what she does when she refuses.
 */
using System;

[Serializable]
public class GAction
{
	public string name;
	public string longname;
	public float goodfeel;
	public string animation;
	public string preAnimation;
	public bool multipleAnimation;
	public string audio;
	public float audioDelay;
	public string sayAudio;
	public string message;
	public bool isrand;
	public string refuseAnimation;
	public string refuseAudio;
	public string refuseSayAudio;
	public string refuseMessage;
	public int[] enableObjects;
	public float duration;
	public string particleName;
	public float particlePlayDelay;
	public bool adjustCamera;
	public float cameraHeight;
}
