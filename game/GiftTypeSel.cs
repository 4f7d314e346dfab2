/*
 * A click stores this object's type index as the shared GiftDialogData.typeSel.
 */
using System;
using UnityEngine;

using Boo.Lang.Runtime;
[Serializable]
public class GiftTypeSel : MonoBehaviour
{

    public int type;
    public virtual void OnClick()
    {
        GiftDialogData.typeSel = type;
    }

}
