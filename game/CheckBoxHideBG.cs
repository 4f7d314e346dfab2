/*
 * Each frame, hides the bg sprite while the sibling UICheckbox is checked and shows it while
 * unchecked. The checkbox is looked up once in Start.
 */
using System;
using UnityEngine;

using Boo.Lang.Runtime;
[Serializable]
public class CheckBoxHideBG : MonoBehaviour
{
    UICheckbox checkbox;
    public UISprite bg;
    public virtual void Start()
    {
        checkbox = (UICheckbox) this.GetComponent("UICheckbox");
    }
    public virtual void Update()
    {
        if (checkbox.isChecked)
            bg.gameObject.active = false;
        else
            bg.gameObject.active = true;
    }
    public virtual void OnClick()
    {
    }

}
