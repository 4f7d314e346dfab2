/*
 * Activates the file UI root and all its children on click.
 */
using UnityEngine;

[System.Serializable]
public class OnFileButtonClick : MonoBehaviour 
{
	public GameObject fileuiroot;

	public virtual void OnClick ()
	{
		fileuiroot.SetActiveRecursively(true);
	}
}
