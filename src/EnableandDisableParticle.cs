/// <summary>
/// Trigger-driven show and hide for a child object or a particle system. Entering the trigger
/// activates the child or starts emission, and the Collide variants undo that on exit. The Once
/// variants leave it running after the first entry. Each Main, when called, sets the hidden or
/// non-emitting starting state.
/// </summary>
[System.Serializable]
public class EnableChildCollide : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject Child;

    public virtual void OnTriggerEnter(UnityEngine.Collider other)
    {
        Child.SetActive(true);
    }

    public virtual void OnTriggerExit(UnityEngine.Collider other)
    {
        Child.SetActive(false);
    }

    public virtual void Main()
    {
        Child.SetActive(false);

        return;
    }
}

[System.Serializable]
public class EnableChildOnce : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject Child;

    public virtual void OnTriggerEnter(UnityEngine.Collider other)
    {
        // There is no exit handler, so Child stays active after the first entry, and later entries
        // change nothing.
        Child.SetActive(true);
    }

    public virtual void Main()
    {
        Child.SetActive(false);

        return;
    }
}

[System.Serializable]
public class EnableParticleCollide : UnityEngine.MonoBehaviour
{
    public UnityEngine.ParticleSystem Particle;

    public virtual void OnTriggerEnter(UnityEngine.Collider other)
    {
        // Emission is switched on before Play because Main and OnTriggerExit leave it off, and
        // playing with emission off would emit nothing.
        Particle.enableEmission = true;

        Particle.Play();
    }

    public virtual void OnTriggerExit(UnityEngine.Collider other)
    {
        Particle.enableEmission = false;

        Particle.Stop();
    }

    public virtual void Main()
    {
        Particle.enableEmission = false;

        return;
    }
}

[System.Serializable]
public class EnableParticleColliderOnce : UnityEngine.MonoBehaviour
{
    public UnityEngine.ParticleSystem Particle;

    public virtual void OnTriggerEnter(UnityEngine.Collider other)
    {
        Particle.enableEmission = true;

        Particle.Play();
    }

    public virtual void Main()
    {
        Particle.enableEmission = false;

        return;
    }
}
