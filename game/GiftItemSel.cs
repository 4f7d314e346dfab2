/*
 * A click stores this object's item index as the shared GiftDialogData.itemSel.
 */
using System;
using UnityEngine;

using Boo.Lang.Runtime;
[Serializable]
public class GiftItemSel : MonoBehaviour
{

    public int item;
    public virtual void OnClick()
    {
        GiftDialogData.itemSel = item;

    }

}
