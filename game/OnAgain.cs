/*
 * On click, restarts a round: it resets the scene's CoinFactory, stores the current gold as the
 * baseline before play, and hides the game-over menu.
 */
using UnityEngine;
 [System.Serializable]

public class OnAgain : MonoBehaviour
{
	CoinFactory factory;
	public GameObject  gameoverMenu;

	public void  Start ()
	{
		factory = (CoinFactory)GameObject.FindObjectOfType (typeof(CoinFactory));
	}

	public void OnClick ()
	{
		if (factory != null) {
			factory.MyReset ();
			OnGoldGameLoad.goldcountBeforePlay=PlayerData.getGold();
			if (gameoverMenu != null)
				gameoverMenu.SetActiveRecursively (false);
		} else
			Debug.Log ("CoinFactory null");
	}
}
