/*
 * Maps a ResponseType to a display name, to an animation clip name for one of three levels, and to
 * a float from a fixed table. getResponseTypeAnimation builds on getResponseTypeName.
 * getResponseTypeGoodfeel indexes goodfeel directly by the enum's integer value.
 */
using System;
using UnityScript.Lang;
using UnityEngine;

[System.Serializable]
public class Response : MonoBehaviour{
    /// <summary>
    /// Fourteen entries, the same count as the cases named in getResponseTypeName. Any enum value
    /// outside 0 to 13 throws IndexOutOfRangeException in getResponseTypeGoodfeel.
    /// </summary>
    [System.NonSerialized]
    public static float[] goodfeel = new float[]{0.009f, -0.01f, -0.02f, 0.007f, 0.005f, -0.03f, 0.01f, 0.009f, -0.02f, 0.011f, -0.015f, -0.01f, -0.02f, 0.006f};
    /// <summary>
    /// Values the switch does not list return an empty string. Dispointed returns "Dispoint", not
    /// its enum spelling.
    /// </summary>
    public static String  getResponseTypeName (ResponseType t){
        String ResponseName = String.Empty;
        switch (t) {
            case ResponseType.Happy:
                ResponseName = "Happy";
                break;
            case ResponseType.Dispise:
                ResponseName = "Dispise";
                break;
            case ResponseType.Angry:
                ResponseName = "Angry";
                break;
            case ResponseType.Smile:
                ResponseName = "Smile";
                break;
            case ResponseType.Agree:
                ResponseName = "Agree";
                break;
            case ResponseType.Frustrated:
                ResponseName = "Frustrated";
                break;
            case ResponseType.Shame:
                ResponseName = "Shame";
                break;
            case ResponseType.Laugh:
                ResponseName = "Laugh";
                break;
            case ResponseType.Dispointed:
                ResponseName = "Dispoint";
                break;
            case ResponseType.Kiss:
                ResponseName = "Kiss";
                break;
            case ResponseType.Helpless:
                ResponseName = "Helpless";
                break;
            case ResponseType.Yawn:
                ResponseName = "Yawn";
                break;
            case ResponseType.Dejected:
                ResponseName = "Dejected";
                break;
            case ResponseType.Joyful:
                ResponseName = "Joyful";
                break;
            default:
                break;}
        return ResponseName;}
    /// <summary>
    /// Only levels 0 to 2 produce a name; any other level returns null. Example: Angry at level 1
    /// gives "Mood1Angry", and Dispointed at level 0 gives "Mood0Dispoint".
    /// </summary>
    public static String  getResponseTypeAnimation (ResponseType t, int level){
        String RespName = null;
        if ((level >= 0) && (level <= 2)){
            String a = getResponseTypeName(t);
            RespName = ("Mood" + level + a);}
        return RespName;}
    public static float  getResponseTypeGoodfeel (ResponseType t){
        return goodfeel[(int)t];}
}
