/*
 * Stores the backed result in GameStat.mai and writes the bet message; betname becomes its Chinese
 * label on the first click and keeps it afterwards.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class MaiClick : MonoBehaviour
{
    public int mai;
    public string betname;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void OnClick()
    {
        GameStat.mai = mai;
        if (betname.Equals("small")) betname = "小";
        else if (betname.Equals("big")) betname = "大";
        GameStat.message = "你买" + GameStat.xiazhu + "金币押" + betname + "。";
    }
}
