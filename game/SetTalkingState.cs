/*
 * Lets a clicked object set the shared isTalking flag, and keeps its collider disabled while an
 * answer is in progress.
 */
using System;
using UnityScript.Lang;
using UnityEngine;

[System.Serializable]
public class SetTalkingState : MonoBehaviour{
    public		bool talkstate ;
    
    public	void  OnClick (){
        TalkDialogData.isTalking = talkstate;
    }
    
    /// <summary>
    /// Checks the state before writing, so enabled changes only when isAnswering flips.
    /// </summary>
    public	void  Update (){
        if (TalkDialogData.isAnswering){
            if (collider.enabled){
                collider.enabled = false;}}
        else {
            if ( !collider.enabled){
                collider.enabled = true;}}}
}
