/*
 * Each frame sets this object's slider to the player's stored goodfeeling value.
 */
using UnityEngine;


public class UpdateGoodfeel: MonoBehaviour {
	public UISlider slider;

	public virtual void  Start (){
		slider = (UISlider)GetComponent("UISlider");
	}

	
	public virtual void  Update () {
	  slider.sliderValue = PlayerData.getGoodfeeling();
	}
	
}
