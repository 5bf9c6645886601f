/*
 * Drives the main camera's AnalogGlitch effect from triggers and from startup. Every write looks
 * up the camera tagged MainCamera and its component named AnalogGlitch, then sets the properties
 * horizontalShake, scanLineJitter, verticalJump and colorDrift by name. The timed classes run as
 * coroutines: they apply the inspector's stage values, wait, and then write a fixed resting set
 * (0.006, 0.09, 0.03, 0). Most classes end that way, some first switch to scene loading, and the
 * ONperma variant leaves its values in place. The classes share no fields, only the one camera
 * component that they all overwrite.
 */
using System.Collections;
using Boo.Lang.Runtime;

[System.Serializable]
public class GlitchTrigger_OnCollide : UnityEngine.MonoBehaviour
{
    public float glitchduration1;

    public float d1_HS;

    public float d1_VJ;

    public float d1_SL;

    public float d1_CD;

    public float glitchduration2;

    public float d2_HS;

    public float d2_VJ;

    public float d2_SL;

    public float d2_CD;

    /// <summary>
    /// Unity runs this enter handler as a coroutine, and each entry starts a separate one. If a
    /// collider enters again before the first run finishes, the two runs interleave. The older
    /// run's later writes can then cut the newer stage short.
    /// </summary>
    public virtual IEnumerator OnTriggerEnter(UnityEngine.Collider other)
    {
        // A camera tagged MainCamera with an AnalogGlitch component must exist, since every write
        // repeats this lookup.
        RuntimeServices.SetProperty(UnityEngine.GameObject.FindWithTag("MainCamera").GetComponent("AnalogGlitch"), "horizontalShake", d1_HS);

        RuntimeServices.SetProperty(UnityEngine.GameObject.FindWithTag("MainCamera").GetComponent("AnalogGlitch"), "scanLineJitter", d1_SL);

        RuntimeServices.SetProperty(UnityEngine.GameObject.FindWithTag("MainCamera").GetComponent("AnalogGlitch"), "verticalJump", d1_VJ);

        RuntimeServices.SetProperty(UnityEngine.GameObject.FindWithTag("MainCamera").GetComponent("AnalogGlitch"), "colorDrift", d1_CD);

        // Stage one lasts glitchduration1 seconds. Stage two then replaces all four values with
        // the d2 set for glitchduration2 seconds.
        yield return new UnityEngine.WaitForSeconds(glitchduration1);

        RuntimeServices.SetProperty(UnityEngine.GameObject.FindWithTag("MainCamera").GetComponent("AnalogGlitch"), "horizontalShake", d2_HS);

        RuntimeServices.SetProperty(UnityEngine.GameObject.FindWithTag("MainCamera").GetComponent("AnalogGlitch"), "scanLineJitter", d2_SL);

        RuntimeServices.SetProperty(UnityEngine.GameObject.FindWithTag("MainCamera").GetComponent("AnalogGlitch"), "verticalJump", d2_VJ);

        RuntimeServices.SetProperty(UnityEngine.GameObject.FindWithTag("MainCamera").GetComponent("AnalogGlitch"), "colorDrift", d2_CD);

        yield return new UnityEngine.WaitForSeconds(glitchduration2);

        // This resting set is the same one that the OFFperma, Local, SceneChange and Onenable
        // classes write, so a change here should be made in all of them to keep them matching.
        RuntimeServices.SetProperty(UnityEngine.GameObject.FindWithTag("MainCamera").GetComponent("AnalogGlitch"), "horizontalShake", 0.006f);

        RuntimeServices.SetProperty(UnityEngine.GameObject.FindWithTag("MainCamera").GetComponent("AnalogGlitch"), "scanLineJitter", 0.09f);

        RuntimeServices.SetProperty(UnityEngine.GameObject.FindWithTag("MainCamera").GetComponent("AnalogGlitch"), "colorDrift", 0.03f);

        RuntimeServices.SetProperty(UnityEngine.GameObject.FindWithTag("MainCamera").GetComponent("AnalogGlitch"), "verticalJump", 0);

        yield break;
    }

    public virtual void Main()
    {
        return;
    }
}

[System.Serializable]
public class GlitchTrigger_OnCollide_OFFperma : UnityEngine.MonoBehaviour
{
    public float glitchduration1;

