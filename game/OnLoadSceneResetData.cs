/*
 * Resets the shared dialog selections, talk state and topic map to their defaults when a scene
 * starts, so nothing carries over from the previous scene.
 */
using UnityEngine;

[System.Serializable]
public class OnLoadSceneResetData : MonoBehaviour 
{
	public virtual void  Start () 
	{
		GDialog.tabsel = 0;
		GDialog.itemsel = 0;
		
		GiftDialogData.typeSel = 0;
		GiftDialogData.itemSel = 0;
		
		TalkDialogData.typeSel = 0;
		TalkDialogData.itemSel = 0;
		TalkDialogData.isTalking = false;
		TalkDialogData.isAnswering = false;
		
		if (Topic.hashmap != null)
			Topic.hashmap.Clear();
	}
}
