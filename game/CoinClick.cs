/*
 * Turns a press on a coin into a reward by spawning an explosion effect and a floating price label
 * under a named panel, adding the price to the saved gold and then destroying the coin. Awake
 * loads both prefabs by name from the Gold resource folder and finds the panel by name, so those
 * names must be set before the object wakes.
 */
using UnityEngine;

using System;

public class CoinClick: MonoBehaviour {
	
	public float price ;
	public string prefabName;
	public string parentName;
	public string labelName;
	public AudioClip myclip;
	
	private  GameObject parentpanel;
	private  GameObject explosion;
	private UILabel labelprefab;
	
	
	
	public virtual void  Awake () {
		string url="Gold/"+prefabName;
		explosion = (GameObject)Resources.Load(url, typeof(GameObject));
		parentpanel = GameObject.Find(parentName);
		
		url="Gold/"+labelName;
		labelprefab = (UILabel)Resources.Load(url, typeof(UILabel));
	}
	
	
	public virtual void  Start () {
	}
	
	/// <summary>
	/// Makes sure only the first press is handled, because the coin is destroyed at the end of that
	/// same press.
	/// </summary>
	private bool pressOnce=false;
	public virtual void  OnPress ( object pressed  )
	{
		if (!pressOnce) {
		
		pressOnce =true;	
		if( (myclip != null) && PlayerData.getSound())
			MySoundTool.PlaySound(myclip);
		
		Transform t = (Transform)UnityEngine.Object.Instantiate(explosion.transform, gameObject.transform.position,gameObject.transform.rotation);
		t.parent = parentpanel.transform;
		
		Vector3 v= t.transform.position;
		v.z = -1;
		t.transform.position = v;
		
		Transform o = (Transform)UnityEngine.Object.Instantiate(labelprefab.transform, gameObject.transform.position,gameObject.transform.rotation);
		o.parent = parentpanel.transform;
		o.localScale = new Vector3(48f,48f,1f);
		
		Vector3 labelPos= o.localPosition;
		labelPos.y += 80;
		o.localPosition = labelPos;
		
		UILabel label  = (UILabel) o.gameObject.GetComponent("UILabel");
		
		// Only positive prices get an explicit plus sign, because a negative price already prints
		// its own minus.
		if(price>0)
			label.text = "+"+price+string.Empty;
		else
			label.text = price+string.Empty;
		
		int cur_gold = PlayerData.getGold();
		// The sum is truncated toward zero, so 100 gold plus a price of 2.7 gives 102, and a
		// negative total is raised to 0.
		cur_gold=(int)(cur_gold+price);
		if(cur_gold < 0)
			cur_gold = 0;
		
		PlayerData.setGold(cur_gold);

		UnityEngine.Object.Destroy(gameObject);
		}
	}
}
