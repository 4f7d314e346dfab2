/*
 * On the main camera: raises it to a height for an action and puts it back where it started.
 */
using UnityEngine;

[System.Serializable]
public class MoveCamera2 : MonoBehaviour 
{
	private Vector3 startPosition;

	public virtual void Awake () 
	{
		startPosition = transform.position;
	}

	public virtual void AdjustCamera (float height) 
	{
		Vector3 pos = startPosition;
		pos.y = height;
		transform.position = pos;
	}

	public virtual void ResetCamera () 
	{
		transform.position = startPosition;
	}
}
