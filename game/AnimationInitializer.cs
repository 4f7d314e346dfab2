/*
 * At start, moves the listed level 1 and level 2 clips onto animation layer 5. When played, they
 * take precedence over clips on lower layers.
 */
using System;
using UnityEngine;

using Boo.Lang.Runtime;
[Serializable]
public class AnimationInitializer : MonoBehaviour
{
    public virtual void Start()
    {
        // Every name must exist as a clip on this object's Animation. A missing name makes the
        // indexer return null, and the assignment throws, so the remaining lines are skipped.
        this.animation["level1hi"].layer = 5;
        this.animation["level1sayno"].layer = 5;
        this.animation["level1eat"].layer = 5;
        this.animation["level1drink"].layer = 5;
        this.animation["level1turnright"].layer = 5;
        this.animation["level1turnleft"].layer = 5;
        this.animation["level1modelgo"].layer = 5;
        this.animation["level1modelstop"].layer = 5;

        this.animation["level2hi"].layer = 5;
        this.animation["level2eat"].layer = 5;
        this.animation["level2drink"].layer = 5;
        this.animation["level2zuo2gui"].layer = 5;
        this.animation["level2paizao"].layer = 5;
        this.animation["level2kiss"].layer = 5;
        this.animation["level2chibinggun"].layer = 5;
        this.animation["level2gui2zuo"].layer = 5;
        this.animation["level2zuo2pa"].layer = 5;
        this.animation["level2titui"].layer = 5;
        this.animation["level2addoil"].layer = 5;
        this.animation["level2pa2zuo"].layer = 5;
        this.animation["level2pa2gui"].layer = 5;
        this.animation["level2gu2pa"].layer = 5;
    }

}
