/*
 * Gives each coin a random five-to-ten-second lifespan and a small random downward speed, then
 * destroys it when the lifespan ends or, after its first half second, once its local y drops below
 * -400.
 */
using UnityEngine;

using System;

public class Coin: MonoBehaviour {

	public CoinType cointype;
	
	public float lifetime;
	public float begintime;
	
	public virtual void  Start () {
		begintime = Time.time;
		lifetime = UnityEngine.Random.Range(5f,10f);
		
		float r=-UnityEngine.Random.Range(0,0.5f);
		
	
		Vector3 v= rigidbody.velocity;
		v.y = r;
		rigidbody.velocity=v;
	}
	
	public virtual void  Update (){
		
		
		if(Time.time - begintime > lifetime){
			UnityEngine.Object.Destroy(gameObject);
		}
		else if(Time.time - begintime > 0.5f){
			if(gameObject.transform.localPosition.y < -400)
			UnityEngine.Object.Destroy(gameObject);
		}
	}
}
