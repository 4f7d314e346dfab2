/*
 * Clears the stake by setting all four digit labels to "0" and zeroing the matching BetValue
 * digits, so the display and the stored bet agree.
 */
using System;
using UnityEngine;

using Boo.Lang.Runtime;
[Serializable]
public class ResetNum : MonoBehaviour
{

    public UILabel ge;
    public UILabel shi;
    public UILabel bai;
    public UILabel qian;
    public virtual void OnClick()
    {
        ge.text = "0";
        shi.text = "0";
        bai.text = "0";
        qian.text = "0";
        BetValue.ge = 0;
        BetValue.shi = 0;
        BetValue.bai = 0;
        BetValue.qian = 0;
    }

}
