/*
 * On click, sets the casino's return level to "kj".
 */
using UnityEngine;

[System.Serializable]
public class OnKJCasinoLoad : MonoBehaviour 
{
	public virtual void  OnClick () 
	{
		GameStat.jumpInLevel = "kj";
	}
}
