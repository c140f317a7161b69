/*
 * Covers the screen with a texture whose alpha moves toward 0 or 1 on each GUI call. Start makes
 * it opaque and begins fading in, while fadeIn and fadeOut only flip the direction.
 */
using System;
using UnityEngine;

[Serializable]
public class BlackScreen : MonoBehaviour
{
    public Texture2D fadeOutTexture;
    public float fadeSpeed;
    public int drawDepth;
    private float alpha;
    private int fadeDir;

    public BlackScreen()
    {
        this.fadeSpeed = 0.3f;
        this.drawDepth = -1000;
        this.alpha = 1f;
        this.fadeDir = -1;
    }

    public virtual void OnGUI()
    {
        // A fadeDir of -1 lowers alpha and +1 raises it. At 0.3 per second a full fade needs about
        // 3.3 seconds of accumulated deltaTime, and the clamp then holds alpha at its end value.
        this.alpha += this.fadeDir * this.fadeSpeed * Time.deltaTime;
        this.alpha = Mathf.Clamp01(this.alpha);
        Color color = GUI.color;
        color.a = this.alpha;
        GUI.color = color;
        GUI.depth = this.drawDepth;
        GUI.DrawTexture(new Rect(0f, 0f, Screen.width, Screen.height), this.fadeOutTexture);
    }

    public virtual void fadeIn()
    {
        this.fadeDir = -1;
    }

    public virtual void fadeOut()
    {
        this.fadeDir = 1;
    }

    public virtual void Start()
    {
        this.alpha = 1f;
        this.fadeIn();
    }
}
