/*
 * Drives the car from four touch pads and the arrow keys. Each frame it first pushes and turns the
 * car's rigidbody by the static flags, then reads input to set those flags, so input acts one
 * frame later. Driving needs grounded, which the collision handler sets; rolling works in the air
 * too.
 */
using System;
using UnityEngine;

[Serializable]
public class playercontrol : MonoBehaviour
{
    public GameObject carbody;

    public GameObject wheel2;

    /// <summary>
    /// The input flags are static, so other scripts can read or set them; Start clears them, but
    /// Update rewrites them from input every frame.
    /// </summary>
    [NonSerialized]
    public static bool moveR;

    [NonSerialized]
    public static bool moveL;

    [NonSerialized]
    public static bool roll1;

    [NonSerialized]
    public static bool roll2;

    private float speed;

    /// <summary>
    /// Static and set only by OnCollisionEnter; Start leaves it alone, so it keeps its value across
    /// scene reloads.
    /// </summary>
    [NonSerialized]
    public static bool grounded;

    public playercontrol()
    {
        // Base drive speed; Update multiplies it by 200, giving a sideways force of 6000 per
        // second before scaling by frame time.
        speed=30;
    }

    public Joystick touchpad1;

    public Joystick touchpad2;

    public Joystick touchpad3;

    public Joystick touchpad4;

    public virtual void Start()
    {
        moveR=false;
        moveL=false;
        roll1=false;
        roll2=false;
    }

    public virtual void Update()
    {
        // Looked up by name every frame, replacing any object assigned in the Inspector.
        carbody=GameObject.Find("dodocar");
        wheel2=GameObject.Find("wheel2");
        if (grounded)
        {
            // Right has priority: if both moveR and moveL are set, only the positive x force is
            // applied.
            if (moveR)
            {
                // Scaled by frame time, e.g. 6000 × 0.02 s gives a force of 120 on a frame lasting
                // 0.02 s.
                carbody.rigidbody.AddForce(new Vector3(speed*200,0,0)*Time.deltaTime);
            }
            else if (moveL)
            {
                carbody.rigidbody.AddForce(new Vector3(-speed*200,0,0)*Time.deltaTime);
            }
        }
        // Not gated by grounded; roll1 applies negative z torque and wins over roll2 when both are
        // set.
        if (roll1)
        {
            carbody.rigidbody.AddTorque(new Vector3(0,0,-10000)*Time.deltaTime);
        }
        else if (roll2)
        {
            carbody.rigidbody.AddTorque(new Vector3(0,0,10000)*Time.deltaTime);
        }
        if (touchpad1.IsFingerDown())
        {
            if (grounded)
            {
                moveR=true;
            }
            else
            {
                moveR=false;
            }
        }
        else
        {
            moveR=false;
        }
        if (touchpad2.IsFingerDown())
        {
            if (grounded)
            {
                moveL=true;
            }
            else
            {
                moveL=false;
            }
        }
        else
        {
            moveL=false;
        }
        if (touchpad3.IsFingerDown())
        {
            roll1=true;
        }
        else
        {
            roll1=false;
        }
        if (touchpad4.IsFingerDown())
        {
            roll2=true;
        }
        else
        {
            roll2=false;
        }
        // Keyboard checks run after the touch pads and set moveR, moveL, roll1 and roll2 again, so
        // they count a held pad as well as its arrow key.
        if (Input.GetKey(KeyCode.RightArrow) || touchpad1.IsFingerDown())
        {
            if (grounded)
            {
                moveR=true;
            }
            else
            {
                moveR=false;
            }
        }
        else
        {
            moveR=false;
        }
        if (Input.GetKey(KeyCode.LeftArrow) || touchpad2.IsFingerDown())
        {
            if (grounded)
            {
                moveL=true;
            }
            else
            {
                moveL=false;
            }
        }
        else
        {
            moveL=false;
        }
        if (Input.GetKey(KeyCode.UpArrow) || touchpad3.IsFingerDown())
        {
            roll1=true;
        }
        else
        {
            roll1=false;
        }
        if (Input.GetKey(KeyCode.DownArrow) || touchpad4.IsFingerDown())
        {
            roll2=true;
        }
        else
        {
            roll2=false;
        }
    }

    /// <summary>
    /// grounded changes only on new contacts: touching any other object clears it, and leaving
    /// the ground never does.
    /// </summary>
    public virtual void OnCollisionEnter(Collision col)
    {
        // The match is exact, so any object whose name differs from ground, even by letter case,
        // counts as a non-ground contact.
        if (col.gameObject.name=="ground")
        {
            grounded=true;
        }
        else
        {
            grounded=false;
        }
    }
}
