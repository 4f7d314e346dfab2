/*
 * Ends a betting round when its button is clicked. While gold remains, it clears the shared
 * GameStat round state so a new stake can be chosen. Otherwise it posts a farewell message. Either
 * way it hides the win panel, the lose panel and its own object.
 */
using System;
using UnityEngine;

using Boo.Lang.Runtime;
[Serializable]
public class NextRoundClick : MonoBehaviour
{
    GameObject s1;
    GameObject s2;
    GameObject s3;
    public GameObject win;
    public GameObject lose;
    public virtual void Awake()
    {
        s1 = GameObject.Find("saizi1");
        s2 = GameObject.Find("saizi2");
        s3 = GameObject.Find("saizi3");
    }
    public virtual void OnClick()
    {
        if (GameStat.goldcount > 0)
        {
            GameStat.xiazhu = 0;
            GameStat.mai = 0;
            GameStat.message = string.Empty;
            GameStat.go = false;
            GameStat.gotime = 0;
            GameStat.calresult = false;
            GameStat.isThrownState = false;
        }
        else
            GameStat.message = "You lose all money. \nSee you next time.";
        // This runs on both branches, so the panels close even when no gold is left.
        win.gameObject.SetActiveRecursively(false);
        lose.gameObject.SetActiveRecursively(false);
        this.gameObject.SetActiveRecursively(false);
    }
    
}
