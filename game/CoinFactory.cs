/*
 * Runs a timed coin drop. MyReset, called from Start, draws random counts of gold, silver and
 * copper coins and bombs, scatters each into a random one-second slot of itemsArr and restarts the
 * static clock. Update spawns each slot's items around its second and, after gameDuration plus two
 * seconds, ends the game once.
 */
using UnityEngine;
[System.Serializable]

public class CoinFactory : MonoBehaviour
{
	public GameObject gameoverMenu;
	public GameObject againButton;
	public UILabel earnLabel;
	public Transform goldcoinPrefab;
	public Transform silvercoinPrefab;
	public Transform coppercoinPrefab;
	public Transform bombPrefab;
	public Transform panelparent;
	/// <summary>
	/// Game length in seconds and slot count of itemsArr, shared by every CoinFactory.
	/// </summary>
	[System.NonSerialized]

	public static int gameDuration = 60;
	/// <summary>
	/// MyReset adds one to each max because the int Random.Range excludes its upper end, so gold
	/// draws 20 to 30.
	/// </summary>
	public int maxGoldCoin = 30;
	public int minGoldCoin = 20;
	public int maxSilverCoin = 40;
	public int minSilverCoin = 30;
	public int maxCopperCoin = 100;
	public int minCopperCoin = 80;
	public int maxBomb = 35;
	public int minBomb = 25;
	public float goldPrice = 5;
	public float silverPrice = 2;
	public float copperPrice = 1;
	public ItemsInSecond[] itemsArr;
	public int countGoldCoin;
	public int countSilverCoin;
	public int countCopperCoin;
	public int countBomb;
	[System.NonSerialized]

	public static float gametime = 0;
	[System.NonSerialized]

	public static bool isplay = true;

	public void Start ()
	{
		MyReset ();
	}

	public void MyReset ()
	{
		itemsArr = new ItemsInSecond[gameDuration];
		countGoldCoin = Random.Range (minGoldCoin, maxGoldCoin + 1);
		countSilverCoin = Random.Range (minSilverCoin, maxSilverCoin + 1);
		countCopperCoin = Random.Range (minCopperCoin, maxCopperCoin + 1);
		countBomb = Random.Range (minBomb, maxBomb + 1);
		int i = 0;
		int index = 0;
		ItemsInSecond item = null;
		// Slots are picked independently, so one slot may hold several items while another stays
		// null.
		for (i=0; i<countGoldCoin; i++) {
			index = Random.Range (0, itemsArr.Length);
			if (itemsArr [index] == null) {
				item = new ItemsInSecond ();
				item.goldcount = 1;
				itemsArr [index] = item;
			} else {
				item = itemsArr [index];
				item.goldcount += 1;
			}
		}
		for (i=0; i<countSilverCoin; i++) {
			index = Random.Range (0, itemsArr.Length);
			if (itemsArr [index] == null) {
				item = new ItemsInSecond ();
				item.silvercount = 1;
				itemsArr [index] = item;
			} else {
				item = itemsArr [index];
				item.silvercount += 1;
			}
		}
		for (i=0; i<countCopperCoin; i++) {
			index = Random.Range (0, itemsArr.Length);
			if (itemsArr [index] == null) {
				item = new ItemsInSecond ();
				item.coppercount = 1;
				itemsArr [index] = item;
			} else {
				item = itemsArr [index];
				item.coppercount += 1;
			}
		}
		for (i=0; i<countBomb; i++) {
			index = Random.Range (0, itemsArr.Length);
			if (itemsArr [index] == null) {
				item = new ItemsInSecond ();
				item.bombcount = 1;
				itemsArr [index] = item;
			} else {
				item = itemsArr [index];
				item.bombcount += 1;
			}
		}
		gametime = 0;
		isplay = true;
	}

