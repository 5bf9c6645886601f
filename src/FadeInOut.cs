/*
 * Draws a full-screen texture with an opacity that changes on every OnGUI call, fading in or out
 * depending on the sign of fadeDir.
 */
using UnityEngine;

[System.Serializable]
public class FadeInOut : UnityEngine.MonoBehaviour
{
    public Texture2D fadeTexture;

    public float fadeSpeed;

    public int drawDepth;

    private float alpha;

    public int fadeDir;

    public FadeInOut()
    {
        fadeSpeed = 0.2f;

        drawDepth = -1000;

        fadeDir = -1;
    }

    //<summary>
    // OnGUI is called for rendering and handling GUI events
    //</summary>
    public virtual void OnGUI()
    {
        // With the default fadeDir of -1, the subtraction raises alpha from 0 by 0.2 × deltaTime
        // per call. OnGUI runs several times per frame, so the fade moves faster than deltaTime
        // alone suggests.
        alpha -= fadeDir * fadeSpeed * UnityEngine.Time.deltaTime;

        alpha = UnityEngine.Mathf.Clamp01(alpha);

        UnityEngine.Color color = GUI.color;

        color.a = alpha;

        GUI.color = color;

        // A depth of -1000 draws this over any OnGUI output that has a higher depth.
        UnityEngine.GUI.depth = drawDepth;

        UnityEngine.GUI.DrawTexture(new Rect
                     (
                     0,
                     0,
                     Screen.width,
                     Screen.height
                     ), fadeTexture);
    }

    public virtual void Main()
    {
        return;
    }
}
