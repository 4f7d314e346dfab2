/*
 * Each click raises one stake digit by one and wraps 9 back to 0. The new value goes to the label
 * and to the BetValue digit picked by base.
 */
using System;
using UnityEngine;

using Boo.Lang.Runtime;
[Serializable]
public class NumClick : MonoBehaviour
{

    public UILabel label;
    public int @base;
    public virtual void OnClick()
    {
        int num = int.Parse(label.text);
        int xiazhu = BetValue.getBetValue();
        int goldLeft = GameStat.goldcount - xiazhu;
        if (num >= 9)
        {
            num = 0;
        }
        else
        {
            // The digit drops to 0 when the gold left after the current bet is below one step of
            // this digit. For example, gold 150 and bet 120 leave 30, so a base-100 digit resets.
            if (goldLeft - @base < 0 || (goldLeft == 0 && @base == 0))
                num = 0;
            else
                num += 1;
        }

        label.text = num + string.Empty;
        if (@base == 0)
            BetValue.ge = num;
        else if (@base == 10)
            BetValue.shi = num;
        else if (@base == 100)
            BetValue.bai = num;
        else
            BetValue.qian = num;
    }

}
