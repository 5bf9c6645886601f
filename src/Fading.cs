/// <summary>
/// Starts covered (alpha 1). At fadeSpeed 2.5 the reveal takes 0.4 seconds.
/// </summary>
[System.Serializable]
public class Fading : UnityEngine.MonoBehaviour
{
    public UnityEngine.Texture2D fadeOutTexture;

    public float fadeSpeed;

    private int drawDepth;

    private float alpha;

    private
    int
    fadeDir;

    public Fading()
    {
        fadeSpeed = 2.5f;

        drawDepth = -1000;

        alpha = 1f;

        fadeDir = -1;
    }

    //<summary>
    // OnGUI is called for rendering and handling GUI events
    //</summary>
    public virtual void OnGUI()
    {
        UnityEngine.Color color;

        alpha += fadeDir * fadeSpeed * UnityEngine.Time.deltaTime;

        alpha = UnityEngine.Mathf.Clamp01(alpha);

        // Keeps the current GUI tint and replaces only its alpha.
        color =
            new UnityEngine.Color(
                UnityEngine.GUI.color.r,
                UnityEngine.GUI.color.g,
                UnityEngine.GUI.color.b,
                alpha
            );

        UnityEngine.GUI.color = color;

        UnityEngine.GUI.depth = drawDepth;

        UnityEngine.GUI.DrawTexture(new UnityEngine.Rect
                     (
                     0,
                     0,
                     UnityEngine.Screen.width,
                     UnityEngine.Screen.height
                     ), fadeOutTexture);
    }

    //<summary>
    // Sets the fade direction and returns the fade speed.
    //</summary>
    public virtual float BeginFade(int direction)
    {
        // 1 fades back to covered and -1 reveals. The return value is fadeSpeed, not a duration; a
        // full fade lasts 1 / fadeSpeed seconds.
        fadeDir = direction;

        return fadeSpeed;
    }

    //<summary>
    // OnLevelWasLoaded is called when a level is loaded.
    //</summary>
    public virtual void OnLevelWasLoaded()
    {
        // Only the direction is reset; alpha keeps its current value.
        BeginFade(-1);

        return;
    }

    public virtual void Main()
    {
        return;
    }
}
