/*
 * Maps the highest level onto the slider, with level 1 empty and level 6 full, so level 3 gives
 * 0.4.
 */
using UnityEngine;


public class UpdateHighLevel: MonoBehaviour {
	

	public UISlider slider;
	
	

	public virtual void  Start () {
		slider = (UISlider)GetComponent("UISlider");
	}
	
	public virtual void  Update () {
	  
	  float hl = PlayerData.getHighLevel();
	 
	  hl = (hl-1)/5;
	  
	  slider.sliderValue = hl;
	  
	}	
}
