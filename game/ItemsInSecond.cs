/*
 * Serializable per-second counts of gold, silver, copper and bomb items.
 */
using UnityEngine;
using System;

[Serializable]
public class ItemsInSecond {
	public  int second;
	public int goldcount;
	public int silvercount;
	public int coppercount;
	public int bombcount;
}
