/*
 * On click, records the current gold and the return level for the casino. For example, curlevel 2
 * gives "girl2".
 */
using UnityEngine;

[System.Serializable]
public class OnCasinoLoad : MonoBehaviour 
{
	private SceneData sceneData;
	public virtual void  Start () 
	{
		GameObject obj = GameObject.Find("SceneData");
		sceneData = (SceneData)obj.GetComponent("SceneData");
	}

	public virtual void  OnClick () 
	{
		GameStat.goldcount=PlayerData.getGold();
		GameStat.jumpInLevel = "girl"+sceneData.curlevel;
	}
}
