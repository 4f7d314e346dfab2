/*
 * Plain serializable record of two strings and a response array, with no logic.
 */
using System;
using Boo.Lang;
using UnityEngine;

[Serializable()]
public class QuestionData
{
  public System.String message;

  public System.String audio;

  public ResponseType[] responseArr;

}
