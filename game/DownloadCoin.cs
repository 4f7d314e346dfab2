/*
 * A click only forwards to ADUtils.GoToGainScore; this script keeps no state.
 */
using System;
using UnityEngine;

using Boo.Lang.Runtime;
[Serializable]
public class DownloadCoin : MonoBehaviour
{
    public virtual void OnClick()
    {
        ADUtils.GoToGainScore();
    }

}
