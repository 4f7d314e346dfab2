/*
 * Plays random idle clips from two sets, xia and up, and switches sets every 10 to 19 seconds
 * through a transition clip.
 */
using System;
using UnityEngine;

using Boo.Lang.Runtime;
using UnityScript.Lang;
using Array = UnityScript.Lang.Array;
[Serializable]
public class Idle : MonoBehaviour
{
    /// <summary>
    /// This field is static, so setting it halts the idle logic of every Idle instance at once.
    /// </summary>
    public static bool stopIdle = false;
    public float dur;
    /// <summary>
    /// Selects the active set: 0 picks from xia and 1 picks from up.
    /// </summary>
    public int last = 0;
    public float crossFadeTime;
    Array xia;
    Array up;
    public virtual void Start()
    {
        xia = new Array();
        xia.length = 4;
        xia[0] = "idlexiaslow";
        xia[1] = "idlexianormal";
        xia[2] = "idlexiafast";
        xia[3] = "idletitui";
        up = new Array();
        up.length = 4;
        up[0] = "idleupslow";
        up[1] = "idleupnormal";
        up[2] = "idleupfast";
        up[3] = "idleupxiong";
        // WrapMode.Once makes each clip stop at its end, so isPlaying turns false and Update can
        // queue the next clip.
        this.animation.wrapMode = WrapMode.Once;
        last = 0;
        // The integer Random.Range gives 10 to 19 seconds until the next set switch.
        dur = UnityEngine.Random.Range(10, 20);


    }
    public virtual void Update()
    {
        if (!stopIdle)
        {
            // Yields 0 to 3, matching the four entries of each set. It is rolled every frame but
            // used only when a clip is queued.
            int j = UnityEngine.Random.Range(0, 4);
            if (dur > 0)
            {
                dur -= Time.deltaTime;

            }
            else if (!this.animation.isPlaying)
            {
                dur = UnityEngine.Random.Range(10, 20);
                // Flips the set and queues its entry transition. For example, a change from 1 to 0
                // queues idleup2xia, after which xia clips play.
                if (last == 0)
                    last = 1;
                else
                    last = 0;
                if (last == 0)
                    this.animation.CrossFadeQueued("idleup2xia", 0.8f, QueueMode.CompleteOthers);
                else
                    this.animation.CrossFadeQueued("idlexia2up", 0.8f, QueueMode.CompleteOthers);
                // Returning here keeps a set clip from being queued on top of the transition in
                // the same frame.
                return;
            }
            if (!this.animation.isPlaying)
                if (last == 0)
                {
                    this.animation.CrossFadeQueued((string)xia[j], crossFadeTime, QueueMode.CompleteOthers);
                }
                else
                {
                    this.animation.CrossFadeQueued((string)up[j], crossFadeTime, QueueMode.CompleteOthers);
                }
        }

    }

    public Idle()
    {
    }
}
