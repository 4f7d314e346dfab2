/*
 * At start, stops the particle system on the same object, if one is there, so it stays idle.
 */
using UnityEngine;
 [System.Serializable]

public class Heart : MonoBehaviour
{
	ParticleSystem system;
	public void  Start ()
	{
		system = (ParticleSystem)GetComponent ("ParticleSystem");
		if(system!=null)
			system.Stop();
	}
	public void  Update ()
	{
		
	}
}
