/*
 * At start, deactivates up to five assigned objects. Empty slots are skipped, so fewer than five
 * may be set.
 */
using System;
using UnityEngine;

using Boo.Lang.Runtime;
[Serializable]
public class DisableObjectOnStart : MonoBehaviour
{
    public GameObject obj1;
    public GameObject obj2;
    public GameObject obj3;
    public GameObject obj4;
    public GameObject obj5;
    /// <summary>
    /// Because this is Start, it runs after the Awake calls of objects in the loaded scene.
    /// </summary>
    public virtual void Start()
    {
        if (obj1 != null)
            obj1.gameObject.active = false;
        if (obj2 != null)
            obj2.gameObject.active = false;
        if (obj3 != null)
            obj3.gameObject.active = false;
        if (obj4 != null)
            obj4.gameObject.active = false;
        if (obj5 != null)
            obj5.gameObject.active = false;

    }

}
