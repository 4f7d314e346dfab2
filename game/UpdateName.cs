/*
 * Each frame, writes the names of the selected tab's actions into a fixed row of labels and blanks
 * any label with no action behind it.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class UpdateName : MonoBehaviour
{
	public UILabel[] lbArr;
	
	public GameObject dialog;
	
	public ActionDialogData dialogdata;
	
	public virtual void Start()
	{
		if (dialog != null)
		{
			dialogdata = (ActionDialogData)dialog.GetComponent("ActionDialogData");
		}
	}
	
	public virtual void Update()
	{
		if (null == dialogdata)
		{
			return ;
		}
		UnityScript.Lang.Array arr = dialogdata.getTab(GDialog.tabsel);
		int i = 0;
		UILabel lb = null;
		GAction act = null;
		while (i < lbArr.Length){
			lb = lbArr[i];
			// Labels past the end of the tab's list, or over a null entry, are cleared. With 5
			// labels and 3 actions, labels 3 and 4 show empty text.
			if (i < arr.length)
			{
				act = (GAction)arr[i];
				if (act != null)
				{
					lb.text = act.name;
				}
				else
				{
					lb.text = string.Empty;
				}
			}
			else
			{
				lb.text = string.Empty;
			}
			i++;
		}
	}
	
}
