/*
 * Copies its configured group index into the shared selection when clicked.
 */
using System;
using UnityScript.Lang;
using UnityEngine;

[System.Serializable]
public class TalkTypeSel : MonoBehaviour{
    public		int type;
    
    public	void  OnClick (){
        TalkDialogData.typeSel = type;
    }
}
