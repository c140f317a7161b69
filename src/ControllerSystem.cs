/*
 * Drives the object from the keyboard. Forward and back keys translate it one unit per second
 * along its local z, turn keys yaw it at rotateSpeed degrees per second, and eight wheel
 * transforms spin at 180 degrees per second to match. When the object turns in place, the two
 * wheel groups spin opposite ways, and holding back while turning reverses the yaw. An attached
 * AudioSource plays while any movement key is held and stops when all are released. Under player
 * control, time runs only while the cursor is locked.
 */
using System;
using UnityEngine;

[Serializable]
public class ControllerSystem : MonoBehaviour
{
    public Transform wheelRA;
    public Transform wheelRB;
    public Transform wheelLA;
    public Transform wheelLB;
    public Transform wheelRRA;
    public Transform wheelRRB;
    public Transform wheelRLA;
    public Transform wheelRLB;
    /// <summary>
    /// When false, Update skips all movement input and unlocks the cursor if it is locked.
    /// </summary>
    public bool playerControl;
    /// <summary>
    /// This is the yaw rate in degrees per second, scaled by deltaTime each frame.
    /// </summary>
    private int rotateSpeed;
    private Transform tr;
    private bool wasLocked;
    private bool playSound;

    public ControllerSystem()
    {
        this.playerControl = true;
        this.rotateSpeed = 35;
    }

    public virtual void Awake()
    {
        // tr is the transform that Update moves and turns. Awake runs before Update, so tr is set
        // first.
        this.tr = base.transform;
        // The cursor starts locked, because Update freezes time whenever player control is on and
        // the cursor is unlocked.
        Screen.lockCursor = true;
    }

