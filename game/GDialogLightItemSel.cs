/*
 * Each frame, activates only the highlight at the shared item selection's index and deactivates
 * the rest; an out-of-range selection leaves all off.
 */
using System;
using Boo.Lang;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class GDialogLightItemSel : MonoBehaviour
{
	public GameObject[] arr;
	
	public virtual void Update()
	{
		int i = 0;
		while (i < arr.Length){
			if (i == GDialog.itemsel)
			{
				arr[i].gameObject.active = true;
			}
			else
			{
				arr[i].gameObject.active = false;
			}
			i++;
		}
	}
	
}
