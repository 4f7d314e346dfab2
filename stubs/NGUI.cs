/*
 * Small working replacements for the NGUI widgets the scripts use (outside code that can't be
 * had): labels, sprites, sliders, checkboxes, position tweens, sprite animations, atlases, fonts.
 * Nothing is drawn; a tween is written as one line.
 */
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public float alpha = 1;
}

public class UILabel : UIWidget
{
	public string text = "";
}

public class UISprite : UIWidget
{
	public string spriteName = "";
}

public class UISlider : MonoBehaviour
{
	public float sliderValue;
}

public class UICheckbox : MonoBehaviour
{
	public bool isChecked;

	void OnClick() => isChecked = !isChecked;
}

public class UITweener : MonoBehaviour
{
	/// <summary>Forward moves to the end of the tween, back to its start.</summary>
	public virtual void Play(bool forward) => Engine.Say("tween", name + (forward ? " in" : " back"));
}

public class TweenPosition : UITweener
{
	public Vector3 from;
	public Vector3 to;

	public override void Play(bool forward)
	{
		transform.localPosition = forward ? to : from;
		base.Play(forward);
	}
}

/// <summary>Plays its frames for length seconds; once played, it hides its object when told to.</summary>
public class UISpriteAnimation : MonoBehaviour
{
	public int hideWhenFinished;
	public int loopOnce;
	public float length = 1;
	float elapsed;

	void Update()
	{
		elapsed += Time.deltaTime;
		if (loopOnce != 0 && hideWhenFinished != 0 && elapsed >= length)
			gameObject.active = false;
	}
}

public class UIAtlas : MonoBehaviour
{
	public UIAtlas replacement;
}

public class UIFont : MonoBehaviour
{
	public UIFont replacement;
}
