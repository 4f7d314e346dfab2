/*
 * Sets the bet to all of the player's gold, capped at 9999, the most that four digits can show,
 * and splits it into digits: 4567 gives qian 4, bai 5, shi 6, ge 7.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class MaxGoldClick : MonoBehaviour
{
    public UILabel ge;
    public UILabel shi;
    public UILabel bai;
    public UILabel qian;

    public virtual void OnClick()
    {
        int maxbet = 0;
        if (GameStat.goldcount > 9999) maxbet = 9999;
        else maxbet = GameStat.goldcount;
        BetValue.qian = maxbet / 1000;
        BetValue.bai = maxbet % 1000 / 100;
        BetValue.shi = maxbet % 100 / 10;
        BetValue.ge = maxbet % 10;
        qian.text = BetValue.qian + string.Empty;
        bai.text = BetValue.bai + string.Empty;
        shi.text = BetValue.shi + string.Empty;
        ge.text = BetValue.ge + string.Empty;
    }
}
