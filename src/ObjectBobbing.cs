/*
 * Makes an object drift along three independent sine waves around its parent's origin. At start,
 * each component picks a random frequency per axis between MotionMinScale and MotionMaxScale.
 * Every Update then overwrites the whole local position with amplitude × sin(time × frequency).
 * The Visible variant does the same, but only while a camera can see its renderer, as tracked by
 * the visibility callbacks.
 */
using UnityEngine;

[System.Serializable]
public class ObjectBobbing_Position_Sine : UnityEngine.MonoBehaviour
{
    public float heightScale;

    public float wideScale;

    public float farScale;

    public float xScale;

    public float yScale;

    public float zScale;

    /// <summary>
    /// Upper bound for the random frequencies picked in Start; MotionMinScale is the lower bound.
    /// </summary>
    public float MotionMaxScale;

    public float MotionMinScale;

    public ObjectBobbing_Position_Sine()
    {
        heightScale = 1f;

        wideScale = 1f;

        farScale = 1f;

        xScale = 1f;

        yScale = 1f;

        zScale = 1f;

        MotionMaxScale = 1f;

        MotionMinScale = 0.01f;
    }

    //When Game Starts.
    public virtual void Start()
    {
        // These replace any frequencies set in the inspector, so only the Min and Max scales
        // control the speed. The pairing crosses axes: xScale drives height (y), and yScale drives
        // x. For example, a frequency of 0.01 gives a period of 2π / 0.01 ≈ 628 seconds.
        xScale = UnityEngine.Random.Range
                     (
                     MotionMinScale,
                     MotionMaxScale
                     );

        yScale = UnityEngine.Random.Range
                     (
                     MotionMinScale,
                     MotionMaxScale
                     );

        zScale = UnityEngine.Random.Range
                     (
                     MotionMinScale,
                     MotionMaxScale
                     );
    }

    //Every Frame
    public virtual void Update()
    {
        float height;

        float wide;

        float far;

        // All three axes are written, so any local offset set in the editor is lost on the first
        // frame. The object swings between −scale and +scale around the parent's origin. For
        // example, with heightScale 2 and xScale 0.5, at time π y = 2 × sin(π/2) = 2.
        wide =
            wideScale * UnityEngine.Mathf.Sin(UnityEngine.Time.time * yScale);

        far =
            farScale * UnityEngine.Mathf.Sin(UnityEngine.Time.time * zScale);

        height =
            heightScale * UnityEngine.Mathf.Sin(UnityEngine.Time.time * xScale);

        UnityEngine.Vector3 localPosition =
            base.transform.localPosition;

        localPosition.y = height;

        localPosition.x = wide;

        localPosition.z = far;

        base.transform.localPosition = localPosition;
    }

    public virtual void Main()
    {
        return;
    }
}

[System.Serializable]
public class ObjectBobbing_Position_SineVisible : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Set only by the visibility callbacks. It starts false, so no motion happens until the
    /// renderer is first reported visible.
    /// </summary>
    public bool onoff;

    public float heightScale;

    public float wideScale;

    public float farScale;

    public float xScale;

    public float yScale;

    public float zScale;

    public float MotionMaxScale;

    public float MotionMinScale;

    public ObjectBobbing_Position_SineVisible()
    {
        heightScale = 1f;

        wideScale = 1f;

        farScale = 1f;

        xScale = 1f;

        yScale = 1f;

        zScale = 1f;

        MotionMaxScale = 1f;

        MotionMinScale = 0.01f;
    }

    //When Game Starts.
    public virtual void Start()
    {
        xScale = UnityEngine.Random.Range
                     (
                     MotionMinScale,
                     MotionMaxScale
                     );

        yScale = UnityEngine.Random.Range
                     (
                     MotionMinScale,
                     MotionMaxScale
                     );

        zScale = UnityEngine.Random.Range
                     (
                     MotionMinScale,
                     MotionMaxScale
                     );
    }

    //<summary>
    // OnBecameVisible is called when the renderer became visible by any camera
    //</summary>
    public virtual void OnBecameVisible()
    {
        // Unity sends this only to scripts on the object that has the renderer, and a Scene view
        // camera in the editor also counts as seeing it.
        onoff = true;
    }

    //<summary>
    // OnBecameInvisible is called when the renderer is no longer visible by any camera
    //</summary>
    public virtual void OnBecameInvisible()
    {
        onoff = false;
    }

    //<summary>
    // Every Frame
    //</summary>
    public virtual void Update()
    {
        float height;

        float wide;

        float far;

        // Time.time keeps running while the object is hidden, so it jumps to the current sine value
        // when it next becomes visible.
        if (onoff)
        {
            wide =
                wideScale * UnityEngine.Mathf.Sin(UnityEngine.Time.time * yScale);

            far =
                farScale * UnityEngine.Mathf.Sin(UnityEngine.Time.time * zScale);

            height =
                heightScale * UnityEngine.Mathf.Sin(UnityEngine.Time.time * xScale);

            // Same overwrite of all three local axes as the plain variant, with the same crossed
            // pairing of frequency fields to axes.
            UnityEngine.Vector3 localPosition =
                base.transform.localPosition;

            localPosition.y = height;

            localPosition.x = wide;

            localPosition.z = far;

            base.transform.localPosition = localPosition;
        }
    }

    public virtual void Main()
    {
        return;
    }
}
