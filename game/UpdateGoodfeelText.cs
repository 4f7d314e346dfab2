/*
 * Shows goodfeeling as a percentage truncated to one decimal, so 0.4567 becomes 45.6%.
 */
using UnityEngine;


public class UpdateGoodfeelText: MonoBehaviour {
	
	public UILabel label;
	
	public virtual void  Update (){
	  int flr = (int)(PlayerData.getGoodfeeling()*1000);
		float f = flr/10f;
		label.text =  string.Format("{0:f1}", f)+"%";
	}
	
}
