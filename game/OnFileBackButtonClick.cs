/*
 * Deactivates the file UI root and all its children on click.
 */
using UnityEngine;

[System.Serializable]
public class OnFileBackButtonClick : MonoBehaviour 
{
	public GameObject fileuiroot;

	public virtual void OnClick ()
	{
		fileuiroot.SetActiveRecursively(false);
	}
}
