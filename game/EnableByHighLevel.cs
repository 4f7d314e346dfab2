/*
 * Deactivates its own GameObject once the player's highest level reaches curlevel, and reactivates
 * it otherwise.
 */
using UnityEngine;

[System.Serializable]
public class EnableByHighLevel : MonoBehaviour 
{
	public int curlevel;
	
	public virtual void  Start () 
	{}

	public virtual void  Update () 
	{
		// The check runs every frame, so the object's state follows later changes to the stored
		// high level.
		int highlevel = PlayerData.getHighLevel();
		if (highlevel>=curlevel)
			gameObject.active = false;
		else
			gameObject.active = true;
	}
}
