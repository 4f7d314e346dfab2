/*
 * Copies GameStat.goldcount into the label every frame, so gold changes appear without explicit
 * refresh calls.
 */
using System;
using UnityEngine;

using Boo.Lang.Runtime;
[Serializable]
public class UpdateGoldShowText : MonoBehaviour
{

    public UILabel label;
    public virtual void Update()
    {
        label.text = GameStat.goldcount + string.Empty;
    }

}
