/*
 * Copies its configured item index into the shared selection when clicked.
 */
using System;
using UnityScript.Lang;
using UnityEngine;

[System.Serializable]
public class TalkItemSel : MonoBehaviour{
    public		int item;
    
    public	void  OnClick (){
        TalkDialogData.itemSel = item;
    }
}
