/*
 * On scene start, seeds the shared GameStat.goldcount from the saved gold in PlayerData.
 */
using System;
using UnityEngine;

using Boo.Lang.Runtime;
[Serializable]
public class WhenCasinoLoad : MonoBehaviour
{

    public virtual void Start()
    {
        GameStat.goldcount = PlayerData.getGold();
    }

}
