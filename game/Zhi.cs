/*
 * Drives one die. It spins in place with gravity off until GameStat.go turns true, then gets
 * random forces once and falls under physics.
 */
using System;
using UnityEngine;

using Boo.Lang.Runtime;
[Serializable]
public class Zhi : MonoBehaviour
{

    /// <summary>
    /// Set when the throw is applied; nothing in this class sets it back to false.
    /// </summary>
    public bool thrown = false;
    public Vector3 myOldPosition;
    public Quaternion myOldRotation;
    public AudioSource rotateSound;
    public virtual void Awake()
    {
        myOldPosition = this.transform.position;
        myOldRotation = this.transform.rotation;
        rotateSound = (AudioSource) this.GetComponent("AudioSource");
        if (rotateSound != null)
            rotateSound.Stop();
    }
    public virtual void Start()
    {
        // Gravity stays off so the spinning die hovers; it is switched on only at the throw.
        this.rigidbody.useGravity = false;
    }
    public virtual void Update()
    {
        if (!thrown)
        {
            this.transform.Rotate(1000 * Vector3.right * Time.deltaTime, Space.World);
            this.rigidbody.angularVelocity = 100 * Vector3.right;
            // The sound plays only when PlayerData sound is on and it is not already playing, so
            // it is not restarted every frame. After the throw it is paused.
            if (rotateSound != null && PlayerData.getSound() && !rotateSound.isPlaying)
                rotateSound.Play();
        }
        else
        {
            if (rotateSound != null)
                rotateSound.Pause();
        }

        if (!thrown && GameStat.go)
        {
            // Integer Random.Range excludes its upper bound, so the forward force is 40 to 399 and
            // the sideways push below is -10 to 9.
            int forwardForce = UnityEngine.Random.Range(40, 400);
            this.rigidbody.useGravity = true;
            this.rigidbody.AddForce(forwardForce * Vector3.forward);
            this.rigidbody.AddTorque(2000 * Vector3.right);
            int sideForce = UnityEngine.Random.Range(-10, 10);
            this.rigidbody.AddForce(sideForce * Vector3.right);
            int forwardTorque = UnityEngine.Random.Range(0, 2) * 30;
            this.rigidbody.AddTorque(forwardTorque * Vector3.forward);
            thrown = true;
        }

    }

}
