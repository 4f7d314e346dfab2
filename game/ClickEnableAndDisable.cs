/*
 * On click, recursively activates every object in enableArr, then recursively deactivates every
 * object in disableArr.
 */
using System;
using UnityEngine;

using Boo.Lang.Runtime;
[Serializable]
public class ClickEnableAndDisable : MonoBehaviour
{

    public GameObject[] enableArr;
    public GameObject[] disableArr;
    public virtual void OnClick()
    {
        for (int i = 0; i < enableArr.Length; i++)
        {
            enableArr[i].SetActiveRecursively(true);
        }
        // This loop runs after the enable loop, so an object listed in both arrays ends up
        // inactive.
        for (int i = 0; i < disableArr.Length; i++)
        {
            disableArr[i].SetActiveRecursively(false);
        }
    }

}
