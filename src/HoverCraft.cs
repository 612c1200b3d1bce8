/*
 * Floats a rigidbody at hoverHeight by raycasting down from each thruster point every physics step
 * and applying a damped spring force there. It also spins two propellers found by name, plays the
 * propp clip, and shifts its pitch through enginerev and enginerevdown.
 */
using System;
using System.Collections;
using UnityEngine;
[Serializable]
public class HoverCraft : MonoBehaviour
{
    public float driveForce;

    public float hoverHeight;

    public float thrustForce;

    public float steerForce;

    public float steerPosZ;

    public float damping;

    public Vector3[] thrusters;

    public int propspeed;

    public AudioClip propp;

    public int Pitch;

    public float Pitchincrease;

    public HoverCraft()
    {
        propspeed = 60;
        Pitch = 1;
        Pitchincrease = 0.01f;
    }

    public virtual void Start()
    {
        audio.clip = propp;
        audio.Play();
    }

    public virtual void enginerev()
    {
        // The limit is checked before the step, so pitch can end just above 4; from Pitchincrease
        // 0.01 one call gives 0.10 and pitch 1.05.
        if (!(audio.pitch >= 4))
        {
            Pitchincrease += 0.09f;
            audio.pitch = Pitch + Pitchincrease * 0.5f;
        }
    }

    public virtual void enginerevdown()
    {
        if (!(audio.pitch <= 1))
        {
            Pitchincrease -= 0.1f;
            audio.pitch = Pitch + Pitchincrease * 0.5f;
        }
    }

    public virtual void FixedUpdate()
    {
        // Turns each prop propspeed degrees about its local z axis every fixed step.
        GameObject.Find("prop1").transform.Rotate(0, 0, propspeed);
        GameObject.Find("prop2").transform.Rotate(0, 0, propspeed);
        var hit = new RaycastHit();
        for (var i = 0; i < thrusters.Length; i++)
        {
            var t = transform.TransformPoint(thrusters[i]);
            if (Physics.Raycast(t, -transform.up, out hit))
            {
                // Positive when the ground is nearer than hoverHeight: with hoverHeight 2 and a
                // hit at 1.5 the push is thrustForce*0.5 upward, and beyond 2 it pulls down.
                var force = hoverHeight - hit.distance;
                var relVel = rigidbody.GetRelativePointVelocity(t).y;
                // The damping term opposes vertical velocity so the craft settles instead of
                // bouncing.
                rigidbody.AddForceAtPosition(transform.up * (thrustForce * force - relVel * damping), t);
            }
        }
    }

    public virtual void OnDrawGizmos()
    {
        for (var i = 0; i < thrusters.Length; i++)
            Gizmos.DrawWireSphere(transform.TransformPoint(thrusters[i]), 0.1f);
    }

    public virtual IEnumerator OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.name == "pylon1" || collision.gameObject.name == "pylon2" || collision.gameObject.name == "pylon3" || collision.gameObject.name == "pylon4" || collision.gameObject.name == "pylon5" || collision.gameObject.name == "pylon6")
        {
            Debug.Log("hit the pylon");
            // Waits two seconds after logging; nothing runs after the wait.
            yield return new WaitForSeconds(2);
        }
    }

    public virtual void Main()
    {
    }
}
