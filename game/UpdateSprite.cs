/*
 * Sets this object's UISprite to SureDialog.icon every frame, so changes to the icon show
 * immediately.
 */
using UnityEngine;

[System.Serializable]
public class UpdateSprite : MonoBehaviour 
{
	private UISprite sprite;
	public virtual void  Start () 
	{
		sprite = (UISprite)GetComponent("UISprite");
	}

	public virtual void  Update () 
	{
		if (sprite!=null)
		{
			sprite.spriteName = SureDialog.icon;
		}
	}
}
