/*
 * Loops level2idle on layer -1, below the default layer 0. Each time the clip ends, it calls
 * ResetCamera on the main camera's MoveCamera2, if one is present, and then queues the clip again.
 */
using System;
using UnityEngine;

using Boo.Lang.Runtime;
[Serializable]
public class Idle2 : MonoBehaviour
{
    MoveCamera2 move2;
    public virtual void Start()
    {
        this.animation["level2idle"].layer = -1;
        this.animation.PlayQueued("level2idle");
        move2 = (MoveCamera2) Camera.main.GetComponent("MoveCamera2");
    }
    public virtual void Update()
    {
        if (!this.animation.isPlaying)
        {
            if (move2 != null)
                move2.ResetCamera();
            this.animation.PlayQueued("level2idle");
        }
    }
}
