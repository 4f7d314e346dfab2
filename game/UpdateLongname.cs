/*
 * Each frame, puts the long name of the action chosen by the shared tab and item selection into a
 * label. It reads from the ActionDialogData that Start finds on the dialog object.
 */
using System;
using System.Text;
using Boo.Lang;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class UpdateLongname : MonoBehaviour
{
	public UILabel label;
	
	public GameObject dialog;
	
	public ActionDialogData dialogdata;
	
	public virtual void Start()
	{
		if (dialog != null)
		{
			dialogdata = (ActionDialogData)dialog.GetComponent("ActionDialogData");
			if (null == dialogdata)
			{
				Debug.Log("dialogdata is null, no component");
			}
		}
	}
	
	public virtual void Update()
	{
		if (null == dialogdata)
		{
			return ;
		}
		// The action is fetched again every frame, so the label follows tab and item clicks
		// without any event wiring.
		GAction act = dialogdata.getAction(GDialog.tabsel, GDialog.itemsel);
		Debug.Log(new StringBuilder("action: ").Append(act.name).ToString());
		label.text = act.longname;
	}
	
}
