/*
 * Mirrors GameStat.message into the label every frame; an empty message blanks it.
 */
using System;
using UnityEngine;

using Boo.Lang.Runtime;
[Serializable]
public class UpdateMessageText : MonoBehaviour
{

    public UILabel label;
    public virtual void Update()
    {
        label.text = GameStat.message;
    }

}
