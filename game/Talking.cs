/*
 * Declares static slots for the current topic and question, shared across components.
 */
using System;
using UnityScript.Lang;
using UnityEngine;

[System.Serializable]
public class Talking : MonoBehaviour{
    [System.NonSerialized]
    public static  TopicData curTopicData ;
    [System.NonSerialized]
    public static  QuestionData curQuestion ;
}
