/*
 * Turns its object and children off once lifetime seconds, 5 by default, have passed since Start
 * or the latest OnEnable. Restarting the timer in OnEnable lets a reactivated object run its full
 * lifetime again.
 */
using System;
using UnityEngine;

[Serializable]
public class LifeToDisable : MonoBehaviour
{
	public float lifetime;
	private float begintime;
	public LifeToDisable()
	{
		this.lifetime = 5;
	}
	public virtual void Start()
	{
		this.begintime = Time.time;
	}
	public virtual void OnEnable()
	{
		this.begintime = Time.time;
	}
	public virtual void Update()
	{
		if (Time.time - this.begintime > this.lifetime)
		    gameObject.SetActiveRecursively(false);
	}
}