    public float d1_HS;

    public float d1_VJ;

    public float d1_SL;

    public float d1_CD;

    /// <summary>
    /// A single timed stage: the d1 values hold for glitchduration1 seconds, and then the resting
    /// set is written.
    /// </summary>
    public virtual IEnumerator OnTriggerEnter(UnityEngine.Collider other)
    {
        RuntimeServices.SetProperty(UnityEngine.GameObject.FindWithTag("MainCamera").GetComponent("AnalogGlitch"), "horizontalShake", d1_HS);

        RuntimeServices.SetProperty(UnityEngine.GameObject.FindWithTag("MainCamera").GetComponent("AnalogGlitch"), "scanLineJitter", d1_SL);

        RuntimeServices.SetProperty(UnityEngine.GameObject.FindWithTag("MainCamera").GetComponent("AnalogGlitch"), "verticalJump", d1_VJ);

        RuntimeServices.SetProperty(UnityEngine.GameObject.FindWithTag("MainCamera").GetComponent("AnalogGlitch"), "colorDrift", d1_CD);

        yield return new UnityEngine.WaitForSeconds(glitchduration1);

        RuntimeServices.SetProperty(UnityEngine.GameObject.FindWithTag("MainCamera").GetComponent("AnalogGlitch"), "horizontalShake", 0.006f);

        RuntimeServices.SetProperty(UnityEngine.GameObject.FindWithTag("MainCamera").GetComponent("AnalogGlitch"), "scanLineJitter", 0.09f);

        RuntimeServices.SetProperty(UnityEngine.GameObject.FindWithTag("MainCamera").GetComponent("AnalogGlitch"), "colorDrift", 0.03f);

        RuntimeServices.SetProperty(UnityEngine.GameObject.FindWithTag("MainCamera").GetComponent("AnalogGlitch"), "verticalJump", 0);

        yield break;
    }

    public virtual void Main()
    {
        return;
    }
}

[System.Serializable]
public class GlitchTrigger_OnCollide_ONperma : UnityEngine.MonoBehaviour
{
    public float d1_HS;

    public float d1_VJ;

    public float d1_SL;

    public float d1_CD;

    /// <summary>
    /// Sets the d1 values with no wait and no reset. They stay until another script writes the same
    /// properties.
    /// </summary>
    public virtual void OnTriggerEnter(UnityEngine.Collider other)
    {
        RuntimeServices.SetProperty(UnityEngine.GameObject.FindWithTag("MainCamera").GetComponent("AnalogGlitch"), "horizontalShake", d1_HS);

        RuntimeServices.SetProperty(UnityEngine.GameObject.FindWithTag("MainCamera").GetComponent("AnalogGlitch"), "scanLineJitter", d1_SL);

        RuntimeServices.SetProperty(UnityEngine.GameObject.FindWithTag("MainCamera").GetComponent("AnalogGlitch"), "verticalJump", d1_VJ);

        RuntimeServices.SetProperty(UnityEngine.GameObject.FindWithTag("MainCamera").GetComponent("AnalogGlitch"), "colorDrift", d1_CD);

        return;
    }

    public virtual void Main()
    {
        return;
    }
}

[System.Serializable]
public class GlitchTrigger_OnCollideLocal : UnityEngine.MonoBehaviour
{
    public float d1_HS;

    public float d1_VJ;

    public float d1_SL;

    public float d1_CD;

    /// <summary>
    /// Any collider entering applies the d1 values, because there is no tag check.
    /// </summary>
    public virtual void OnTriggerEnter(UnityEngine.Collider other)
    {
        RuntimeServices.SetProperty(UnityEngine.GameObject.FindWithTag("MainCamera").GetComponent("AnalogGlitch"), "horizontalShake", d1_HS);

        RuntimeServices.SetProperty(UnityEngine.GameObject.FindWithTag("MainCamera").GetComponent("AnalogGlitch"), "scanLineJitter", d1_SL);

        RuntimeServices.SetProperty(UnityEngine.GameObject.FindWithTag("MainCamera").GetComponent("AnalogGlitch"), "verticalJump", d1_VJ);

        RuntimeServices.SetProperty(UnityEngine.GameObject.FindWithTag("MainCamera").GetComponent("AnalogGlitch"), "colorDrift", d1_CD);
    }

