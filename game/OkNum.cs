/*
 * Confirms the stake by reading the digit labels as ones, tens, hundreds and thousands. The total
 * is stored in GameStat.xiazhu and deducted from gold at once.
 */
using System;
using UnityEngine;

using Boo.Lang.Runtime;
[Serializable]
public class OkNum : MonoBehaviour
{

    public UILabel ge;
    public UILabel shi;
    public UILabel bai;
    public UILabel qian;
    public virtual void OnClick()
    {
        int num = int.Parse(ge.text) + int.Parse(shi.text)*10 + int.Parse(bai.text)*100 + int.Parse(qian.text)*1000;
        GameStat.xiazhu = num;
        GameStat.goldcount -= num;
        Debug.Log(GameStat.goldcount);
    }

}
