/*
 * Sets the global physics gravity to this component's vertical value on start.
 */
using UnityEngine;


public class ChangeGravity: MonoBehaviour {

	public virtual void Start () {
		
		//设置重力加速度 (0,gravity,0)
		Physics.gravity = new Vector3(0, gravity, 0);
	}
	
	public float gravity;
}