    /// <summary>
    /// The first collider to leave restores the resting set, even if another collider is still
    /// inside the trigger.
    /// </summary>
    public virtual void OnTriggerExit(UnityEngine.Collider other)
    {
        RuntimeServices.SetProperty(UnityEngine.GameObject.FindWithTag("MainCamera").GetComponent("AnalogGlitch"), "horizontalShake", 0.006f);

        RuntimeServices.SetProperty(UnityEngine.GameObject.FindWithTag("MainCamera").GetComponent("AnalogGlitch"), "scanLineJitter", 0.09f);

        RuntimeServices.SetProperty(UnityEngine.GameObject.FindWithTag("MainCamera").GetComponent("AnalogGlitch"), "colorDrift", 0.03f);

        RuntimeServices.SetProperty(UnityEngine.GameObject.FindWithTag("MainCamera").GetComponent("AnalogGlitch"), "verticalJump", 0);
    }

    public virtual void Main()
    {
        return;
    }
}

[System.Serializable]
public class GlitchTrigger_OnCollideSceneChange : UnityEngine.MonoBehaviour
{
    public float scene;

    public float introduration1;

    public float d1_HS;

    public float d1_VJ;

    public float d1_SL;

    public float d1_CD;

    /// <summary>
    /// scene defaults to 1, so an unset component loads build index 1.
    /// </summary>
    public GlitchTrigger_OnCollideSceneChange()
    {
        scene = 1f;
    }

    public virtual IEnumerator OnTriggerEnter(UnityEngine.Collider other)
    {
        RuntimeServices.SetProperty(UnityEngine.GameObject.FindWithTag("MainCamera").GetComponent("AnalogGlitch"), "horizontalShake", d1_HS);

        RuntimeServices.SetProperty(UnityEngine.GameObject.FindWithTag("MainCamera").GetComponent("AnalogGlitch"), "scanLineJitter", d1_SL);

        RuntimeServices.SetProperty(UnityEngine.GameObject.FindWithTag("MainCamera").GetComponent("AnalogGlitch"), "verticalJump", d1_VJ);

        RuntimeServices.SetProperty(UnityEngine.GameObject.FindWithTag("MainCamera").GetComponent("AnalogGlitch"), "colorDrift", d1_CD);

        // The d1 stage lasts introduration1 seconds. The resting values are written just before
        // the level changes.
        yield return new UnityEngine.WaitForSeconds(introduration1);

        RuntimeServices.SetProperty(UnityEngine.GameObject.FindWithTag("MainCamera").GetComponent("AnalogGlitch"), "horizontalShake", 0.006f);

        RuntimeServices.SetProperty(UnityEngine.GameObject.FindWithTag("MainCamera").GetComponent("AnalogGlitch"), "scanLineJitter", 0.09f);

        RuntimeServices.SetProperty(UnityEngine.GameObject.FindWithTag("MainCamera").GetComponent("AnalogGlitch"), "colorDrift", 0.03f);

        RuntimeServices.SetProperty(UnityEngine.GameObject.FindWithTag("MainCamera").GetComponent("AnalogGlitch"), "verticalJump", 0);

        // The float is truncated to a build index, so a value such as 2.7 loads scene 2.
        UnityEngine.Application.LoadLevel((int)(scene));
    }

    public virtual void Main()
    {
        return;
    }
}

[System.Serializable]
public class GlitchTrigger_Onenable : UnityEngine.MonoBehaviour
{
    public float glitchduration1;

    public float d1_HS;

    public float d1_VJ;

    public float d1_SL;

    public float d1_CD;

    public float glitchduration2;

    public float d2_HS;

    public float d2_VJ;

    public float d2_SL;

    public float d2_CD;