    public virtual void Update()
    {
        if (this.playerControl)
        {
            if (Input.GetKey("z") || Input.GetKey("w") || Input.GetKey("up"))
            {
                // Translate without a Space argument moves along the local forward axis, one unit
                // per second of frame time.
                this.tr.Translate(Vector3.forward * Time.deltaTime);
                // Going forward, all eight wheels roll the same way, at 180 degrees per second
                // around their own x axis.
                this.wheelRA.transform.Rotate(180 * Time.deltaTime, 0f, 0f, Space.Self);
                this.wheelRB.transform.Rotate(180 * Time.deltaTime, 0f, 0f, Space.Self);
                this.wheelLA.transform.Rotate(180 * Time.deltaTime, 0f, 0f, Space.Self);
                this.wheelLB.transform.Rotate(180 * Time.deltaTime, 0f, 0f, Space.Self);
                this.wheelRRA.transform.Rotate(180 * Time.deltaTime, 0f, 0f, Space.Self);
                this.wheelRRB.transform.Rotate(180 * Time.deltaTime, 0f, 0f, Space.Self);
                this.wheelRLA.transform.Rotate(180 * Time.deltaTime, 0f, 0f, Space.Self);
                this.wheelRLB.transform.Rotate(180 * Time.deltaTime, 0f, 0f, Space.Self);
            }
            if (Input.GetKey("d") || Input.GetKey("right"))
            {
                // While a back key is held the yaw sign flips, so pressing right when reversing
                // turns the body the opposite way.
                if (!Input.GetKey("s") && !Input.GetKey("down"))
                {
                    this.tr.Rotate(0f, this.rotateSpeed * Time.deltaTime, 0f);
                }
                else
                {
                    this.tr.Rotate(0f, -this.rotateSpeed * Time.deltaTime, 0f);
                }
                // The wheels counter-spin only for a turn on the spot. When forward or back is
                // also held, those blocks already spin every wheel one way. Here wheelLA, wheelLB,
                // wheelRLA and wheelRLB roll forward and the other four roll back.
                if (!Input.GetKey("s") && !Input.GetKey("down") && (!Input.GetKey("z") && (!Input.GetKey("w") && (!Input.GetKey("up")))))
                {
                    this.wheelLA.transform.Rotate(180 * Time.deltaTime, 0f, 0f, Space.Self);
                    this.wheelLB.transform.Rotate(180 * Time.deltaTime, 0f, 0f, Space.Self);
                    this.wheelRA.transform.Rotate(-180 * Time.deltaTime, 0f, 0f, Space.Self);
                    this.wheelRB.transform.Rotate(-180 * Time.deltaTime, 0f, 0f, Space.Self);
                    this.wheelRLA.transform.Rotate(180 * Time.deltaTime, 0f, 0f, Space.Self);
                    this.wheelRLB.transform.Rotate(180 * Time.deltaTime, 0f, 0f, Space.Self);
                    this.wheelRRA.transform.Rotate(-180 * Time.deltaTime, 0f, 0f, Space.Self);
                    this.wheelRRB.transform.Rotate(-180 * Time.deltaTime, 0f, 0f, Space.Self);
                }
            }
            // This mirrors the right-turn block: q, a or left yaw the body negatively, and the
            // sign flips while a back key is held.
            if (Input.GetKey("q") || (Input.GetKey("a") || Input.GetKey("left")))
            {
                if (!Input.GetKey("s") && !Input.GetKey("down"))
                {
                    this.tr.Rotate(0f, -this.rotateSpeed * Time.deltaTime, 0f);
                }
                else
                {
                    this.tr.Rotate(0f, this.rotateSpeed * Time.deltaTime, 0f);
                }
                // The same turn-on-the-spot spin runs here with the two wheel groups swapped.
                if (!Input.GetKey("s") && !Input.GetKey("down") && (!Input.GetKey("z") && (!Input.GetKey("w") && (!Input.GetKey("up")))))
                {
                    this.wheelRA.transform.Rotate(180 * Time.deltaTime, 0f, 0f, Space.Self);
                    this.wheelRB.transform.Rotate(180 * Time.deltaTime, 0f, 0f, Space.Self);
                    this.wheelLA.transform.Rotate(-180 * Time.deltaTime, 0f, 0f, Space.Self);
                    this.wheelLB.transform.Rotate(-180 * Time.deltaTime, 0f, 0f, Space.Self);
                    this.wheelRRA.transform.Rotate(180 * Time.deltaTime, 0f, 0f, Space.Self);
                    this.wheelRRB.transform.Rotate(180 * Time.deltaTime, 0f, 0f, Space.Self);
                    this.wheelRLA.transform.Rotate(-180 * Time.deltaTime, 0f, 0f, Space.Self);
                    this.wheelRLB.transform.Rotate(-180 * Time.deltaTime, 0f, 0f, Space.Self);
                }
            }
            // The back keys move the object along local -z and roll every wheel backward. If
            // forward is also held, the translations and wheel spins of the two blocks cancel out.
            if (Input.GetKey("s") || Input.GetKey("down"))
            {
                this.tr.Translate(-Vector3.forward * Time.deltaTime);
                this.wheelRA.transform.Rotate(-180 * Time.deltaTime, 0f, 0f, Space.Self);
                this.wheelRB.transform.Rotate(-180 * Time.deltaTime, 0f, 0f, Space.Self);
                this.wheelLA.transform.Rotate(-180 * Time.deltaTime, 0f, 0f, Space.Self);
                this.wheelLB.transform.Rotate(-180 * Time.deltaTime, 0f, 0f, Space.Self);
                this.wheelRRA.transform.Rotate(-180 * Time.deltaTime, 0f, 0f, Space.Self);
                this.wheelRRB.transform.Rotate(-180 * Time.deltaTime, 0f, 0f, Space.Self);
                this.wheelRLA.transform.Rotate(-180 * Time.deltaTime, 0f, 0f, Space.Self);
                this.wheelRLB.transform.Rotate(-180 * Time.deltaTime, 0f, 0f, Space.Self);
            }
            // The lock is requested again on every frame under player control.
            Screen.lockCursor = true;
            if (!Screen.lockCursor && this.wasLocked)
            {
                this.wasLocked = false;
            }
            else
            {
                if (Screen.lockCursor && !this.wasLocked)
                {
                    this.wasLocked = true;
                }
            }

            // playSound records that playback was started, so Play is called once when movement
            // begins rather than on every frame a key is held.
            if (!this.playSound && (Input.GetKey("z") || Input.GetKey("w") || Input.GetKey("up") || Input.GetKey("d") || Input.GetKey("right") || Input.GetKey("q") || Input.GetKey("a") || Input.GetKey("left") || Input.GetKey("s") || Input.GetKey("down")))
            {
                this.playSound = true;
                base.audio.Play();
            }
            // Playback stops and playSound clears only when every movement key is up and the clip
            // is playing.
            if (this.playSound && base.audio.isPlaying && !Input.GetKey("z") && !Input.GetKey("w") && !Input.GetKey("up") && !Input.GetKey("d") && !Input.GetKey("right") && !Input.GetKey("q") && !Input.GetKey("a") && !Input.GetKey("left") && !Input.GetKey("s") && !Input.GetKey("down"))
            {
                this.playSound = false;
                base.audio.Stop();
            }
        }
        // This block runs even without player control. Turning control off unlocks the cursor.
        // Under control, an unlocked cursor sets timeScale to 0 and a locked one sets it back to
        // 1. Without control and with the cursor already unlocked, timeScale is left as it was.
        if (!this.playerControl && Screen.lockCursor)
        {
            Screen.lockCursor = false;
        }
        else
        {
            if (this.playerControl && !Screen.lockCursor)
            {
                Time.timeScale = 0f;
            }
            else
            {
                if (this.playerControl && Screen.lockCursor)
                {
                    Time.timeScale = 1f;
                }
            }
        }
    }
}
