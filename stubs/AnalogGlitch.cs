// Stand-in for the camera's analog-glitch image effect, a renderer's part that no registry serves:
// it keeps the four values that the glitch scripts set by name and draws nothing.
[System.Serializable]
public class AnalogGlitch : UnityEngine.MonoBehaviour
{
    public float horizontalShake;

    public float verticalJump;

    public float scanLineJitter;

    public float colorDrift;
}
