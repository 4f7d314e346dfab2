/*
 * Scales the object to the screen's pixel width and height, once at start; later resizes are not
 * followed.
 */
using System;
using UnityEngine;

using Boo.Lang.Runtime;
[Serializable]
public class FixScreen : MonoBehaviour
{
    public virtual void Start()
    {
        this.transform.localScale = new Vector3(Screen.width, Screen.height, 1);

    }

}
