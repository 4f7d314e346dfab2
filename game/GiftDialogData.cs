/*
 * Holds the gift shop catalog as three parallel static tables of three categories by five items:
 * names, prices and affection values. Awake rebuilds all three and picks the price set by
 * SceneData.curlevelStatic. The selection indices typeSel and itemSel, written by GiftTypeSel and
 * GiftItemSel clicks, pick one cell through the three getters. The tables are static, so all
 * instances share them and the last Awake to run wins.
 */
using System;
using UnityEngine;

using Boo.Lang.Runtime;
using UnityScript.Lang;
using Array = UnityScript.Lang.Array;
[Serializable]
public class GiftDialogData : MonoBehaviour
{

    /// <summary>
    /// Row index into all three tables, valid 0 to 2. LightTypeSel highlights this index.
    /// </summary>
    public static int typeSel = 0;
    /// <summary>
    /// Column index within the row, valid 0 to 4.
    /// </summary>
    public static int itemSel = 0;
    /// <summary>
    /// These tables stay empty until an Awake runs, so the getters need an Awake first.
    /// </summary>
    public static Array itemNames = new Array();
    public static Array itemPrices = new Array();
    public static Array itemGoodfeels = new Array();
    public virtual void Awake()
    {
        itemNames = new Array();
        // Setting length to 3 pre-sizes the outer array so the three rows can be assigned by
        // index.
        itemNames.length = 3;
        itemNames[0] = new Array();
        itemNames[1] = new Array();
        itemNames[2] = new Array();
        Array row = (Array)itemNames[0];
        row.length = 5;
        row[0] = "银耳环";
        row[1] = "金项链";
        row[2] = "金手镯";
        row[3] = "银项链";
        row[4] = "碧玺";
        row = (Array)itemNames[1];
        row.length = 5;
        row[0] = "红酒";
        row[1] = "果汁";
        row[2] = "啤酒";
        row[3] = "鸡尾酒";
        row[4] = "橙汁";
        row = (Array)itemNames[2];
        row.length = 5;
        row[0] = "玫瑰";
        row[1] = "菊花";
        row[2] = "百合";
        row[3] = "紫玫";
        row[4] = "紫信";

        itemPrices = new Array();
        itemPrices.length = 3;
        itemPrices[0] = new Array();
        itemPrices[1] = new Array();
        itemPrices[2] = new Array();
        // Prices are fixed when Awake runs. A curlevelStatic of 1 gets the lower set and any other
        // value gets the higher set, so a level change needs a fresh Awake.
        if (SceneData.curlevelStatic == 1)
        {
            row = (Array)itemPrices[0];
            row.length = 5;
            row[0] = 1200;
            row[1] = 2100;
            row[2] = 1500;
            row[3] = 1200;
            row[4] = 1800;
            row = (Array)itemPrices[1];
            row.length = 5;
            row[0] = 1500;
            // The indices are written out of order, but all five are set. Row 1 holds 1500, 900,
            // 1200, 1800, 900 for items 0 to 4.
            row[3] = 1800;
            row[2] = 1200;
            row[1] = 900;
            row[4] = 900;
            row = (Array)itemPrices[2];
            row.length = 5;
            row[0] = 1200;
            row[1] = 600;
            row[2] = 900;
            row[3] = 1500;
            row[4] = 600;
        }
        else
        {
            row = (Array)itemPrices[0];
            row.length = 5;
            row[0] = 2000;
            row[1] = 3600;
            row[2] = 2500;
            row[3] = 2000;
            row[4] = 3200;
            row = (Array)itemPrices[1];
            row.length = 5;
            row[0] = 2600;
            // Same pattern here: row 1 reads 2600, 1600, 2000, 3200, 1600.
            row[3] = 3200;
            row[2] = 2000;
            row[1] = 1600;
            row[4] = 1600;
            row = (Array)itemPrices[2];
            row.length = 5;
            row[0] = 2000;
            row[1] = 1000;
            row[2] = 1600;
            row[3] = 2600;
            row[4] = 1000;
        }

        itemGoodfeels = new Array();
        itemGoodfeels.length = 3;
        itemGoodfeels[0] = new Array();
        itemGoodfeels[1] = new Array();
        itemGoodfeels[2] = new Array();
        row = (Array)itemGoodfeels[0];
        row.length = 5;
        // Affection values can be negative and, unlike prices, do not depend on the level.
        row[0] = -0.04f;
        row[1] = 0.045f;
        row[2] = 0.035f;
        row[3] = -0.04f;
        row[4] = 0.04f;
        row = (Array)itemGoodfeels[1];
        row.length = 5;
        row[0] = 0.035f;
        row[3] = 0.04f;
        row[2] = 0.03f;
        row[1] = -0.03f;
        row[4] = -0.03f;
        row = (Array)itemGoodfeels[2];
        row.length = 5;
        row[0] = 0.031f;
        row[1] = -0.02f;
        row[2] = 0.027f;
        row[3] = 0.036f;
        row[4] = -0.02f;
    }

    /// <summary>
    /// Returns the boxed float at typeSel and itemSel, which callers must unbox. For example,
    /// typeSel 1 and itemSel 3 give 0.04f.
    /// </summary>
    public static object getSelGoodfeel()
    {
        Array row = (Array)itemGoodfeels[typeSel];
        return row[itemSel];
    }
    
    /// <summary>
    /// Same two-step lookup on the names table; for example, typeSel 2 and itemSel 0 return row 2's
    /// first string.
    /// </summary>
    public static object getSelName()
    {
        Array row = (Array)itemNames[typeSel];
        return row[itemSel];

    }

    /// <summary>
    /// Returns a boxed int. For typeSel 1 and itemSel 3 it yields 1800 when the level is 1, and
    /// 3200 otherwise.
    /// </summary>
    public static object getSelPrice()
    {
        Array row = (Array)itemPrices[typeSel];
        return row[itemSel];

    }

}
