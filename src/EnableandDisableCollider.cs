/*
 * Trigger-driven switches plus one scripted camera glitch. Each trigger class turns the component
 * or object set in the inspector on when a collider enters this object's trigger, and off when one
 * leaves. The Player variants react only to colliders tagged exactly "Player". Enable_Glitch steps
 * the main camera's AnalogGlitch settings through three fixed stages as soon as it starts. The
 * classes share no state.
 */
using Boo.Lang.Runtime;

[System.Serializable]
public class Enable_Component_Collide : UnityEngine.MonoBehaviour
{
    public UnityEngine.Component a;

    /// <summary>
    /// Any collider counts here, so with two colliders inside, the first one to leave disables a
    /// even though the other is still in the trigger.
    /// </summary>
    public virtual void OnTriggerEnter(UnityEngine.Collider other)
    {
        // Component itself has no enabled property, while Behaviour, Renderer and Collider each
        // declare their own, so the flag is set by name at runtime. This lets a hold any of them,
        // but a component without such a property is only found out when the trigger fires.
        RuntimeServices.SetProperty(a, "enabled", true);
    }

    public virtual void OnTriggerExit(UnityEngine.Collider other)
    {
        RuntimeServices.SetProperty(a, "enabled", false);
    }

    public virtual void Main()
    {
        return;
    }
}

[System.Serializable]
public class Enable_Component_PlayerCollide : UnityEngine.MonoBehaviour
{
    public UnityEngine.Component a;

    public virtual void OnTriggerEnter(UnityEngine.Collider other)
    {
        // The tag check is an exact, case-sensitive string comparison, and it applies on both
        // enter and exit, so other colliders never toggle a.
        if (other.gameObject.tag == "Player")
        { RuntimeServices.SetProperty(a, "enabled", true); }
    }

    public virtual void OnTriggerExit(UnityEngine.Collider other)
    {
        if (other.gameObject.tag == "Player")
        { RuntimeServices.SetProperty(a, "enabled", false); }
    }

    public virtual void Main()
    {
        return;
    }
}

[System.Serializable]
public class Enable_Glitch : UnityEngine.MonoBehaviour
{
    public float s;

    //When Game Starts.
    public virtual System.Collections.IEnumerator Start()
    {
        // The camera and its AnalogGlitch component are looked up by tag and type name on every
        // write, so a camera tagged MainCamera must exist when this runs. scanLineJitter is not
        // set in this first stage and keeps whatever value it already had.
        RuntimeServices.SetProperty(UnityEngine.GameObject.FindWithTag("MainCamera").GetComponent("AnalogGlitch"), "horizontalShake", 1);

        RuntimeServices.SetProperty(UnityEngine.GameObject.FindWithTag("MainCamera").GetComponent("AnalogGlitch"), "verticalJump", 0.5f);

        RuntimeServices.SetProperty(UnityEngine.GameObject.FindWithTag("MainCamera").GetComponent("AnalogGlitch"), "colorDrift", 1);

        // Start runs as a coroutine, so these waits delay only the later stages and not the rest
        // of the scene's startup.
        yield return new UnityEngine.WaitForSeconds(1);

        RuntimeServices.SetProperty(UnityEngine.GameObject.FindWithTag("MainCamera").GetComponent("AnalogGlitch"), "horizontalShake", 0.5f);

        RuntimeServices.SetProperty(UnityEngine.GameObject.FindWithTag("MainCamera").GetComponent("AnalogGlitch"), "scanLineJitter", 0.2f);

        RuntimeServices.SetProperty(UnityEngine.GameObject.FindWithTag("MainCamera").GetComponent("AnalogGlitch"), "verticalJump", 0.1f);

        RuntimeServices.SetProperty(UnityEngine.GameObject.FindWithTag("MainCamera").GetComponent("AnalogGlitch"), "colorDrift", 0.6f);

        yield return new UnityEngine.WaitForSeconds(0.5f);

        RuntimeServices.SetProperty(UnityEngine.GameObject.FindWithTag("MainCamera").GetComponent("AnalogGlitch"), "horizontalShake", 0.03f);

        RuntimeServices.SetProperty(UnityEngine.GameObject.FindWithTag("MainCamera").GetComponent("AnalogGlitch"), "scanLineJitter", 0.02f);

        RuntimeServices.SetProperty(UnityEngine.GameObject.FindWithTag("MainCamera").GetComponent("AnalogGlitch"), "colorDrift", 0.05f);

        // These last values stay in place after the coroutine ends, because nothing here restores
        // them.
        RuntimeServices.SetProperty(UnityEngine.GameObject.FindWithTag("MainCamera").GetComponent("AnalogGlitch"), "verticalJump", 0);

        yield break;
    }

    public virtual void Main()
    {
        return;
    }
}

[System.Serializable]
public class Enable_Object_Collide : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject z;

    /// <summary>
    /// Like Enable_Component_Collide, this has no tag check, so any collider entering or leaving
    /// toggles z.
    /// </summary>
    public virtual void OnTriggerEnter(UnityEngine.Collider other)
    {
        z.SetActive(true);
    }

    public virtual void OnTriggerExit(UnityEngine.Collider other)
    {
        z.SetActive(false);
    }

    public virtual void Main()
    {
        return;
    }
}

[System.Serializable]
public class Enable_Object_PlayerCollide : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject x;

    public virtual void OnTriggerEnter(UnityEngine.Collider other)
    {
        if (other.gameObject.tag == "Player")
        { x.SetActive(true); }
    }

    public virtual void OnTriggerExit(UnityEngine.Collider other)
    {
        if (other.gameObject.tag == "Player")
        { x.SetActive(false); }
    }

    public virtual void Main()
    {
        return;
    }
}
