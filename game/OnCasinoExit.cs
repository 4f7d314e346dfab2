/*
 * Leaves the casino by storing its gold tally, saving, and loading the recorded return level
 * through the loading scene.
 */
using System;
using UnityEngine;

[Serializable]
public class OnCasinoExit : MonoBehaviour 
{
	public virtual void  OnClick () 
	{
		PlayerData.setGold(GameStat.goldcount);
		PlayerData.save();
		LoadLevelWithProgress.levelname = GameStat.jumpInLevel;
		Application.LoadLevelAsync("loading");
	}
}