	public void Update ()
	{
		gametime += Time.deltaTime;
		// Drops continue until gameDuration plus two seconds, 62 for the default 60.
		if (gametime <= gameDuration + 2) {
			
			if(isplay)
			{
				// At gametime 10.7, gtime is 11: slot 10 is emptied at once and slot 11 drips.
				int gtime = (int)Mathf.Round (gametime);

			ItemsInSecond item = null;
				if (gtime > itemsArr.Length)
					return;
			int i = 0;

			// Items a slot still holds when the clock passes it all spawn together and are zeroed.
			if (gtime-1 >= 0) {
				item = itemsArr [gtime-1];
				if (item != null) {
					if (item.goldcount > 0) {
						for (i=0; i<item.goldcount; i++) {
							AddCoinToScreen (CoinType.Gold);
						}
						item.goldcount = 0;
					}
					if (item.silvercount > 0) {
						for (i=0; i<item.silvercount; i++) {
							AddCoinToScreen (CoinType.Silver);
						}
						item.silvercount = 0;
					}
					if (item.coppercount > 0) {
						for (i=0; i<item.coppercount; i++) {
							AddCoinToScreen (CoinType.Copper);
						}
						item.coppercount = 0;
					}
					if (item.bombcount > 0) {
						for (i=0; i<item.bombcount; i++) {
							AddCoinToScreen (CoinType.Bomb);
						}
						item.bombcount = 0;
					}
				}
			}

			float rad = 0;
				// Each frame, every kind still in the current slot has an even chance to drop one,
				// spreading the slot over its second.
				item = gtime < itemsArr.Length ? itemsArr [gtime] : null;
				if (item != null) {
					if (item.goldcount > 0) {
						rad = Random.Range (0, 1f);
						if (rad > 0.5f) {
							AddCoinToScreen (CoinType.Gold);
							item.goldcount -= 1;
						}
					}
					if (item.silvercount > 0) {
						rad = Random.Range (0, 1f);
						if (rad > 0.5f) {
							AddCoinToScreen (CoinType.Silver);
							item.silvercount -= 1;
						}
					}
					if (item.coppercount > 0) {
						rad = Random.Range (0, 1f);
						if (rad > 0.5f) {
							AddCoinToScreen (CoinType.Copper);
							item.coppercount -= 1;
						}
					}
					if (item.bombcount > 0) {
						rad = Random.Range (0, 1f);
						if (rad > 0.5f) {
							AddCoinToScreen (CoinType.Bomb);
							item.bombcount -= 1;
						}
					}
				}
			}
		}
		else
		{

			if(isplay)
			{
				isplay = false;
				if (gameoverMenu != null) {
					// Earnings are current gold minus OnGoldGameLoad.goldcountBeforePlay; 120
					// after starting at 100 reports a win of 20, and zero reads as a loss.
					int earn=PlayerData.getGold()-OnGoldGameLoad.goldcountBeforePlay;
					if(earnLabel!=null)
					{
						if(earn>0)
							earnLabel.text="你赢了"+earn+"金币";
						else
							earnLabel.text="你输了"+(-earn)+"金币";
							
					}
					
					gameoverMenu.SetActiveRecursively (true);
					// Each finished game uses one of playcountLeft; with none left, the again
					// button is hidden.
					if (OnGoldGameLoad.playcountLeft > 0)
						OnGoldGameLoad.playcountLeft--;
					else {
						if (againButton != null)
							againButton.SetActiveRecursively (false);
					}
					
				}
			}
		}
	}

	public  virtual void  AddCoinToScreen (CoinType cointype)
	{
		float x = 0;
		// On an 800 by 480 screen, y is 290 and the int Random.Range gives x from -370 to 369.
		float y = Screen.height / 2 + 50;

			x = Random.Range (30 - Screen.width / 2, Screen.width / 2 - 30);
		Transform coin = null;
		switch (cointype) {
		case CoinType.Gold:
			coin = (Transform)Instantiate (goldcoinPrefab, new Vector3 (x, 0, 0), Quaternion.identity);
			break;
		case CoinType.Silver:
			coin = (Transform)Instantiate (silvercoinPrefab, new Vector3 (x, 0, 0), Quaternion.identity);
			break;
		case CoinType.Copper:
			coin = (Transform)Instantiate (coppercoinPrefab, new Vector3 (x, 0, 0), Quaternion.identity);
			break;
		case CoinType.Bomb:
			coin = (Transform)Instantiate (bombPrefab, new Vector3 (x, 0, 0), Quaternion.identity);
			break;
		}
		if (coin != null) {
			
			// The coin is spawned at world (x,0,0), then reparented to panelparent and placed in
			// its local space.
			coin.parent = panelparent;
			coin.localPosition = new Vector3 (x, y, 0);
			coin.localScale = new Vector3 (1f, 1f, 1);
		}
			
	}
}
