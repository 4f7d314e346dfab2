/*
 * Destroys its game object once more than lifetime seconds have passed since Start.
 */
using UnityEngine;
 [System.Serializable]

public class Life : MonoBehaviour
{
	public float lifetime = 5;
	float begintime;


	public void  Start ()
	{
		begintime = Time.time;
	}

	public void  Update ()
	{
		if(Time.time-begintime>lifetime)
			Destroy (gameObject);
	}
}
