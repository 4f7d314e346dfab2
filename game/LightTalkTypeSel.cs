/*
 * Every frame, activates only the element of arr whose index equals TalkDialogData.typeSel. An
 * index outside arr hides them all.
 */
using System;
using UnityEngine;

[Serializable]
public class LightTalkTypeSel : MonoBehaviour
{
	public GameObject[] arr;
	public virtual void Update()
	{
		int i = 0;
		for (i = 0; i < arr.Length; i++)
		{
			if (i == TalkDialogData.typeSel)
				arr[i].gameObject.active = true;
			else
				arr[i].gameObject.active = false;
		}
	}
}
