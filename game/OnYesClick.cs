/*
 * Buys the selected gift if gold allows, adding its goodwill value to the stored goodfeeling
 * clamped to 0–1.
 */
using UnityEngine;

[System.Serializable]
public class OnYesClick : MonoBehaviour 
{
	public Animation giftDialog;
	
	public virtual void  OnClick () 
	{
		int price = (int)GiftDialogData.getSelPrice();
		string selname = (string)GiftDialogData.getSelName();
		int curgold = PlayerData.getGold();
		int delta = curgold-price;
		if (delta>=0)
		{
			PlayerData.setGold(delta);
			float goodfeel = (float)GiftDialogData.getSelGoodfeel();
			float curgoodfeel = PlayerData.getGoodfeeling();
			float newgoodfeel = curgoodfeel+goodfeel;
			// For example, 0.8 plus 0.5 gives 1.3, which is stored as 1.
			if (newgoodfeel>1)
				newgoodfeel = 1f;
			else if (newgoodfeel<0)
				newgoodfeel = 0;
			PlayerData.setGoodfeeling(newgoodfeel);
		}
	}
}