    //When Game Starts.
    public virtual IEnumerator Start()
    {
        RuntimeServices.SetProperty(UnityEngine.GameObject.FindWithTag("MainCamera").GetComponent("AnalogGlitch"), "horizontalShake", d1_HS);

        RuntimeServices.SetProperty(UnityEngine.GameObject.FindWithTag("MainCamera").GetComponent("AnalogGlitch"), "scanLineJitter", d1_SL);

        RuntimeServices.SetProperty(UnityEngine.GameObject.FindWithTag("MainCamera").GetComponent("AnalogGlitch"), "verticalJump", d1_VJ);

        RuntimeServices.SetProperty(UnityEngine.GameObject.FindWithTag("MainCamera").GetComponent("AnalogGlitch"), "colorDrift", d1_CD);

        yield return new UnityEngine.WaitForSeconds(glitchduration1);

        RuntimeServices.SetProperty(UnityEngine.GameObject.FindWithTag("MainCamera").GetComponent("AnalogGlitch"), "horizontalShake", d2_HS);

        RuntimeServices.SetProperty(UnityEngine.GameObject.FindWithTag("MainCamera").GetComponent("AnalogGlitch"), "scanLineJitter", d2_SL);

        RuntimeServices.SetProperty(UnityEngine.GameObject.FindWithTag("MainCamera").GetComponent("AnalogGlitch"), "verticalJump", d2_VJ);

        RuntimeServices.SetProperty(UnityEngine.GameObject.FindWithTag("MainCamera").GetComponent("AnalogGlitch"), "colorDrift", d2_CD);

        // After both stages, which take glitchduration1 + glitchduration2 seconds in total, the
        // resting set is applied.
        yield return new UnityEngine.WaitForSeconds(glitchduration2);

        RuntimeServices.SetProperty(UnityEngine.GameObject.FindWithTag("MainCamera").GetComponent("AnalogGlitch"), "horizontalShake", 0.006f);

        RuntimeServices.SetProperty(UnityEngine.GameObject.FindWithTag("MainCamera").GetComponent("AnalogGlitch"), "scanLineJitter", 0.09f);

        RuntimeServices.SetProperty(UnityEngine.GameObject.FindWithTag("MainCamera").GetComponent("AnalogGlitch"), "colorDrift", 0.03f);

        RuntimeServices.SetProperty(UnityEngine.GameObject.FindWithTag("MainCamera").GetComponent("AnalogGlitch"), "verticalJump", 0);

        yield break;
    }

    public virtual void Main()
    {
        return;
    }
}

[System.Serializable]
public class LoadLevel_Glitch : UnityEngine.MonoBehaviour
{
    public float timer;

    public float scene;

    /// <summary>
    /// With these defaults, the glitch lasts 1 second and scene 1 is loaded.
    /// </summary>
    public LoadLevel_Glitch()
    {
        timer = 1f;
        scene = 1f;
    }

    public virtual IEnumerator OnTriggerEnter(UnityEngine.Collider other)
    {
        // scanLineJitter is not set in this stage and keeps its previous value until the second
        // stage.
        RuntimeServices.SetProperty(UnityEngine.GameObject.FindWithTag("MainCamera").GetComponent("AnalogGlitch"), "horizontalShake", 0.5f);

        RuntimeServices.SetProperty(UnityEngine.GameObject.FindWithTag("MainCamera").GetComponent("AnalogGlitch"), "verticalJump", 1);

        RuntimeServices.SetProperty(UnityEngine.GameObject.FindWithTag("MainCamera").GetComponent("AnalogGlitch"), "colorDrift", 2);

        yield return new UnityEngine.WaitForSeconds(timer);

        // These end values differ from the resting set used by the other classes. They are applied
        // right before the level loads.
        RuntimeServices.SetProperty(UnityEngine.GameObject.FindWithTag("MainCamera").GetComponent("AnalogGlitch"), "horizontalShake", 0);

        RuntimeServices.SetProperty(UnityEngine.GameObject.FindWithTag("MainCamera").GetComponent("AnalogGlitch"), "scanLineJitter", 0.02f);

        RuntimeServices.SetProperty(UnityEngine.GameObject.FindWithTag("MainCamera").GetComponent("AnalogGlitch"), "verticalJump", 0.02f);

        RuntimeServices.SetProperty(UnityEngine.GameObject.FindWithTag("MainCamera").GetComponent("AnalogGlitch"), "colorDrift", 0.01f);

        // (int) truncates scene, as in GlitchTrigger_OnCollideSceneChange.
        UnityEngine.Application.LoadLevel((int)(scene));
    }

    public virtual void Main()
    {
        return;
    }
}
