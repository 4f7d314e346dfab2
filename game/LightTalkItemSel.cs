/*
 * Every frame, activates only the element of arr whose index equals TalkDialogData.itemSel. An
 * index outside arr hides them all.
 */
using System;
using UnityEngine;

[Serializable]
public class LightTalkItemSel : MonoBehaviour
{
	public GameObject[] arr;
	public virtual void Update()
	{
		int i = 0;
		for (i = 0; i < arr.Length; i++)
		{
			if (i == TalkDialogData.itemSel)
				arr[i].gameObject.active = true;
			else
				arr[i].gameObject.active = false;
		}
	}
}
