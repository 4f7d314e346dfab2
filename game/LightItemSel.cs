/*
 * Each frame, activates only the arr entry whose index equals GiftDialogData.itemSel. An
 * out-of-range selection leaves all entries inactive.
 */
using System;
using UnityEngine;

using Boo.Lang.Runtime;
using UnityScript.Lang;
[Serializable]
public class LightItemSel : MonoBehaviour
{
    public GameObject[] arr;
    public virtual void Update()
    {
        for (int i = 0; i < arr.Length; i++)
        {
            if (i == GiftDialogData.itemSel)
                arr[i].gameObject.active = true;
            else
                arr[i].gameObject.active = false;
        }
    }

}
